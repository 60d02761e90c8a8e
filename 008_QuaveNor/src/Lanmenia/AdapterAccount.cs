/*
 * Presents a HuiChuan AccountInfoType as typed properties and copies them into an AccountHcInfo
 * model. The constructor hands the raw value to BasicAdapterHuichuan, and each property is a
 * getter that reads through to Value. Each read therefore reflects the wrapped object at that
 * moment rather than a stored snapshot. ToModel is the single conversion step, used by Account
 * after each info or budget call: it reads every property once and builds a new model.
 */
using Prilarix.Common;
using static QuaveNor.Lanmenia.Api.AccountService;
using QuaveNor.Model;
using System.Runtime.CompilerServices;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// Implementing ISDKModel&lt;AccountHcInfo&gt; ties this adapter to the model type that its
    /// ToModel returns.
    /// </summary>
    public class AdapterAccount : BasicAdapterHuichuan<AccountInfoType>, global::QuaveNor.Interface.ISDKModel<AccountHcInfo>
    {
        /// <summary>
        /// Passes the raw value to the base class; the adapter keeps no state of its own beyond it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterAccount(AccountInfoType value) : base(value) { }

        #region 成员属性

        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.accountId; }
        /// <summary>
        /// 账号ID
        /// </summary>
        public long? UserId { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.userId; }
        /// <summary>
        /// 账号名称
        /// </summary>
        public string UserName { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.userName; }
        /// <summary>
        /// 账号余额
        /// </summary>
        public double? Balance { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.balance; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string CompanyName { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.companyName; }
        /// <summary>
        /// 网站名称
        /// </summary>
        public string SiteName { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.siteName; }
        /// <summary>
        /// 行业分类一
        /// </summary>
        public string Industry1 { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.industry1; }
        /// <summary>
        /// 行业分类二
        /// </summary>
        public string Industry2 { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.industry2; }
        /// <summary>
        /// 行业分类三
        /// </summary>
        public string Industry3 { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.industry3; }
        /// <summary>
        /// 财务状态
        /// </summary>
        public int? FinanceState { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.financeState; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public int? AuditState { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.auditState; }
        /// <summary>
        /// 预算
        /// </summary>
        public double Budget { [MethodImpl(MethodImplOptions.NoInlining)] get => Value.budget.ToDouble(0D); }

        /// <summary>
        /// 转换为数据对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountHcInfo ToModel()
        {
            return new AccountHcInfo
            {
                AccountId = AccountId,
                UserId = UserId,
                UserName = UserName,
                Balance = Balance,
                CompanyName = CompanyName,
                SiteName = SiteName,
                Industry1 = Industry1,
                Industry2 = Industry2,
                Industry3 = Industry3,
                FinanceState = FinanceState,
                AuditState = AuditState,
                Budget = Budget
            };
        }

        #endregion
    }
}
