/*
 * Holds descriptive data about a product and its components, and converts build dates to and from
 * the "yyyy.MM.dd" text form. ProductInfo gathers title, icon, version, build date, paths, release
 * type, reseller id and two nested info objects as public fields that callers fill directly. The
 * static parse and format helpers share the protected dateformat string. The instance
 * ComponentVersionDateToStr passes the object's own version, release type and build date to the
 * static overload to build a display string.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Globalization;

namespace EnvironmentConfig.DataValue
{
    /// <summary>
    /// Members start at 1, so a default-initialized field of this type holds 0, which matches no
    /// named member.
    /// </summary>
    public enum ComponentSetupState
    {
        WaitToInstall = 1,
        Installled = 2,
        Unintalled = 3
    }


    public class ProductOnlineInfo
    {
        public string OnlineRestoringKeyUrl;
        public string DownloadLanguagesUrl;
        public string DownloadSkinsUrl;
        public string FeedbackUrl;
        public string ErrorNotifyUrl;
        public string UpdateUrl;
        public string ExcludeListUrl;
        public string FreeRegistrationUrl;
        public string OeratorRequest;
    }

    public enum ProductReleaseType
    {
        Release = 0,
        Beta = 1,
        Debug = 2,
        Undefined = 3
    }

    public class ProductInfo
    {
        // the title of the product
        public string Title;
       
        private string _IconFilePath;

        public string IconFilePath
        {
            get
            {
                // An empty icon path falls back to the application path, so the executable's own
                // icon is used.
                if (string.IsNullOrEmpty(_IconFilePath))
                {
                    return this.ApplicationPath;
                }
                return _IconFilePath;
            }
            set { _IconFilePath = value; }
        }

        
        // the version of the product
        public System.Version Version;
        public System.DateTime BuildDate;

        /// <summary>
        /// Neither constructor creates this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<string> Components;

        public string WebLink;

        public string InstallDir;

        public string ApplicationPath;

        public string ConfiguratorPath;

        #region Constructors

        public ProductInfo(string title, string iconFilePath, System.Version version, System.DateTime builDate)
        {
            this.Title = title;
            this.Version = version;
            this.BuildDate = builDate;
            this.IconFilePath = iconFilePath;
            this.ReleaseType = ProductReleaseType.Undefined;
        }

        /// <summary>
        /// Leaves ReleaseType at its default of 0, which is Release rather than the Undefined set
        /// by the other constructor, and leaves BuildDate at MinValue.
        /// </summary>
        public ProductInfo()
        {

        }
        #endregion

        public string ResellerId;
        public ProductReleaseType ReleaseType;

        public ProductOnlineInfo productOnlineInfo;
        public ProductLanguageInfo langInfo;

        #region Static methods
        /// <summary>
        /// Parses a "yyyy.MM.dd" date such as "2008.03.15". A FormatException yields
        /// DateTime.MinValue, but a null input raises a different exception that is not caught.
        /// </summary>
        public static DateTime PasreBuildDate(string p)
        {
            try
            {
                DateTimeFormatInfo dtfInfo = new DateTimeFormatInfo();
                dtfInfo.DateSeparator = ".";
                dtfInfo.LongDatePattern = dateformat;
                dtfInfo.ShortDatePattern = dateformat;
                return DateTime.Parse(p, dtfInfo);
            }
            catch (FormatException)
            {
                return DateTime.MinValue;
            }
        }

        public static string DateTimeToString(DateTime date)
        {
            return date.ToString(dateformat);
        }
        #endregion

        public string ComponentVersionDateToStr()
        {
            return ProductInfo.ComponentVersionDateToStr(Version, ReleaseType, BuildDate);
        }

        /// <summary>
        /// Each part is added only when set. For version 1.2, Beta and 15 March 2008, the result is
        /// "v1.2 Beta (2008.03.15)". With a null version the string starts with a space, and with
        /// nothing set it is empty.
        /// </summary>
        public static string ComponentVersionDateToStr(System.Version arg_version, ProductReleaseType arg_releaseType, System.DateTime arg_dateTime)
        {
            string szResult = "";
            if (arg_version != null)
            {
                szResult += "v" + arg_version;
            }
            if (arg_releaseType != ProductReleaseType.Undefined)
            {
                szResult += " " + arg_releaseType;
            }
            // MinValue stands for "no date", matching what PasreBuildDate returns when the format
            // is bad.
            if (arg_dateTime != DateTime.MinValue)
            {
                szResult += " (" + arg_dateTime.ToString("yyyy.MM.dd") + ")";
            }
            return szResult;
        }
        /// <summary>
        /// Shared by parsing and formatting so the two stay symmetric.
        /// </summary>
        protected static string dateformat = "yyyy.MM.dd";
    }
}
