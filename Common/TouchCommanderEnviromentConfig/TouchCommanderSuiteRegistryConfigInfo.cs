using EnvironmentConfig;
using EnvironmentConfig.DataValue;
using Microsoft.Win32;

namespace TouchCommanderEnviromentConfig
{
    /// <summary>
    /// The suite's components, each a subkey of the suite key under HKCU.
    /// </summary>
    public static class TouchCommanderSuiteRegistryConfigInfo
    {
        public const string SuiteKey = @"Software\JalnoVex\TouchCommander";

        /// <summary>
        /// The component key's value that records its ComponentSetupState.
        /// </summary>
        public const string ComponentSetupStateValue = "ComponentSetupState";

        public static void WriteRegistryInfo(ProductInfo productInfo, string subKey)
        {
            new ProductRegistryWriter().WriteRegistryInfo(ProductRegistryInfoFactory.Create(), productInfo, SuiteKey, subKey);
        }

        /// <summary>
        /// Opens the component's key for writing; null when the component is not registered.
        /// </summary>
        public static RegistryKey OpenSubKey(string subKey)
        {
            return Registry.CurrentUser.OpenSubKey(SuiteKey + @"\" + subKey, true);
        }

        /// <summary>
        /// Null when the component is not registered.
        /// </summary>
        public static ProductInfo CreateComponentProductInfo(string subKey)
        {
            ProductRegisryInfo regInfo = ProductRegistryInfoFactory.Create();
            regInfo.RootKey = SuiteKey + @"\" + subKey;
            return new ProductInfoFactory().CreateProductInfo(regInfo);
        }

        public static void SetSuccessInstallState(string subKey)
        {
            SetSetupState(subKey, ComponentSetupState.Installled);
        }

        public static void SetSuccessUnInstallState(string subKey)
        {
            SetSetupState(subKey, ComponentSetupState.Unintalled);
        }

        private static void SetSetupState(string subKey, ComponentSetupState state)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(SuiteKey + @"\" + subKey);
            key.SetValue(ComponentSetupStateValue, (int)state, RegistryValueKind.DWord);
            key.Close();
        }
    }
}
