/*
 * Plain data holders for plan-level advertising reports: ReportIndex records which platform,
 * account, report type and time span a stored report covers. The Plan*Report classes each add plan
 * identity to a per-platform figure set. Most of them inherit that set from a Basic*Report base.
 * PlanTenReport instead holds it as a BasicTenReport in BasicInfo, and PlanHourReport carries its
 * own hourly figures. Every property only stores and returns its value, with no checks, so
 * validation and defaults are left to whoever fills them. PlanHourReport's implicit conversion is
 * the one piece of logic: it turns an hourly row into a BasicReport for code that works on that
 * type.
 */
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Toutiao.Model;
using System.Web;

namespace QuaveNor.Model
{
    /// <summary>
    /// One index entry per report, keyed by platform id and account id and tagged with the report
    /// type and the span it covers. ReportStart and ReportEnd are not compared, so an entry whose
    /// end precedes its start is stored as given.
    /// </summary>
    public class ReportIndex
    {
        private int platId;
        private long accountId;
        /// <summary>
        /// An enum field, so until it is set it holds the enum's zero value rather than being
        /// unset.
        /// </summary>
        private EReportType rType;
        /// <summary>
        /// These DateTime fields default to DateTime.MinValue until assigned, which a reader can
        /// use to tell that a span or timestamp was never filled.
        /// </summary>
        private System.DateTime reportStart;
        private System.DateTime reportEnd;
        private System.DateTime createTime;
        private System.DateTime updateTime;

        public int PlatId
        {
            get
            {
                return platId;
            }
            set
            {
                platId = value;
            }
        }

        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public EReportType RType
        {
            get
            {
                return rType;
            }
            set
            {
                rType = value;
            }
        }

        public System.DateTime ReportStart
        {
            get
            {
                return reportStart;
            }
            set
            {
                reportStart = value;
            }
        }

        public System.DateTime ReportEnd
        {
            get
            {
                return reportEnd;
            }
            set
            {
                reportEnd = value;
            }
        }

        public System.DateTime CreateTime
        {
            get
            {
                return createTime;
            }
            set
            {
                createTime = value;
            }
        }

        public System.DateTime UpdateTime
        {
            get
            {
                return updateTime;
            }
            set
            {
                updateTime = value;
            }
        }
    }

