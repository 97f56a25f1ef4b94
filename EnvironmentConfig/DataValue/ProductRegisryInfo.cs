/*
 * Bundles the registry key path and value names under which a product's details are stored. Static
 * helpers convert versions and build dates to and from the strings kept in the registry. Dates use
 * the fixed yyyy.MM.dd pattern with a dot separator, so they are written and parsed the same way.
 */
using System;

namespace EnvironmentConfig.DataValue
{   
    public class ProductRegisryInfo
    {
        protected static System.Globalization.DateTimeFormatInfo dateTimeFormatInfo;
           
        public string RootKey;

        public string TitleValueKey;
       
        public string VersionValueKey;

        public string BuildDateValueKey;
        
        public string IconPathValueKey;

        public string InstallDirValueKey;

        public string AppPathValueKey;

        public string WebLinkValueKey;

        public string ResellerIdValueKey;

        public string ReleaseTypeValueKey;

        public string ConfiguratorPathValueKey;

        public ProductLangRegistryInfo prodLangRegInfo;

        /// <summary>
        /// Static field initializers run before the static constructor body, so this pattern is
        /// already set when the constructor copies it.
        /// </summary>
        protected static string dateFormatStr = "yyyy.MM.dd";

        static ProductRegisryInfo()
        {
            ProductRegisryInfo.dateTimeFormatInfo = new System.Globalization.DateTimeFormatInfo();
            ProductRegisryInfo.dateTimeFormatInfo.DateSeparator = ".";
            ProductRegisryInfo.dateTimeFormatInfo.ShortDatePattern = dateFormatStr;
            ProductRegisryInfo.dateTimeFormatInfo.LongDatePattern = dateFormatStr;
        }

        public static string VersionToString(Version version)
        {
            return version.ToString();
        }


        /// <summary>
        /// Null or empty input yields null instead of an exception. Any other text goes to the
        /// Version constructor, which throws on a malformed value such as "1.x".
        /// </summary>
        public static Version CreateVersionFromStr(string version)
        {
            if (string.IsNullOrEmpty(version)) return null;
            {
                return new Version(version);
            }
        }

        /// <summary>
        /// Parses with the dotted pattern; null or unparsable text returns DateTime.MinValue, so
        /// callers test for that value instead of catching.
        /// </summary>
        public static System.DateTime CreateDateTimeFrom(string strDateTime)
        {
            try
            {
                return DateTime.Parse(strDateTime, ProductRegisryInfo.dateTimeFormatInfo);
            }
            catch (Exception)
            {
            }

            return DateTime.MinValue;
        }

        public static string DateTimeToStr(System.DateTime dateTime)
        {
            return dateTime.ToString(dateFormatStr, ProductRegisryInfo.dateTimeFormatInfo);
        }

       
    }
}
