/*
 * Converts campaign data between the Baidu feed API type and the shared plan types, in both
 * directions. The instance side wraps a CampaignFeedType and exposes its fields for ToModel, which
 * builds a PlanBfInfo. The static ToModel goes the other way and turns PlanBfEdit entries into new
 * CampaignFeedType objects, writing start and end times as "yyyy-MM-dd HH:mm:ss" strings.
 * AccountId is not in the API record and must be set by the caller.
 */
using System;
using static QuaveNor.Baidu.Feed.Api.CampaignFeedService;
using QuaveNor.Model;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Baidu.Feed
{
    public class AdapterPlan : BasicAdapterBaiduFeed<CampaignFeedType>, global::QuaveNor.Interface.ISDKModel<PlanBfInfo>
    {
        public AdapterPlan(CampaignFeedType value) : base(value)
        {

        }

        /// <summary>
        /// This is set by the caller. ToModel copies whatever is here, including null.
        /// </summary>
        public long? AccountId { get; set; }

        public long PlanId
        {
            get
            {
                return Value.campaignFeedId;
            }
        }

        public string PlanName
        {
            get
            {
                return Value.campaignFeedName;
            }
        }

        public int? Subject
        {
            get
            {
                return Value.subject;
            }
        }

        public Model.AppinfoType Appinfo
        {
            get
            {
                // The helper converts the API's app info into the shared Model.AppinfoType.
                return ToAppinfoType(Value.appinfo);
            }
        }

        public double? Budget
        {
            get
            {
                return Value.budget;
            }
        }

        public DateTime? Starttime
        {
            get
            {
                // The API stores times as strings, so they are parsed back into nullable dates.
                // The static mapper below writes them in this same string form.
                return ToNullableDate(Value.starttime);
            }
        }

        public DateTime? Endtime
        {
            get
            {
                return ToNullableDate(Value.endtime);
            }
        }

        public PlanSchedule[] Schedule
        {
            get
            {
                return ToSchedule(Value.schedule);
            }
        }

        public int? Bgtctltype
        {
            get
            {
                return Value.bgtctltype;
            }
        }

        public bool? Pause
        {
            get
            {
                return Value.pause;
            }
        }

        public EPlanStatus? Status
        {
            get
            {
                // A null status stays null.
                var state = Value.status;

                if (state == null)
                {
                    return null;
                }
                else
                {
                    // The number is cast straight to EPlanStatus. C# does not check the value, so
                    // a number with no matching member still produces an EPlanStatus value.
                    return (EPlanStatus)state;
                }
            }
        }

        public int? Bstype
        {
            get
            {
                // Unlike the other numeric fields, this one goes through the ToInt helper instead
                // of being returned as is.
                return ToInt(Value.bstype);
            }
        }

        public int? PlanType
        {
            get
            {
                return Value.campaignType;
            }
        }

        public int? Objective
        {
            get
            {
                return Value.objective;
            }
        }

        public PlanBfInfo ToModel()
        {
            return new PlanBfInfo()
            {
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                Subject = Subject,
                Appinfo = Appinfo,
                Budget = Budget,
                StartTime = Starttime,
                EndTime = Endtime,
                Schedule = Schedule,
                Bgtctltype = Bgtctltype,
                Pause = Pause,
                Status = Status,
                Bstype = Bstype,
                PlanType = PlanType,
                Objective = Objective
            };
        }

        /// <summary>
        /// A null array gives null. Every element must be non-null, or reading values[i] throws.
        /// Only the fields listed below are sent: campaignType and status are never set.
        /// </summary>
        internal static CampaignFeedType[] ToModel(PlanBfEdit[] values)
        {
            if (values == null)
            {
                return null;
            }

            // Results keep the input order, so result[i] always corresponds to values[i].
            var result = new CampaignFeedType[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                result[i] = new CampaignFeedType()
                {
                    campaignFeedId = values[i].PlanId,
                    campaignFeedName = values[i].PlanName,
                    subject = values[i].Subject,
                    appinfo = ToAppinfoType(values[i].Appinfo),
                    budget = values[i].Budget,
                    starttime = values[i].StartTime == null ? null : values[i].StartTime.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                    endtime = values[i].EndTime == null ? null : values[i].EndTime.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                    schedule = ToScheduleType(values[i].Schedule),
                    bgtctltype = values[i].Bgtctltype,
                    pause = values[i].Pause,
                    objective = values[i].Objective,
                    bstype = values[i].BsType
                };
            }

            // The returned array has the same length as the input.
            return result;
        }
    }
}
