/*
 * Adapts two advertiser-level API responses into the program's own model types: AdapterAccount
 * turns a public-info item into an AccountTtInfo, and AdapterAccount1 turns an avatar response
 * into an AccountTtAvatarInfo. Each getter reads straight from the wrapped Value, so ToModel
 * simply snapshots those getters. AdapterAccount also carries balance, budget and budget mode,
 * which the wrapped item does not supply; callers set them before calling ToModel.
 */
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.AdvertiserService;
using static QuaveNor.Toutiao.Api.CampaignService;
using AvatarInfo = QuaveNor.Model.AvatarInfo;

namespace QuaveNor.Toutiao
{
    public class AdapterAccount : BasicAdapterToutiao<AdvertiserPublicInfoItem>, global::QuaveNor.Interface.ISDKModel<AccountTtInfo>
    {
        public AdapterAccount(AdvertiserPublicInfoItem value) : base(value) { }
        /// <summary>
        /// PlatId, Balance, Budget and BudgetMode are not taken from Value; unless a caller assigns
        /// them, ToModel copies their defaults (0 or the enum's zero value).
        /// </summary>
        public int PlatId { get; set; }
        public double Balance { get; set; }
        public double Budget { get; set; }
        public EBudgetType BudgetMode { get; set; }
        public long AccountId { get { return this.Value.id; } }
        public string Name { get { return this.Value.name; } }
        public string Company { get { return this.Value.company; } }
        public string FirstIndustryName { get { return this.Value.first_industry_name; } }
        public string SecondIndustryName { get { return this.Value.second_industry_name; } }

        /// <summary>
        /// Copies identity and industry fields from the wrapped item and money fields from the
        /// settable properties into a new AccountTtInfo.
        /// </summary>
        public AccountTtInfo ToModel()
        {
            return new AccountTtInfo()
            {
                BudgetMode = this.BudgetMode,
                Budget = this.Budget,
                Balance = this.Balance,
                AccountId = this.AccountId,
                AccountName = this.Name,
                Company = this.Company,
                FirstIndustryName = this.FirstIndustryName,
                SecondIndustryName = this.SecondIndustryName
            };
        }
    }
    public class AdapterAccount1 : BasicAdapterToutiao<AdvertiserAvatarGetRsp>, global::QuaveNor.Interface.ISDKModel<AccountTtAvatarInfo>
    {

        public AdapterAccount1(AdvertiserAvatarGetRsp value) : base(value) { }
        public long AccountId { get { return this.Value.advertiser_id; } }
        /// <summary>
        /// Status strings from the response are parsed into enums by EnumHelper and then stored as
        /// plain ints, so the model keeps numeric codes rather than names.
        /// </summary>
        public int AvatarStatus { get { return (int)EnumHelper.Parse<EAvatarStatus>(this.Value.avatar_status); } }
        public string AvatarReason { get { return this.Value.avatar_reason; } }
        public int SourceStatus { get { return (int)EnumHelper.Parse<ESourceStatus>(this.Value.source_status); } }
        public string SourceInfo { get { return this.Value.source_info; } }
        public string SourceReason { get { return this.Value.source_reason; } }
        /// <summary>
        /// Converted through ToAvatarInfo on every read, so each access builds its value again from
        /// the raw avatar_info.
        /// </summary>
        public AvatarInfo AvatarInfo { get { return ToAvatarInfo(this.Value.avatar_info); } }
        /// <summary>
        /// Each model field comes from the getters above, so all parsing happens at this point.
        /// </summary>
        public AccountTtAvatarInfo ToModel()
        {
            return new AccountTtAvatarInfo()
            {
                AccountId = this.AccountId,
                AvatarStatus = this.AvatarStatus,
                AvatarReason = this.AvatarReason,
                SourceStatus = this.SourceStatus,
                SourceInfo = this.SourceInfo,
                SourceReason = this.SourceReason,
                AvatarInfo = this.AvatarInfo
            };
        }

    }

}
