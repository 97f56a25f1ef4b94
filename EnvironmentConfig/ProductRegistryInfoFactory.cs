/*
 * Supplies the standard registry value names for a product and packs them, with the language
 * subkey names, into a new ProductRegisryInfo. ProductInfoFactory and ProductRegistryWriter use
 * that object to read and write the same entries.
 */
using System;

namespace EnvironmentConfig
{
    public class ProductRegistryInfoFactory
    {
        /// <summary>
        /// These are the literal registry value names; renaming one means values stored under the
        /// old name are no longer found.
        /// </summary>
        public static readonly string TitleValueKey = "Title";
        public static readonly string IconPathValueKey = "IconFilePath";
        public static readonly string VersionValueKey = "Version";
        public static readonly string BuildDateValueKey = "BuildDate";
        public static readonly string ApplicationPathValueKey = "AppPath";
        public static readonly string ConfiguratorPathValueKey = "ConfiguratorPath";
        public static readonly string InstallDirValueKey = "InstallDir";
        public static readonly string WebLinkValueKey = "WebLink";
        public static readonly string LangKey = "Lang";
        public static readonly string LangCurr = "Current";
        public static readonly string LangDir = "Dir";
        public static readonly string ResellerId = "ResellerId";
        public static readonly string ReleaseType = "ReleaseType";
        
        
        /// <summary>
        /// Returns a new instance on each call, so callers may change it freely. RootKey is left
        /// null and must be assigned before the result is passed to
        /// ProductInfoFactory.CreateProductInfo.
        /// </summary>
        public static EnvironmentConfig.DataValue.ProductRegisryInfo Create()
        {
            EnvironmentConfig.DataValue.ProductRegisryInfo productRegInfo = new EnvironmentConfig.DataValue.ProductRegisryInfo();
            productRegInfo.TitleValueKey = TitleValueKey;
            productRegInfo.IconPathValueKey = IconPathValueKey;
            productRegInfo.VersionValueKey = VersionValueKey;
            productRegInfo.BuildDateValueKey = BuildDateValueKey;
            productRegInfo.AppPathValueKey = ApplicationPathValueKey;
            productRegInfo.ConfiguratorPathValueKey = ConfiguratorPathValueKey;
            productRegInfo.InstallDirValueKey = InstallDirValueKey;
            productRegInfo.WebLinkValueKey = WebLinkValueKey;
            productRegInfo.ResellerIdValueKey = ResellerId;
            productRegInfo.ReleaseTypeValueKey = ReleaseType;

            // Language entries live in a Lang subkey of the product key, holding the Current and
            // Dir values.
            productRegInfo.prodLangRegInfo = new ProductLangRegistryInfo();
            productRegInfo.prodLangRegInfo.LangKey = LangKey;
            productRegInfo.prodLangRegInfo.CurrentLangValue = LangCurr;
            productRegInfo.prodLangRegInfo.DirectoryValue = LangDir;
            
            return productRegInfo;
            
        }

    }
}
