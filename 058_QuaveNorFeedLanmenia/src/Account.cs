using Prilarix.Common;
using QuaveNor.Api.Feed;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.SEM.Model;
using QuaveNor.Feed.Lanmenia.Extensions;
using AliAccount = QuaveNor.Ali.Feed.Account;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public class Account : BasicApi
    {
        /// <summary>
        /// A single shared instance serves all the static entry points.
        /// </summary>
        static Account instance = new Account();
        /// <summary>
        /// 获取账户信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        static public Return<AccountInfo> Info(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);
            var res = instance.GetAccount(auth);
            // Subscribers are notified with any returned account, before the result is returned
            // to the caller.
            if (res.Data != null)
            {
                Info(auth, res.Data);
            }
            return res;
        }
        /// <summary>
        /// 编辑账户
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        static public Return<AccountInfo> Edit(long accountId, AccountEdit data) 
        {
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);
            var res = instance.UpdateBudget(auth, data);
            // Only a returned account raises EditEvent, so a failed or empty update notifies
            // nobody.
            if (res.Data != null)
            {
                Edit(auth, res.Data);
            }
            return res;
        }

        #region API

        /// <summary>
        /// 获取账户信息
        /// </summary>
        /// <returns></returns>
        internal Return<AccountInfo> GetAccount(Auth auth)
        {
            return Result(auth
                , () => AliAccount.GetAccountInfo.Post(auth)
                , d => d.accountInfoType.Clone());
        }

        /// <summary>
        /// 设置账户预算
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        internal Return<AccountInfo> UpdateBudget(Auth auth, AccountEdit o)
        {
            return Result(auth
                , () => AliAccount.UpdateBudget.Post(auth, o.Budget, o.Force)
                , d => d?.accountInfoType?.Clone());
        }
        #endregion

        #region 事件
        /// <summary>
        /// 获取账户信息事件
        /// </summary>
        public static event DataRoutedEventHandler<AccountInfo> InfoEvent;
        /// <summary>
        /// 编辑账户信息事件
        /// </summary>
        public static event DataRoutedEventHandler<AccountInfo> EditEvent;

        /// <summary>
        /// 获取账户信息事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Info(Auth auth, params AccountInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            // With no subscribers this returns 0; otherwise it returns the handler's result.
            return InfoEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 编辑账户信息事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static int Edit(Auth auth, params AccountInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
    }
}
