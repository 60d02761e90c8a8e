/*
 * Wraps one campaign record from the campaign API and reads it as plan properties, converting
 * units and flags as it goes. ToModel copies those properties into a PlanKsInfo. The two static
 * builders go the other way, turning a PlanKsEdit into create or update request bodies. Budgets
 * are in thousandths on the API side and in whole units on the model side, so reads divide by 1000
 * and writes multiply by 1000.
 */
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.Kuaishou.API.CampaignService;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou
{
    public class AdapterPlan : BasicAdapterKuaishou<CampaignInfo>, IListAdapter<PlanKsInfo>
    {
        /// <summary>
        /// Not filled from the wrapped record; it stays 0 until a caller assigns AccountId, and
        /// ToModel copies whatever it holds at that moment.
        /// </summary>
        private long _AccountId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterPlan(CampaignInfo value) : base(value)
        {
        }

        /// <summary>
        /// Each property is read once here, so the model gets converted values (scaled budgets,
        /// Pause derived from put_status) rather than raw API fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanKsInfo ToModel()
        {
            return new PlanKsInfo
            {
                AccountId = this.AccountId,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                PlanType = this.PlanType,
                Status = (QuaveNor.EPlanStatus)this.Status,
                Pause = this.Pause,
                CreateChannel = this.CreateChannel,
                CreateTime = this.CreateTime,
                UpdateTime = this.UpdateTime,
                DayBudget = this.DayBudget,
                DayBudgetSchedule = this.DayBudgetSchedule,
            };
        }

        public long AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return _AccountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
			set { _AccountId = value; }
        }

        public long PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this.Value.campaign_id;
            }
        }

        public string PlanName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this.Value.campaign_name;
            }
        }

        public int PlanType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this.Value.campaign_type;
            }
        }

        /// <summary>
        /// ToModel casts this code to EPlanStatus by number, so a code with no named enum member
        /// still passes through unchanged.
        /// </summary>
        public int Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this.Value.status;
            }
        }

        /// <summary>
        /// True for any put_status other than 1, so 0, 2 or an unknown code all read as paused.
        /// </summary>
        public bool Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                if (this.Value.put_status != 1)
                    return true;
                return false;
            }
        }

        public int CreateChannel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this.Value.create_channel;
            }
        }

        public DateTime? CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return MyConvert.ToDateTime(this.Value.create_time);
            }
        }

        public DateTime? UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return MyConvert.ToDateTime(this.Value.update_time);
            }
        }

        /// <summary>
        /// Example: day_budget 150000 gives 150.0; dividing by 1000.0 keeps fractions, so 1234
        /// gives 1.234.
        /// </summary>
        public double? DayBudget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return this.Value.day_budget / 1000.0;
            }
        }

        /// <summary>
        /// A null schedule stays null rather than becoming an empty array; each entry is scaled
        /// like DayBudget.
        /// </summary>
        public double[] DayBudgetSchedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                if (this.Value.day_budget_schedule != null)
                {
                    return this.Value.day_budget_schedule.Select(budget => budget / 1000.0).ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// Reverses the budget scaling: 150.5 becomes 150500, and the long cast drops anything
        /// below one thousandth, so 0.0015 becomes 1. A null PlanType is sent as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static createRequest ToCreateRequest(PlanKsEdit source)
        {
            return new createRequest
            {
                advertiser_id = source.AccountId,
                campaign_name = source.PlanName,
                day_budget = (long)(source.DayBudget * 1000),
                day_budget_schedule = source.DayBudgetSchedule?.Select(budget => (long)(budget * 1000)).ToArray(),
                type = source.PlanType.GetValueOrDefault(),
            };
        }

        /// <summary>
        /// Same budget scaling as ToCreateRequest, but it sends PlanId to identify the campaign and
        /// sends no campaign type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static updateRequest ToUpdateRequest(PlanKsEdit source)
        {
            return new updateRequest
            {
                advertiser_id = source.AccountId,
                campaign_id = source.PlanId,
                campaign_name = source.PlanName,
                day_budget = (long)(source.DayBudget * 1000),
                day_budget_schedule = source.DayBudgetSchedule?.Select(budget => (long)(budget * 1000)).ToArray(),
            };
        }
    }
}
