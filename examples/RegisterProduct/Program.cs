/*
 * Builds a product from the command-line arguments, writes it through ProductRegistryWriter, then
 * points the same registry info at the product's key and reads it back with ProductInfoFactory,
 * printing title, version and date, and the language pair if one was stored.
 */
using System;
using EnvironmentConfig;
using EnvironmentConfig.DataValue;

// Registers a product under HKCU\Software\JalnoVex\Examples\<title> and prints what
// ProductInfoFactory reads back: RegisterProduct <title> <version> <yyyy.MM.dd> [<language> <dir>]
class Program
{
    const string ExamplesKey = @"Software\JalnoVex\Examples";

    static void Main(string[] args)
    {
        ProductInfo product = new ProductInfo(args[0], null, new Version(args[1]), ProductInfo.PasreBuildDate(args[2]));
        // Language and directory come only as a pair, so a lone fourth argument is ignored.
        if (args.Length > 4)
            product.langInfo = new ProductLanguageInfo(args[3], args[4]);

        ProductRegisryInfo regInfo = ProductRegistryInfoFactory.Create();
        new ProductRegistryWriter().WriteRegistryInfo(regInfo, product, ExamplesKey, args[0]);

        // The reader needs the full ExamplesKey\title path in RootKey.
        regInfo.RootKey = ExamplesKey + @"\" + args[0];
        ProductInfo read = new ProductInfoFactory().CreateProductInfo(regInfo);
        Console.WriteLine(read.Title + " " + read.ComponentVersionDateToStr());
        if (read.langInfo != null)
            Console.WriteLine("Language: " + read.langInfo.szLanguageName + " in " + read.langInfo.szLanguageDirectory);
    }
}
