using QuaveNor.Baidu.Feed.Api;
using System;
using static QuaveNor.Baidu.Feed.Contracts;

namespace QuaveNor.Baidu.Feed
{
    using AccountFeedType = Api.AccountFeedService.AccountFeedType;
	/// <summary>
	/// Adapts one account record, from which the account name is not filled in; every other field
	/// comes from the response.
	/// </summary>
	public class AdapterAccount : BasicAdapterBaiduFeed<AccountFeedType>, global::QuaveNor.Interface.ISDKModel<SDK.Model.AccountBfInfo>
    {
        public AdapterAccount(AccountFeedType value) : base(value)
        {
        }
        /// <summary>
        /// Read from userId in the response, unlike the report adapter, where the caller has to
        /// supply the id.
        /// </summary>
        public long AccountId { get { return this.Value.userId;} }
        /// <summary>
        /// The caller must set AccountName before ToModel, or the model carries null.
        /// </summary>
        string _AccountName;
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }
        /// <summary>
        /// The nullable values are passed through as they are, so a missing balance or budget stays
        /// null rather than becoming zero.
        /// </summary>
        public Nullable<double> Balance { get { return this.Value.balance; } }
        public Nullable<double> Budget { get { return this.Value.budget; } }
        public Nullable<int> BalancePackage { get { return this.Value.balancePackage; } }
        public Nullable<int> UserStat { get { return this.Value.userStat; } }
        public Nullable<int> UaStatus { get { return this.Value.uaStatus; } }
        /// <summary>
        /// The model receives the same array reference, not a copy.
        /// </summary>
        public int[] ValidFlows { get { return this.Value.validFlows; } }
        

        public SDK.Model.AccountBfInfo ToModel()
        {
            return new SDK.Model.AccountBfInfo()
            {
                AccountId = this.AccountId,
                AccountName = this.AccountName,
                Balance = this.Balance,
                Budget = this.Budget,
                BalancePackage = this.BalancePackage,
                UserStat = this.UserStat,
                UaStatus = this.UaStatus,
                ValidFlows = this.ValidFlows
            };
        }
    }
}
