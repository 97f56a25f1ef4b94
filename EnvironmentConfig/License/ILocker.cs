/*
 * Declares what a licensing component exposes: activation and serial keys, trial and subscription
 * state, and a change event. It also exposes SMS activation data organised as countries, operators
 * and short numbers.
 */
using System;
using System.Collections.Generic;

using EnvironmentConfig.DataValue;

namespace EnvironmentConfig.License
{
    public delegate void ChangedRegisterInfoHandler(object sender, EventArgs e);

    public interface ILocker
    {
        string ActivationKey { get; }
        
        LicenseManager.LicenseMode LockerState { get; }
		
		void Dispose();

        string GetSerialKey();

		bool IsLocked();

        bool IsUnLocked();

        bool IsTrialVersion();

        void Refresh();

        bool SetSerialKey(string value);

        /// <summary>
        /// Stores internal information about product
        /// </summary>
        void StoreInf();

        int TrialDaysCount();

        int UsingDaysCount();

        bool IsSubscriptionState ();

        DateTime SubscriptionEndDateTime { get; }

        bool IsTrialOnly();

        event ChangedRegisterInfoHandler ChangedRegisterInfo;

        ISmsActivationInfo SmsActivationInfo { get; }

        bool HasTrialPeriod();



    }

    public interface ISmsActivationInfo
    {
        /// <summary>
        /// Returns the Country tree whose Operators and ShortNumbers hold the SMS purchase options.
        /// </summary>
        List<Country> GetCountries();

        string PurchasedSmsConditionalSmsText { get; }
        string OptInSmsConditionalText { get; }
        string DOptInSmsSuccessedAnswerText { get; }

        bool IsAvailableSmsSending();

    }
}