    /// <summary>
    /// Adds account id, plan id and plan name to the shared BasicReport figures and implements
    /// IPlan, so it can be handled together with the other IPlan report classes.
    /// </summary>
    public class PlanReport : BasicReport, IPlan
    {
        private long accountId;
        private long planId;
        private string planName;

        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }
    }

    /// <summary>
    /// This class has GroupId and GroupName; its AccountId is the one 008 Toutiao Download stamps
    /// on each row (the saved row takes its account from the caller's auth).
    /// </summary>
    public class PlanTtReport : BasicTtReport, IPlan
    {
        public long AccountId { get; set; }

        private long groupId;
        private string groupName;
        /// <summary>
        /// Plan identity is field-backed here while AccountId above is an auto-property; callers
        /// see no difference between the two forms.
        /// </summary>
        private long planId;
        private string planName;

        public long GroupId
        {
            get
            {
                return groupId;
            }
            set
            {
                groupId = value;
            }
        }

        public string GroupName
        {
            get
            {
                return groupName;
            }
            set
            {
                groupName = value;
            }
        }

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as PlanReport, with account id, plan id and plan name, but is
    /// layered on BasicKsReport and also implements IPlan.
    /// </summary>
    public class PlanKsReport : BasicKsReport, IPlan
    {
        private long accountId;
        private long planId;
        private string planName;

        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }
    }

    /// <summary>
    /// Unlike its siblings it does not inherit a figure set and does not implement IPlan. The
    /// figures live in the BasicInfo object instead, so code that reads them must go through
    /// BasicInfo.
    /// </summary>
    public class PlanTenReport
    {
        private long accountId;
        private long planId;
        private string planName;
        /// <summary>
        /// A reference field that stays null until BasicInfo is assigned, so reading figures from a
        /// freshly built PlanTenReport throws unless BasicInfo is set first.
        /// </summary>
        private BasicTenReport basicInfo;

        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }

        public BasicTenReport BasicInfo
        {
            get
            {
                return basicInfo;
            }
            set
            {
                basicInfo = value;
            }
        }
    }

    /// <summary>
    /// Builds on BasicHcReport without IPlan and without an AccountId of its own. It carries
    /// GroupId alongside the plan id and name, so rows are grouped by group rather than by account.
    /// </summary>
    public class PlanHcReport : BasicHcReport
    {
        private long planId;
        private long groupId;
        private string planName;

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public long GroupId
        {
            get
            {
                return groupId;
            }
            set
            {
                groupId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }

        // The plan-level figures of the HuiChuan plan report (state, budget, today's and the
        // cumulative "His" counts) that DataMethods' PlanReport_AddArrayEvent stores; types as
        // PlanHcInfo's State/Budget and the report's Click/Cost.
        public QuaveNor.Lanmenia.EPlanStatus? State { get; set; }
        /// <summary>
        /// Budget is nullable like State, so a missing budget stays null instead of reading as 0.
        /// The count and cost fields below are not nullable and default to 0 when a source gives no
        /// value.
        /// </summary>
        public double? Budget { get; set; }
        public long Impressions { get; set; }
        public long HisImpressions { get; set; }
        public long HisClick { get; set; }
        public double HisCost { get; set; }
        public long FormOrder { get; set; }
        public long HisFormOrder { get; set; }
        public long DeeplinkOrder { get; set; }
        public long HisDeeplinkOrder { get; set; }
    }

    /// <summary>
    /// Has the same account id, plan id and plan name as PlanReport on top of BasicBfReport, but it
    /// does not implement IPlan, so code typed on IPlan cannot take it.
    /// </summary>
    public class PlanBfReport : BasicBfReport
    {
        private long accountId;
        private long planId;
        private string planName;

        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }
    }

    /// <summary>
    /// One row per plan, date, hour and device, with its own display, click and cost figures
    /// instead of a report base class. These figures are int, while PlanHcReport keeps its counts
    /// as long.
    /// </summary>
    public class PlanHourReport
    {
        private long accountId;
        private long planId;
        private string planName;
        private System.DateTime date;
        /// <summary>
        /// The hour is kept apart from Date and is not range-checked here, so nothing stops Date
        /// from carrying a time of day that disagrees with Hour.
        /// </summary>
        private int hour;
        /// <summary>
        /// Copied unchanged into BasicReport.Device by the conversion below, so its coding must
        /// match what BasicReport consumers expect.
        /// </summary>
        private int device;
        private int display;
        private int click;
        private double cost;

        public long AccountId
        {
            get
            {
                return accountId;
            }
            set
            {
                accountId = value;
            }
        }

        public long PlanId
        {
            get
            {
                return planId;
            }
            set
            {
                planId = value;
            }
        }

        public string PlanName
        {
            get
            {
                return planName;
            }
            set
            {
                planName = value;
            }
        }

        public System.DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        public int Hour
        {
            get
            {
                return hour;
            }
            set
            {
                hour = value;
            }
        }

        public int Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
            }
        }

        public int Display
        {
            get
            {
                return display;
            }
            set
            {
                display = value;
            }
        }

        public int Click
        {
            get
            {
                return click;
            }
            set
            {
                click = value;
            }
        }

        public double Cost
        {
            get
            {
                return cost;
            }
            set
            {
                cost = value;
            }
        }

        /// <summary>
        /// The row's date, device and figures as a BasicReport, the form the report-table writers
        /// (Prilarix.BllSEM DataMethods.tableReportEventParamters) read.
        /// </summary>
        public static implicit operator BasicReport(PlanHourReport r)
        {
            // A null row converts to null instead of throwing, so a null PlanHourReport can be
            // assigned to a BasicReport variable safely. Only Date, Device, Display, Click and
            // Cost carry over. Account, plan id, plan name and Hour are dropped, so a row with
            // Hour 9, Click 12 and Cost 3.5 becomes a BasicReport with Click 12 and Cost 3.5. Rows
            // for different hours of the same date and device then differ only in their figures.
            return r == null ? null : new BasicReport { Date = r.Date, Device = r.Device, Display = r.Display, Click = r.Click, Cost = r.Cost };
        }
    }
}
