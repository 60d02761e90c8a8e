/*
 * Wraps one campaign record returned by the Tencent campaigns API and converts it both ways
 * between API shape and the app's plan models. Reading goes through the properties, which parse
 * API strings into enum values exposed as ints, and ToModel copies them into a PlanTenInfo.
 * Writing goes through _Add and _Update, which turn a PlanTenEdit back into the API's request
 * objects.
 */
namespace QuaveNor.Tencent
{
    using Prilarix.Common;
    using QuaveNor.Model;
    using System;

    public class AdapterPlan : BasicAdapterTencent<Api.CampaignsService.CampaignType_get>, global::QuaveNor.Interface.ISDKModel<PlanTenInfo>
    {
        private long _accountId;

        public AdapterPlan(Api.CampaignsService.CampaignType_get value) : base(value)
        {
        }

        /// <summary>
        /// The campaign record does not supply this, so the caller must set it before ToModel or
        /// the model gets 0.
        /// </summary>
        public long AccountId
        {
            get => this._accountId;
            set => this._accountId = value;
        }

        public long PlanId => Value.campaign_id;
        public string PlanName => Value.campaign_name;
        /// <summary>
        /// Parsing the API string into the enum and then to int makes these values match the ints
        /// that _Add and _Update cast back to enum names.
        /// </summary>
        public int Status => (int)EnumHelper.Parse<Api.EConfiguredStatus>(Value.configured_status);
        public int PlanType => (int)EnumHelper.Parse<Api.ECampaign_Type>(Value.campaign_type);
        public int PromotedObjectType => (int)EnumHelper.Parse<Api.EPromotedObject_Type>(Value.promoted_object_type);
        public double Budget => Value.daily_budget;
        /// <summary>
        /// Only a positive stored value is parsed, so zero or a negative value gives null; a value
        /// that does not match the format makes ParseExact throw.
        /// </summary>
        public DateTime? BudgetReachDate => Value.budget_reach_date > 0 ? DateTime.ParseExact(Value.budget_reach_date.ToString(), "gâƒ¬ÃŸí°ª", null) : null;
        public DateTime? CreatedTime => MyConvert.ToDateTime(Value.created_time);
        public DateTime? LastModifiedTime => MyConvert.ToDateTimeBySecond((int)Value.last_modified_time);
        public int SpeedMode => (int)EnumHelper.Parse<Api.ESpeedMode>(Value.speed_mode);
        public bool IsDeleted => Value.is_deleted;

        public PlanTenInfo ToModel() => new PlanTenInfo
        {
            AccountId = this.AccountId,
            PlanId = this.PlanId,
            PlanName = this.PlanName,
            Status = this.Status,
            PlanType = this.PlanType,
            PromotedObjectType = this.PromotedObjectType,
            Budget = this.Budget,
            BudgetReachDate = this.BudgetReachDate,
            CreatedTime = this.CreatedTime,
            LastModifiedTime = this.LastModifiedTime,
            SpeedMode = this.SpeedMode,
            IsDeleted = this.IsDeleted,
        };

        /// <summary>
        /// A null field in the edit stays null in the request, while a set Budget is scaled by 100
        /// and rounded half to even, so 0.125 becomes 12.5 and then 12.
        /// </summary>
        internal static Api.CampaignsService.CampaignType_add _Add(PlanTenEdit value) => new Api.CampaignsService.CampaignType_add
        {
            account_id = value.AccountId,
            campaign_name = value.PlanName,
            configured_status = (value.Status == null ? null : ((Api.EConfiguredStatus)((int)value.Status)).ToString()),
            daily_budget = ((value.Budget == null) ? null : ((long?)Math.Round(value.Budget.GetValueOrDefault() * 100.0))),
            speed_mode = (value.SpeedMode == null ? null : ((Api.ESpeedMode)((int)value.SpeedMode)).ToString()),
            campaign_type = (value.PlanType == null ? null : ((Api.ECampaign_Type)((int)value.PlanType)).ToString()),
        };

        internal static Api.CampaignsService.CampaignType_update _Update(PlanTenEdit value) => new Api.CampaignsService.CampaignType_update
        {
            account_id = value.AccountId,
            campaign_id = value.PlanId == null ? 0 : value.PlanId.Value,
            campaign_type = (value.PlanType == null ? null : ((Api.ECampaign_Type)((int)value.PlanType)).ToString()),
            campaign_name = value.PlanName,
            configured_status = (value.Status == null ? null : ((Api.EConfiguredStatus)((int)value.Status)).ToString()),
            daily_budget = ((value.Budget == null) ? null : ((long?)Math.Round(value.Budget.GetValueOrDefault() * 100.0))),
            speed_mode = (value.SpeedMode == null ? null : ((Api.ESpeedMode)((int)value.SpeedMode)).ToString()),
        };
    }
}
