using EnvironmentConfig.License;

namespace TouchCommanderEnviromentConfig
{
    /// <summary>
    /// The suite's licence check, through the licence component's locker.
    /// </summary>
    public class SuiteLicenseProvider
    {
        internal static ILocker CreateLocker()
        {
            return new LicenseComponent.Locker();
        }

        /// <summary>
        /// True only when the suite is unlocked or in a trial that has days left.
        /// </summary>
        public bool Load()
        {
            ILocker locker = CreateLocker();
            try
            {
                return locker.IsUnLocked() || (locker.IsTrialVersion() && locker.UsingDaysCount() < locker.TrialDaysCount());
            }
            finally
            {
                locker.Dispose();
            }
        }
    }
}
