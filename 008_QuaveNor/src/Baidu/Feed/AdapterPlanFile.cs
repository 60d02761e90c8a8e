/*
 * Builds a PlanBfInfo from one row of a plan export, the file counterpart of the API-based plan
 * adapter. Row values are converted through the base class helpers against a BaiduFeedPlanIndex.
 * AccountId is not in the row, and as a non-nullable long it is 0 until the caller assigns it.
 * Unlike the API adapter, this one fills no PlanType or Objective.
 */
using System;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;


namespace QuaveNor.Baidu.Feed
{
    using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
    public class AdapterPlanFile : BasicAdapterFileBaiduFeed<BaiduFeedPlanIndex>, global::QuaveNor.Interface.ISDKModel<PlanBfInfo>
    {
        public AdapterPlanFile(string[] values, BaiduFeedPlanIndex index) : base(values, index)
        {

        }

        /// <summary>
        /// Defaults to 0, not null, when left unset.
        /// </summary>
        public long AccountId { get; set; }

        public long PlanId
        {
            get
            {
                return ToLong(Index.CampaignFeedId);
            }
        }

        public string PlanName
        {
            get
            {
                return ToValueOriginal(Index.CampaignFeedName);
            }
        }

        public int? Subject
        {
            get
            {
                return ToNullableInt(Index.Subject);
            }
        }

        /// <summary>
        /// The alias above makes this the Feed.Model AppinfoType, not the QuaveNor.Model one.
        /// </summary>
        public AppinfoType Appinfo
        {
            get
            {
                return ToAppinfoType(Index.Appinfo);
            }
        }

        public double? Budget
        {
            get
            {
                return ToDouble(Index.Budget);
            }
        }

        public DateTime? StartTime
        {
            get
            {
                // Dates come from the row through ConvertToDateTime rather than the ToNullableDate
                // used for API records.
                return ConvertToDateTime(Index.StartTime);
            }
        }

        public DateTime? EndTime
        {
            get
            {
                return ConvertToDateTime(Index.EndTime);
            }
        }

        public PlanSchedule[] Schedule
        {
            get
            {
                return ToSchedule(Index.Schedule);
            }
        }

        public int? Bgtctltype
        {
            get
            {
                return ToNullableInt(Index.BgtCtlType);
            }
        }

        public bool? Pause
        {
            get
            {
                return ToBool(Index.IsOfflined);
            }
        }

        public EPlanStatus? Status
        {
            get
            {
                // Parsed from the OpStatus column. Empty or unparsable text gives null, and any
                // number is cast to EPlanStatus without a range check.
                var state = ToNullableInt(Index.OpStatus);

                if (state == null)
                {
                    return null;
                }
                else
                {
                    return (EPlanStatus)state;
                }
            }
        }

        public int? Bstype
        {
            get
            {
                // The bidding strategy type is taken from the OptimizedTypeIn2 column.
                return ToNullableInt(Index.OptimizedTypeIn2);
            }
        }

        /// <summary>
        /// Each property converts its row value again here. PlanType and Objective are left unset
        /// in the result.
        /// </summary>
        public PlanBfInfo ToModel()
        {
            return new PlanBfInfo
            {
                AccountId = AccountId,
                Appinfo = Appinfo,
                Bgtctltype = Bgtctltype,
                Bstype = Bstype,
                Budget = Budget,
                EndTime = EndTime,
                Pause = Pause,
                PlanId = PlanId,
                PlanName = PlanName,
                Schedule = Schedule,
                StartTime = StartTime,
                Status = Status,
                Subject = Subject
            };
        }
    }
}
