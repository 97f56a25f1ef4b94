// Stand-in for the maker's licence component: a locker that always refuses. It is locked, has
// no trial, and takes no serial key.
using System;
using EnvironmentConfig;
using EnvironmentConfig.License;

namespace LicenseComponent
{
    public class Locker : ILocker
    {
        /// <summary>
        /// Nothing registers here, so the registration info never changes.
        /// </summary>
        public event ChangedRegisterInfoHandler ChangedRegisterInfo { add { } remove { } }

        /// <summary>
        /// The key a user would quote to get a serial key: this device's OEM info.
        /// </summary>
        public string ActivationKey
        {
            get { return MyDeviceHardID.Device_OemInfo().TrimEnd('\0'); }
        }

        public LicenseManager.LicenseMode LockerState
        {
            get { return LicenseManager.LicenseMode.Locked; }
        }

        public DateTime SubscriptionEndDateTime
        {
            get { return DateTime.MinValue; }
        }

        public ISmsActivationInfo SmsActivationInfo
        {
            get { return null; }
        }

        public bool SetSerialKey(string value)
        {
            return false;
        }

        public string GetSerialKey()
        {
            return "";
        }

        public bool IsLocked()
        {
            return true;
        }

        public bool IsUnLocked()
        {
            return false;
        }

        public bool IsTrialVersion()
        {
            return false;
        }

        public bool IsSubscriptionState()
        {
            return false;
        }

        public bool IsTrialOnly()
        {
            return false;
        }

        public bool HasTrialPeriod()
        {
            return false;
        }

        public int TrialDaysCount()
        {
            return 0;
        }

        public int UsingDaysCount()
        {
            return 0;
        }

        public void Refresh()
        {
        }

        public void StoreInf()
        {
        }

        public void Dispose()
        {
        }
    }
}
