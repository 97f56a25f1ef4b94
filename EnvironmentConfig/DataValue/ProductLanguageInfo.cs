/*
 * Describes one installed language by name and directory, and loads its translation percentage
 * from a text file inside that language's folder.
 */
using System;
using System.IO;

namespace EnvironmentConfig.DataValue
{
	public class ProductLanguageInfo
    {
		public string szLanguageName;
        public string szLanguageDirectory;
        public string szLanguagePercentage = "?";

        /// <summary>
        /// Leaves the percentage at "?"; callers that fill the fields later must call
        /// UpdatePercentage themselves.
        /// </summary>
        public ProductLanguageInfo()
        {
        }

        public ProductLanguageInfo(string arg_szLanguageName, string arg_szLanguageDirectory)
        {
            szLanguageName      = arg_szLanguageName;
            szLanguageDirectory = arg_szLanguageDirectory;
            UpdatePercentage();
        }

        /// <summary>
        /// Reads &lt;directory&gt;\&lt;name&gt;\&lt;name&gt;.Percentage.txt; for directory Langs
        /// and name de that is Langs\de\de.Percentage.txt. CR and LF are stripped so a trailing
        /// newline does not reach the display. Any exception, such as a missing file or a null
        /// field, leaves the previous value in place.
        /// </summary>
        public void UpdatePercentage ()
        {
            try {
                StreamReader SR_Language    = new System.IO.StreamReader(Path.Combine(Path.Combine(szLanguageDirectory, szLanguageName), szLanguageName + ".Percentage.txt"));
                if (SR_Language != null) {
                    szLanguagePercentage = SR_Language.ReadToEnd();
                    SR_Language.Close();
                    szLanguagePercentage = szLanguagePercentage.Replace("\n", "");
                    szLanguagePercentage = szLanguagePercentage.Replace("\r", "");
                }
            } catch {}
        }        
    }

}
