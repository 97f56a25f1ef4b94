/*
 * Builds a ProductInfo by reading a product's values from HKEY_CURRENT_USER, using the key path
 * and value names held in a ProductRegisryInfo. The key is opened read-only, and the method
 * returns null when it is absent. Language details are filled only when the language subkey
 * exists.
 */
using System;
using Microsoft.Win32;
using EnvironmentConfig.DataValue;

namespace EnvironmentConfig
{
    /// <summary>
    /// Names the language subkey and its two values: the current language and the language
    /// directory.
    /// </summary>
    public class ProductLangRegistryInfo
    {
        public string LangKey;
        public string CurrentLangValue;
        public string DirectoryValue;
    }

    public class ProductInfoFactory
    {
        /// <summary>
        /// regInfo.RootKey must be set by the caller; ProductRegistryInfoFactory.Create does not
        /// fill it.
        /// </summary>
        public ProductInfo CreateProductInfo(ProductRegisryInfo regInfo)
        {
            ProductInfo productInfo = new ProductInfo();

            RegistryKey rvrProductSubKey = Registry.CurrentUser.OpenSubKey(regInfo.RootKey, false);

            if (rvrProductSubKey == null) return null; // the product is not installed

            // Values read with a (string) cast throw InvalidCastException if stored as another
            // type, while those read with "as string" become null.
            string strReleaseDate = (string)rvrProductSubKey.GetValue(regInfo.BuildDateValueKey);
            productInfo.Title = (string)rvrProductSubKey.GetValue(regInfo.TitleValueKey);
            productInfo.ApplicationPath = (string)rvrProductSubKey.GetValue(regInfo.AppPathValueKey);
            productInfo.ConfiguratorPath = rvrProductSubKey.GetValue(regInfo.ConfiguratorPathValueKey) as string;
            productInfo.WebLink = (string)rvrProductSubKey.GetValue(regInfo.WebLinkValueKey);
            productInfo.IconFilePath = (string)rvrProductSubKey.GetValue(regInfo.IconPathValueKey);
            // A missing or unparsable date becomes DateTime.MinValue; a missing version becomes
            // null.
            productInfo.BuildDate = ProductRegisryInfo.CreateDateTimeFrom(strReleaseDate);
            productInfo.Version = ProductRegisryInfo.CreateVersionFromStr((string)rvrProductSubKey.GetValue(regInfo.VersionValueKey));
            productInfo.ResellerId = rvrProductSubKey.GetValue(regInfo.ResellerIdValueKey, string.Empty) as string;
            // When the value is absent the default Release is used. The unboxing cast needs a
            // DWORD value, so a string stored here would throw.
            productInfo.ReleaseType = (ProductReleaseType)rvrProductSubKey.GetValue(regInfo.ReleaseTypeValueKey, (int)ProductReleaseType.Release);

            if (regInfo.prodLangRegInfo != null && !string.IsNullOrEmpty(regInfo.prodLangRegInfo.LangKey))
            {
                RegistryKey rLangsSubKey = rvrProductSubKey.OpenSubKey(regInfo.prodLangRegInfo.LangKey);
                if (rLangsSubKey != null)
                {
                    // Built with the parameterless constructor, so the percentage stays "?" until
                    // UpdatePercentage is called.
                    productInfo.langInfo = new ProductLanguageInfo();
                    productInfo.langInfo.szLanguageName = rLangsSubKey.GetValue(regInfo.prodLangRegInfo.CurrentLangValue) as string;
                    productInfo.langInfo.szLanguageDirectory = rLangsSubKey.GetValue(regInfo.prodLangRegInfo.DirectoryValue) as string;
                    rLangsSubKey.Close();
                }
            }

            rvrProductSubKey.Close();

            return productInfo;
        }
    }
}
