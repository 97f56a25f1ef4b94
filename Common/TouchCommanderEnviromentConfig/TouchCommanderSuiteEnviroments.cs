using EnvironmentConfig;
using EnvironmentConfig.DataValue;
using Microsoft.Win32;

namespace TouchCommanderEnviromentConfig
{
    public static class TouchCommanderSuiteEnviroments
    {
        /// <summary>
        /// The suite key's value with the address that exclude lists are posted to.
        /// </summary>
        public const string ExcludeListUrlValue = "ExcludeListUrl";

        /// <summary>
        /// The suite itself: title, version, current language and online addresses; null when the
        /// suite is not registered.
        /// </summary>
        public static ProductInfo CreateSuiteInfo()
        {
            ProductRegisryInfo regInfo = ProductRegistryInfoFactory.Create();
            regInfo.RootKey = TouchCommanderSuiteRegistryConfigInfo.SuiteKey;
            ProductInfo suiteInfo = new ProductInfoFactory().CreateProductInfo(regInfo);
            if (suiteInfo != null)
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(regInfo.RootKey);
                suiteInfo.productOnlineInfo = new ProductOnlineInfo();
                suiteInfo.productOnlineInfo.ExcludeListUrl = key.GetValue(ExcludeListUrlValue) as string;
                key.Close();
            }
            return suiteInfo;
        }

        /// <summary>
        /// Makes the language the suite's current one.
        /// </summary>
        public static void UpdateLanguage(ProductLanguageInfo language)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(TouchCommanderSuiteRegistryConfigInfo.SuiteKey);
            ProductRegistryWriter.WriteRegistryInfo(key, language, ProductRegistryInfoFactory.Create().prodLangRegInfo);
            key.Close();
        }
    }
}
