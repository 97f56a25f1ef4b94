/*
 * Models the levels under a country: an operator holds a list of short numbers, and each short
 * number carries its SMS text, price, Profed value and currency name. Both types implement
 * IComparable so lists can be sorted, operators by name and short numbers by price.
 */
using System;
using System.Collections.Generic;

namespace EnvironmentConfig.DataValue
{
    public class Operator : IComparable
    {
        #region Data
        public string FrendlyName;
        public List<ShortNumber> ShortNumbers;
        #endregion
        #region Constructors
        public Operator(string frendlyName)
        {
            this.FrendlyName = frendlyName;
            this.ShortNumbers = new List<ShortNumber>();
        }
        #endregion
        # region Interfaces implementation
        /// <summary>
        /// Follows the same rule as Country.CompareTo: name order via string.Compare, and 0 for
        /// anything that is not an Operator.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Operator)
            {
                return string.Compare(this.FrendlyName, ((Operator)obj).FrendlyName);
            }
            return 0;
        }
        #endregion
    }
    public class ShortNumber :IComparable
    {
        public float Price;
        public float Profed;
        public string Number, SmsBody;
        public string CurrencyFrendlyName;
        public ShortNumber(string number, string smsBody, float price, float Profed, string currencyFrendlyName)
        {
            Number = number;
            Price = price;
            SmsBody = smsBody;
            this.Profed = Profed;
            CurrencyFrendlyName = currencyFrendlyName;
        }
        # region Interfaces implementation
        /// <summary>
        /// Sorts ascending by Price: for prices 1.5 and 3.0 the first returns -1, so it sorts
        /// first. Equal prices or a non-ShortNumber argument give 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ShortNumber)
            {
                if (Price > ((ShortNumber)obj).Price)
                {
                    return 1;
                }
                if (Price < ((ShortNumber)obj).Price)
                {
                    return -1;
                }
                return 0;
            }
            return 0;
        }
        #endregion
    }
}
