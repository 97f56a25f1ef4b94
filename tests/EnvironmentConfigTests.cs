/*
 * Round-trips product information through the current user's registry and checks the date,
 * version, sorting, language percentage and device-id helpers of EnvironmentConfig. The
 * assembly-wide attribute turns off parallel runs, since the test classes share registry keys, the
 * program log and files beside the assemblies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EnvironmentConfig;
using EnvironmentConfig.DataValue;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EnvironmentConfigTests
{
    /// <summary>
    /// A key of its own, so no other product's values are touched.
    /// </summary>
    const string ProductsKey = @"Software\JalnoVex\Tests";

    [Fact]
    public void ProductInfoWrittenToTheRegistryIsReadBack()
    {
        // false lets the delete pass when no earlier run left the key.
        Registry.CurrentUser.DeleteSubKeyTree(ProductsKey, false);
        ProductInfo product = new ProductInfo("Indicator", "", new Version(1, 2, 3, 4), new DateTime(2008, 3, 15));
        product.ApplicationPath = "/apps/indicator";
        product.WebLink = "http://example.org";
        product.langInfo = new ProductLanguageInfo { szLanguageName = "french", szLanguageDirectory = "/langs" };

        ProductRegisryInfo regInfo = ProductRegistryInfoFactory.Create();
        new ProductRegistryWriter().WriteRegistryInfo(regInfo, product, ProductsKey, "Indicator");
        // The writer puts values under ProductsKey\Indicator, so RootKey must point at that subkey
        // before reading.
        regInfo.RootKey = ProductsKey + @"\Indicator";
        ProductInfo read = new ProductInfoFactory().CreateProductInfo(regInfo);

        Assert.Equal("Indicator", read.Title);
        // The icon path reads back as the written ApplicationPath.
        Assert.Equal("/apps/indicator", read.IconFilePath);
        Assert.Equal("http://example.org", read.WebLink);
        // All four version parts print, then the release word and the dotted date.
        Assert.Equal("v1.2.3.4 Release (2008.03.15)", read.ComponentVersionDateToStr());
        Assert.Equal("", read.ResellerId);
        Assert.Equal("french", read.langInfo.szLanguageName);
        Assert.Equal("/langs", read.langInfo.szLanguageDirectory);

        regInfo.RootKey = ProductsKey + @"\Missing";
        // A missing key gives null.
        Assert.Null(new ProductInfoFactory().CreateProductInfo(regInfo));
    }

    [Fact]
    public void BuildDatesAndVersionStringsFollowTheDottedForm()
    {
        Assert.Equal(new DateTime(2008, 3, 15), ProductInfo.PasreBuildDate("2008.03.15"));
        // Text not in dotted year.month.day form, and a null string, fall back to
        // DateTime.MinValue.
        Assert.Equal(DateTime.MinValue, ProductInfo.PasreBuildDate("no date"));
        Assert.Equal(DateTime.MinValue, ProductRegisryInfo.CreateDateTimeFrom(null));
        Assert.Null(ProductRegisryInfo.CreateVersionFromStr(""));
        // No version gives an empty string; a MinValue date drops the bracketed date.
        Assert.Equal("", ProductInfo.ComponentVersionDateToStr(null, ProductReleaseType.Undefined, DateTime.MinValue));
        Assert.Equal("v2.0 Beta", ProductInfo.ComponentVersionDateToStr(new Version(2, 0), ProductReleaseType.Beta, DateTime.MinValue));
    }

    [Fact]
    public void ShortNumbersSortByPriceAndCountriesAndOperatorsByName()
    {
        List<ShortNumber> numbers = new List<ShortNumber> {
            new ShortNumber("3", "c", 3f, 0, "EUR"), new ShortNumber("1", "a", 1f, 0, "EUR"), new ShortNumber("2", "b", 2f, 0, "EUR") };
        // Sort uses each item's own comparison; prices 3, 1 and 2 come back ascending.
        numbers.Sort();
        Assert.Equal(new[] { "1", "2", "3" }, numbers.ConvertAll(n => n.Number));

        List<Country> countries = new List<Country> { new Country(49, "Germany"), new Country(33, "France") };
        countries.Sort();
        Assert.Equal("France", countries[0].FrendlyName);

        List<Operator> operators = new List<Operator> { new Operator("Vodafone"), new Operator("O2") };
        operators.Sort();
        Assert.Equal("O2", operators[0].FrendlyName);
    }

    [Fact]
    public void LanguagePercentageIsReadFromItsFile()
    {
        string dir = Path.Combine(Path.GetTempPath(), "langs-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(dir, "french"));
        // The trailing CRLF is stripped; a language without the file reports "?".
        File.WriteAllText(Path.Combine(dir, "french", "french.Percentage.txt"), "42\r\n");

        Assert.Equal("42", new ProductLanguageInfo("french", dir).szLanguagePercentage);
        Assert.Equal("?", new ProductLanguageInfo("german", dir).szLanguagePercentage);
    }

    [Fact]
    public void DeviceIdJoinsTheUsbManufacturerAndTheOemInfo()
    {
        const string drivers = @"Drivers\USB\FunctionDrivers";
        Registry.LocalMachine.DeleteSubKeyTree(drivers, false);
        // Serial has no Manufacturer value, so the id comes from Storage, with its spaces trimmed.
        Registry.LocalMachine.CreateSubKey(drivers + @"\Serial").Close();
        RegistryKey storage = Registry.LocalMachine.CreateSubKey(drivers + @"\Storage");
        storage.SetValue("Manufacturer", " Maker ");
        storage.Close();

        // The id is DevID:, the manufacturer, then the host name in square brackets.
        Assert.Equal("DevID:Maker[" + System.Net.Dns.GetHostName() + "]", new UpdaterProject.DeviceInfo().GetID());
        // Without false this delete throws if the key is already gone.
        Registry.LocalMachine.DeleteSubKeyTree(drivers);
    }
}
