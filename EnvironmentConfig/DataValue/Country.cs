/*
 * Holds one country's entry: a numeric code, display name, cost and its list of operators. Lists
 * of countries sort alphabetically by display name.
 */
using System;
using System.Collections.Generic;

namespace EnvironmentConfig.DataValue
{
    public class Country : IComparable
    {
        #region Data

        public int      Code;
        public string   FrendlyName;
        public float    Cost;
        public List<Operator> Operators;
        #endregion

        #region Constructors

        public Country(int code, string frendlyName)
            : this(code, frendlyName, 0){}

        public Country(int code, string frendlyName, float costOfProduct)
        {
            this.Code = code;
            this.FrendlyName = frendlyName;
            this.Cost = costOfProduct;
            // Starts with an empty operator list, so callers can add to it without a null check.
            Operators = new List<Operator>();
        }	

        #endregion

        # region Interfaces implementation
        /// <summary>
        /// Orders by FrendlyName using string.Compare; a null or non-Country argument compares as
        /// equal (0) rather than throwing.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Country)
            {
                return string.Compare(this.FrendlyName, ((Country)obj).FrendlyName);
            }
            return 0;
        }
        #endregion
    }


}
