namespace EnvironmentConfig.License
{
    public static class LicenseManager
    {
        /// <summary>
        /// The state a licence component reports through ILocker.LockerState.
        /// </summary>
        public enum LicenseMode
        {
            Locked,
            Trial,
            UnLocked,
            Subscription
        }
    }
}
