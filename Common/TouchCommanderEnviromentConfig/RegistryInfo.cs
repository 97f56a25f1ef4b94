namespace TouchCommanderEnviromentConfig
{
    /// <summary>
    /// The battery indicator's key: RegistryKeyPath under the suite key, RegistryAbsoluteKey under
    /// HKCU.
    /// </summary>
    public static class BatteryIndicatorRegistryInfo
    {
        public const string RegistryKeyPath = "BatteryIndicator";
        public const string RegistryAbsoluteKey = TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\" + RegistryKeyPath;
    }

    public static class TouchControlRegistryInfo
    {
        public const string SubKey = "TouchControl";
    }

    /// <summary>
    /// The suite's main program.
    /// </summary>
    public static class TouchCommanderRegistryInfo
    {
        public const string ComponentSubSuiteKey = "TouchCommander";
    }

    public static class TouchStartMenuRegistryInfo
    {
        public const string SubKey = "TouchStartMenu";
        public const string RegistryKeyPath = TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\" + SubKey;
    }

    /// <summary>
    /// RegistryKeyPath ends with a backslash: the task manager's subkeys are appended to it.
    /// </summary>
    public static class TouchTaskManagerRegistryInfo
    {
        public const string SubKey = "TouchTaskManager";
        public const string RegistryKeyPath = TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\" + SubKey + @"\";
    }
}
