/*
 * Holds plain data models and no logic beyond two constructors that set defaults. Most of the edit
 * classes pair an array of Ids with a single new value (age, gender, platform, conversion type,
 * targeting, audience, budget or schedule), so one request can apply that value to many records.
 * Two report classes hold rows of paid and pay-cost figures. HourReportIndex keeps ten integer
 * index fields, and two serializable classes carry URL ids for delete and list requests.
 */
using System;
using QuaveNor.Lanmenia;
namespace QuaveNor.Model
{
    /// <summary>
    /// Age is a free string and Ids is an unchecked array, so both may be null or empty and any
    /// parsing falls to the consumer.
    /// </summary>
    public class HcAgeEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public string Age
        {
            get;
            set;
        }
    }

    public class HcGenderEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public EGender Gender
        {
            get;
            set;
        }
    }

    public class HcPlatformEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public string Platform
        {
            get;
            set;
        }
    }

    public class HcConvTypeEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public EConvertFilter ConvertType
        {
            get;
            set;
        }
    }

    public class HcIntelliTargetingEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public EIntelliTargeting IntelliTargeting
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Carries both an AudienceType and an Audiences array; nothing here ties the two together or
    /// checks that they agree.
    /// </summary>
    public class HcAudienceEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public EAudienceTargeting AudienceType
        {
            get;
            set;
        }

        public AudienceTypeHc[] Audiences
        {
            get;
            set;
        }
    }

    public class HcBudgetEdit
    {
        /// <summary>
        /// Sets force to true because a bool property would otherwise start as false. Anything
        /// built through this parameterless constructor, such as an object initializer, gets true
        /// unless it sets force itself.
        /// </summary>
        public HcBudgetEdit()
        {
            this.force = true;
        }

        public long[] Ids { get; set; }

        public bool force { get; set; }

        public double Budget { get; set; }
    }

    public class HcScheduleEdit
    {
        public long[] Ids
        {
            get;
            set;
        }

        public ScheduleType Schedule
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One report row. Date is a DateTime while PaidDateRange is kept as a string, so no date
    /// arithmetic is possible on the range without parsing it.
    /// </summary>
    public class OcpcPaidHcReport
    {
        public DateTime Date
        {
            get;
            set;
        }

        public long GroupId
        {
            get;
            set;
        }

        public string GroupName
        {
            get;
            set;
        }

        public long PlanId
        {
            get;
            set;
        }

        public string PlanName
        {
            get;
            set;
        }

        public string PaidDateRange
        {
            get;
            set;
        }

        public double SevenDayConsume
        {
            get;
            set;
        }

        public int SevenDayConversion
        {
            get;
            set;
        }

        public double SevenDayRatio
        {
            get;
            set;
        }

        public double SevenDayCost
        {
            get;
            set;
        }

        public string PaidType
        {
            get;
            set;
        }

        public double AcceptAmount
        {
            get;
            set;
        }

        public string PaidState
        {
            get;
            set;
        }

        public double Amount
        {
            get;
            set;
        }

        public double PaidRate
        {
            get;
            set;
        }

        public string PaidReason
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds a single PaidConsume figure for each Date and AccountId pair.
    /// </summary>
    public class OcpcPayCostHcReport
    {
        public DateTime Date
        {
            get;
            set;
        }

        public long AccountId
        {
            get;
            set;
        }

        public double PaidConsume
        {
            get;
            set;
        }
    }

    public partial class HourReportIndex
    {
        /// <summary>
        /// Starts all ten index fields at -1 rather than the int default of 0, so a field that was
        /// never assigned reads -1.
        /// </summary>
        public HourReportIndex()
        {
            this.ProductId = -1;
            this.ProductTypeId = -1;
            this.ProductSubTypeId = -1;
            this.PlanId = -1;
            this.AdgroupId = -1;
            this.CreativeId = -1;
            this.DeviceId = -1;
            this.SDKType = -1;
            this.NetworkTypeId = -1;
            this.SchemeReportId = -1;
        }

        /// <summary>
        /// The volatile fields make single reads and writes visible across threads, but compound
        /// updates such as increments are still not atomic. Being internal, they are reachable only
        /// within this assembly.
        /// </summary>
        internal volatile int ProductId;

        internal volatile int ProductTypeId;

        internal volatile int ProductSubTypeId;

        internal volatile int PlanId;

        internal volatile int AdgroupId;

        internal volatile int CreativeId;

        internal volatile int DeviceId;

        internal volatile int SDKType;

        internal volatile int NetworkTypeId;

        internal volatile int SchemeReportId;
    }

    /// <summary>
    /// Serializable marks these two request classes for runtime serialization; none of the other
    /// classes here carry the attribute.
    /// </summary>
    [Serializable]
    public class IndustryUrlDelete
    {
        public long[] UrlInfoIds
        {
            get;
            set;
        }
    }

    [Serializable]
    public class IndustryUrlList
    {
        public long[] Ids
        {
            get;
            set;
        }

        /// <summary>
        /// IdType is nullable, so a request that omits it holds null rather than 0.
        /// </summary>
        public int? IdType
        {
            get;
            set;
        }
    }
}
