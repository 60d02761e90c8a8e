/*
 * Wraps a campaign record from the service API so it can be read as the model's plan types, and
 * builds such records back from plan edits. The constructor turns the record's schedule into
 * StartDate, EndDate and Schedule once. The other properties convert their field from Value on
 * every read: integer codes become nullable enums and the budget text becomes a double. ToModel
 * copies these properties into a PlanHcInfo. GetPlanType runs the other way: it turns each
 * PlanHcEdit into a CampaignType, writing enums back as integers and the budget as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static QuaveNor.Lanmenia.Api.CampaignService;
using Prilarix.Common;
using QuaveNor.Model;
using BidType = QuaveNor.Model.BidType;
using Objective = QuaveNor.Model.Objective;
using ScheduleType = QuaveNor.Model.ScheduleType;

namespace QuaveNor.Lanmenia
{
    public class AdapterPlan : BasicAdapterHuichuan<CampaignType>, global::QuaveNor.Interface.ISDKModel<PlanHcInfo>
    {
        /// <summary>
        /// If ToSchedule returns null, StartDate, EndDate and Schedule keep their default of null.
        /// ToModel still wraps them in a ScheduleType.
        /// </summary>
        public AdapterPlan(CampaignType value) : base(value)
        {
            ScheduleType schedule = BasicAdapterHuichuan<CampaignType>.ToSchedule(value.schedule);
            if (schedule != null)
            {
                StartDate = schedule.StartDate;
                EndDate = schedule.EndDate;
                Schedule = schedule.Schedule;
            }
        }

        /// <summary>
        /// Not nullable, unlike PlanId, so ToModel wraps it in a long? when copying it into the
        /// model.
        /// </summary>
        public long GroupId
        {
            get
            {
                return Value.adGroupId;
            }            
        }

        public long? PlanId
        {
            get
            {
                return Value.id;
            }    
        }

        public string PlanName
        {
            get
            {
                return Value.name;
            }
        }

        /// <summary>
        /// A null code stays null. Any other integer is cast to the enum without a range check, so
        /// a code with no named member still yields a value. The same pattern is used by State,
        /// OptTarget, Delivery and ChargeType.
        /// </summary>
        public EObjectiveType? Type
        {
            get
            {
                return Value.type == null ? default(EObjectiveType?) : (EObjectiveType)Value.type;
            }
        }

        public bool? Paused
        {
            get
            {
                return Value.paused;
            }
        }

        public EPlanStatus? State
        {
            get
            {
                return Value.state == null ? default(EPlanStatus?) : (EPlanStatus)Value.state;
            }
        }

        public EOptTarget? OptTarget
        {
            get
            {
                return Value.optTarget==null?default(EOptTarget?):(EOptTarget)Value.optTarget;
            }
        }

        public EDelivery? Delivery
        {
            get
            {
                return Value.delivery == null ? default(EDelivery?) : (EDelivery)Value.delivery;
            }
        }

        public List<Objective> Objectives
        {
            get
            {
                return BasicAdapterHuichuan<CampaignType>.ToObjective(Value.objectives);
            }
        }

        public string TrackArgs
        {
            get
            {
                return Value.trackArgs;
            }
        }

        public List<TargetingHc> Targetings
        {
            get
            {
                return BasicAdapterHuichuan<CampaignType>.ToTargeting(Value.targetings);
            }
        }

        public double? Budget
        {
            get
            {
                // The unlimited marker reads as -1; any other budget string is parsed with a
                // fallback of 0, so a missing or non-numeric budget reads as 0 and never as null.
                if (Value.budget == "不限")
                {
                    return new double?(-1.0);
                }
                return new double?(MyConvert.ToDouble(Value.budget, 0.0));
            }
        }

        /// <summary>
        /// Schedule, StartDate and EndDate are set only by the constructor, so later changes to
        /// Value.schedule are not reflected here.
        /// </summary>
        public List<PlanSchedule> Schedule { get; private set; }

        public DateTime? StartDate { get; private set; }

        public DateTime? EndDate { get; private set; }

        public EChargeType? ChargeType
        {
            get
            {
                return Value.chargeType == null ? default(EChargeType?) : (EChargeType)Value.chargeType;
            }
        }

        public List<BidType> Bids
        {
            get
            {
                return ToBidType(Value.bids);
            }
        }

        public int? AnxtStatus
        {
            get
            {
                return Value.anxtStatus;
            }
        }

        public int? Index
        {
            get
            {
                return Value.index;
            }
        }

        /// <summary>
        /// Reads the same paused field as Paused. ToModel uses only Paused.
        /// </summary>
        public bool? Pause
        {
            get
            {
                return Value.paused;
            }
        }

        public bool? EnableAnxt
        {
            get
            {
                return Value.enableAnxt;
            }
        }

        /// <summary>
        /// Reads each property once, so the objective, targeting and bid conversions run at this
        /// point. The schedule is always wrapped in a new ScheduleType, so the model's Schedule is
        /// never null even when its three parts are null.
        /// </summary>
        public PlanHcInfo ToModel()
        {
            PlanHcInfo planHcInfo = new PlanHcInfo()
            {
                PlanId = this.PlanId,
                GroupId = new long?(this.GroupId),
                PlanName = this.PlanName,
                Type = this.Type,
                Paused = this.Paused,
                State = this.State,
                OptTarget = this.OptTarget,
                Delivery = this.Delivery,
                Objectives = this.Objectives,
                TrackArgs = this.TrackArgs,
                Targetings = this.Targetings,
                Budget = this.Budget
            };
            planHcInfo.Schedule = new ScheduleType()
            {
                Schedule = this.Schedule,
                StartDate = this.StartDate,
                EndDate = this.EndDate
            };
            planHcInfo.ChargeType = this.ChargeType;
            planHcInfo.Bids = this.Bids;
            PlanHcInfo planHcInfo2 = planHcInfo;
            // Converts the integer status to the enum while keeping null as null. For example, 2
            // becomes (EAnxtStatus)2 and null stays null.
            int? anxtStatus = this.AnxtStatus;
            EAnxtStatus? nullable;
            if (!anxtStatus.HasValue)
            {
                EAnxtStatus? eanxtStatus = default(EAnxtStatus?);
                nullable = eanxtStatus;
            }
            else
            {
                nullable = new EAnxtStatus?((EAnxtStatus)anxtStatus.GetValueOrDefault());
            }
            planHcInfo2.AnxtStatus = nullable;
            planHcInfo.EnableAnxt = this.EnableAnxt;
            return planHcInfo;
        }

        /// <summary>
        /// A null input gives an empty array. Otherwise the output has one record per input in the
        /// same order, and each element is assumed non-null because its members are read directly.
        /// State and AnxtStatus are not written back, while Index is copied.
        /// </summary>
        public static CampaignType[] GetPlanType(PlanHcEdit[] datas)
        {
            if (datas == null)
            {
                return new CampaignType[0];
            }
            CampaignType[] array = new CampaignType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                string text = string.Empty;
                double? budget = datas[i].Budget;
                double num = -1.0;
                // Only a budget of exactly -1 becomes the unlimited marker. This mirrors the
                // Budget getter, which reads that marker back as -1.
                if (budget.GetValueOrDefault() == num && budget != null)
                {
                    text = "不限";
                }
                else
                {
                    budget = datas[i].Budget;
                    string text2;
                    if (budget == null)
                    {
                        // A null budget becomes null text. When that text is read back through the
                        // Budget getter, it yields 0 rather than null.
                        text2 = null;
                    }
                    else
                    {
                        num = budget.GetValueOrDefault();
                        // "0.##" keeps at most two decimals and drops trailing zeros. For example,
                        // 120.456 gives "120.46" and 100.0 gives "100". The decimal separator
                        // follows the current culture.
                        text2 = num.ToString("0.##");
                    }
                    text = text2;
                }
                // Enum fields are cast back to their integer codes, with null kept as null. The
                // nested collections and the schedule are converted by the base class helpers.
                array[i] = new CampaignType
                {
                    id = datas[i].PlanId,
                    adGroupId = datas[i].GroupId,
                    name = datas[i].PlanName,
                    type = datas[i].Type == null ? default(int?) : new int?((int)datas[i].Type.Value),
                    paused = datas[i].Paused,
                    optTarget = datas[i].OptTarget == null ? default(int?) : new int?((int)datas[i].OptTarget.Value),
                    delivery = datas[i].Delivery == null ? default(int?) : new int?((int)datas[i].Delivery.Value),
                    objectives = BasicAdapterHuichuan<CampaignType>.GetObjective(datas[i].Objectives),
                    trackArgs = datas[i].TrackArgs,
                    targetings = BasicAdapterHuichuan<CampaignType>.GetTargeting(datas[i].Targetings),
                    budget = text,
                    schedule = BasicAdapterHuichuan<CampaignType>.GetSchedule(datas[i].Schedule),
                    chargeType = datas[i].ChargeType == null ? default(int?) : new int?((int)datas[i].ChargeType.Value),
                    bids = BasicAdapterHuichuan<CampaignType>.GetBidType(datas[i].Bids),
                    index = datas[i].Index,
                    enableAnxt = datas[i].EnableAnxt
                };
            }
            return array;
        }
    }
}
