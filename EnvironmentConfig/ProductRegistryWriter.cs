/*
 * Writes a ProductInfo into HKEY_CURRENT_USER under suiteKey\subRegistryKey, creating keys as
 * needed, then writes its language details into a subkey. Value names come from a
 * ProductRegisryInfo. ProductInfoFactory finds the data again with the same object when its
 * RootKey names that combined path.
 */
using System;
using Microsoft.Win32;

using EnvironmentConfig.DataValue;

namespace EnvironmentConfig
{
	public class ProductRegistryWriter
	{
		public void WriteRegistryInfo (ProductRegisryInfo regInf, ProductInfo productInfo, string suiteKey, string subRegistryKey)
		{
			// CreateSubKey opens the key if it already exists, so repeated writes update values in
			// place.
			RegistryKey rSuiteSubKey = Registry.CurrentUser.CreateSubKey(suiteKey);

			if (rSuiteSubKey != null)
			{
				RegistryKey rProductKey = rSuiteSubKey.CreateSubKey (subRegistryKey);

				// Empty or null strings are skipped rather than written as blanks, so any value
				// already stored under that name stays as it was.
				if (!string.IsNullOrEmpty(productInfo.Title))
				{
					rProductKey.SetValue(regInf.TitleValueKey, productInfo.Title);
				}

				if (!string.IsNullOrEmpty(productInfo.ApplicationPath))
				{					
					rProductKey.SetValue(regInf.AppPathValueKey, productInfo.ApplicationPath);
				}

				if (productInfo.BuildDate != null)
				{
                    rProductKey.SetValue(regInf.BuildDateValueKey, ProductInfo.DateTimeToString(productInfo.BuildDate));
				}

				if (!string.IsNullOrEmpty (productInfo.IconFilePath))
				{
					rProductKey.SetValue( regInf.IconPathValueKey, productInfo.IconFilePath );
				}

				if (productInfo.Version != null)
				{
					rProductKey.SetValue( regInf.VersionValueKey, productInfo.Version );
				}

				if (!string.IsNullOrEmpty(productInfo.InstallDir))
				{
					rProductKey.SetValue( regInf.InstallDirValueKey, productInfo.InstallDir );
				}

				if (!string.IsNullOrEmpty(productInfo.WebLink))
				{
					rProductKey.SetValue( regInf.WebLinkValueKey, productInfo.WebLink );
				}

				if (!string.IsNullOrEmpty(productInfo.ConfiguratorPath))
				{
					rProductKey.SetValue( regInf.ConfiguratorPathValueKey, productInfo.ConfiguratorPath);
				}

				ProductLanguageInfo langInfo = productInfo.langInfo;
				ProductLangRegistryInfo langRegInf = regInf.prodLangRegInfo; 

				// Called before rProductKey is closed, because the language subkey is created
				// beneath it.
				WriteRegistryInfo(rProductKey, langInfo, langRegInf);
				
				rProductKey.Close();
				rSuiteSubKey.Close();
			}
		}

        /// <summary>
        /// Does nothing when langInfo is null; otherwise langRegInfo must be non-null. Only
        /// non-empty name and directory values are written.
        /// </summary>
        public static void WriteRegistryInfo(RegistryKey rProductKey, ProductLanguageInfo langInfo, ProductLangRegistryInfo langRegInfo)
        {
            if (langInfo != null)
            {
                RegistryKey rTrialLangKey = rProductKey.CreateSubKey(langRegInfo.LangKey);

                if (!string.IsNullOrEmpty(langInfo.szLanguageName))
                {
                    rTrialLangKey.SetValue(langRegInfo.CurrentLangValue,
                                                                langInfo.szLanguageName);
                }
                if (!string.IsNullOrEmpty(langInfo.szLanguageDirectory))
                {
                    rTrialLangKey.SetValue(langRegInfo.DirectoryValue, langInfo.szLanguageDirectory);
                }
                rTrialLangKey.Close();
            }
        }

	}
}
