
/*
 * Defines report rows that extend BasicReport with account, plan, group and region fields, along
 * with small holders for app and word-package data and a set of stored positions. Each row class
 * only stores values through paired private fields and properties. The deeper classes repeat the
 * shallower ones' identifiers rather than inheriting them from one another, so a change to a
 * shared field such as Prov must be made in every class. RegionReportIndex is partial, so its
 * eleven positions may be combined with members declared elsewhere.
 */
namespace QuaveNor.Model
{
    public partial class RegionReportIndex
    {
        /// <summary>
        /// Every position starts at -1 instead of the int default of 0, so a position that was
        /// never assigned cannot be taken for position 0. volatile makes each read see the latest
        /// write from other threads, but a check followed by a set is still not atomic.
        /// </summary>
        internal volatile int sourceIndex = -1;
        internal volatile int deviceIndex = -1;
        internal volatile int dateIndex = -1;
        internal volatile int monthIndex = -1;
        internal volatile int weekIndex = -1;
        internal volatile int hourIndex = -1;
        internal volatile int planIndex = -1;
        internal volatile int unitIndex = -1;
        internal volatile int keywordIndex = -1;
        internal volatile int provIndex = -1;
        internal volatile int cityIndex = -1;
    }
    /// <summary>
    /// Adds platform, account and region identity to whatever BasicReport holds. Province and city
    /// are stored both as int codes and as names, and nothing keeps a code and its name in step.
    /// </summary>
    public class AccountRegionReport: BasicReport
    {
        private int _plat;
        private long _accountId;
        private int _prov;
        private string _provName;
        private int _city;
        private string _cityName;
        public int Plat
        {
            get
            {
                return this._plat;
            }
            set
            {
                this._plat = value;
            }
        }
        public long AccountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                this._accountId = value;
            }
        }
        public int Prov
        {
            get
            {
                return this._prov;
            }
            set
            {
                this._prov = value;
            }
        }
        public string ProvName
        {
            get
            {
                return this._provName;
            }
            set
            {
                this._provName = value;
            }
        }
        public int City
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }
        public string CityName
        {
            get
            {
                return this._cityName;
            }
            set
            {
                this._cityName = value;
            }
        }
    }
    /// <summary>
    /// Holds the same region fields as the account row, keyed one level lower by PlanId. Unlike
    /// AccountRegionReport, it has no Plat field.
    /// </summary>
    public class PlanRegionReport: BasicReport
    {
        private long _accountId;
        private long _planId;
        private string _planName;
        /// <summary>
        /// Prov and City are int codes that read 0 when unset, so a row with no region assigned
        /// shows code 0 rather than a missing value.
        /// </summary>
        private int _prov;
        private string _provName;
        private int _city;
        private string _cityName;
        public long AccountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                this._accountId = value;
            }
        }
        public long PlanId
        {
            get
            {
                return this._planId;
            }
            set
            {
                this._planId = value;
            }
        }
        public string PlanName
        {
            get
            {
                return this._planName;
            }
            set
            {
                this._planName = value;
            }
        }
        public int Prov
        {
            get
            {
                return this._prov;
            }
            set
            {
                this._prov = value;
            }
        }
        public string ProvName
        {
            get
            {
                return this._provName;
            }
            set
            {
                this._provName = value;
            }
        }
        public int City
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }
        public string CityName
        {
            get
            {
                return this._cityName;
            }
            set
            {
                this._cityName = value;
            }
        }
    }
    /// <summary>
    /// Extends the plan-level shape with GroupId and GroupName, so a row names its account, plan
    /// and group together. The names are copies stored per row and are not looked up from the ids.
    /// </summary>
    public class GroupRegionReport: BasicReport
    {
        /// <summary>
        /// AccountId and PlanId are long, the same types as in the other two row classes, so ids
        /// can be copied between row levels without conversion.
        /// </summary>
        private long _accountId;
        private long _planId;
        private string _planName;
        private long _groupId;
        private string _groupName;
        private int _prov;
        private string _provName;
        private int _city;
        private string _cityName;
        public long AccountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                this._accountId = value;
            }
        }
        public long PlanId
        {
            get
            {
                return this._planId;
            }
            set
            {
                this._planId = value;
            }
        }
        public string PlanName
        {
            get
            {
                return this._planName;
            }
            set
            {
                this._planName = value;
            }
        }
        public long GroupId
        {
            get
            {
                return this._groupId;
            }
            set
            {
                this._groupId = value;
            }
        }
        public string GroupName
        {
            get
            {
                return this._groupName;
            }
            set
            {
                this._groupName = value;
            }
        }
        public int Prov
        {
            get
            {
                return this._prov;
            }
            set
            {
                this._prov = value;
            }
        }
        public string ProvName
        {
            get
            {
                return this._provName;
            }
            set
            {
                this._provName = value;
            }
        }
        public int City
        {
            get
            {
                return this._city;
            }
            set
            {
                this._city = value;
            }
        }
        public string CityName
        {
            get
            {
                return this._cityName;
            }
            set
            {
                this._cityName = value;
            }
        }
    }
    /// <summary>
    /// A plain holder whose id is a string, not a number like the report ids, so it is kept as
    /// text.
    /// </summary>
    public class SearchAppInfo
    {
        private string _id;
        private string _name;
        /// <summary>
        /// osType is an int with no check, so any value is stored.
        /// </summary>
        private int _osType;
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        public int osType
        {
            get
            {
                return this._osType;
            }
            set
            {
                this._osType = value;
            }
        }
    }
    /// <summary>
    /// keyWords is one string, not a list, so splitting it into separate words happens outside this
    /// class. estimate is a double with no range check.
    /// </summary>
    public class RecmWordPackage
    {
        private string _packageName;
        private string _keyWords;
        private double _estimate;
        public string packageName
        {
            get
            {
                return this._packageName;
            }
            set
            {
                this._packageName = value;
            }
        }
        public string keyWords
        {
            get
            {
                return this._keyWords;
            }
            set
            {
                this._keyWords = value;
            }
        }
        public double estimate
        {
            get
            {
                return this._estimate;
            }
            set
            {
                this._estimate = value;
            }
        }
    }
}
