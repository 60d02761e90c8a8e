/*
 * Carries one record of dates, package ids and delivery figures as read-write properties, each
 * backed by a private field with no validation and no derived values. Callers fill and read it
 * directly. Nothing ties the figures to one another, so keeping them consistent is up to whoever
 * sets them.
 */
using System;
using System.Runtime.Serialization.Json;

namespace QuaveNor.Model
{
    [Serializable]
    public class OcpcInfo
    {
        /// <summary>
        /// Dates are kept as raw strings, so their format is not checked and nothing compares
        /// startDate with endDate.
        /// </summary>
        private string _startDate;
        private string _endDate;
        private long[] _targetPackageIds;
        private long _ocpcPackPlanid;
        private string _date;
        /// <summary>
        /// Whole-number counts use long, while cost and transPrice use double, so those two
        /// fractional figures can carry binary rounding error.
        /// </summary>
        private long _ocpcConversions;
        private double _transPrice;
        private long _impression;
        private long _click;
        private double _cost;
        public string startDate
        {
            get
            {
                return this._startDate;
            }
            set
            {
                this._startDate = value;
            }
        }
        public string endDate
        {
            get
            {
                return this._endDate;
            }
            set
            {
                this._endDate = value;
            }
        }
        /// <summary>
        /// The getter hands back the stored array itself, not a copy, so changing its elements
        /// changes this object; null is accepted and returned as is.
        /// </summary>
        public long[] targetPackageIds
        {
            get
            {
                return this._targetPackageIds;
            }
            set
            {
                this._targetPackageIds = value;
            }
        }
        public long ocpcPackPlanid
        {
            get
            {
                return this._ocpcPackPlanid;
            }
            set
            {
                this._ocpcPackPlanid = value;
            }
        }
        public string date
        {
            get
            {
                return this._date;
            }
            set
            {
                this._date = value;
            }
        }
        public long ocpcConversions
        {
            get
            {
                return this._ocpcConversions;
            }
            set
            {
                this._ocpcConversions = value;
            }
        }
        public double transPrice
        {
            get
            {
                return this._transPrice;
            }
            set
            {
                this._transPrice = value;
            }
        }
        public long impression
        {
            get
            {
                return this._impression;
            }
            set
            {
                this._impression = value;
            }
        }
        public long click
        {
            get
            {
                return this._click;
            }
            set
            {
                this._click = value;
            }
        }
        public double cost
        {
            get
            {
                return this._cost;
            }
            set
            {
                this._cost = value;
            }
        }
    }
}
