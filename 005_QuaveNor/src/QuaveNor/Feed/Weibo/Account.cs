/*
 * Fetches a Weibo advertising account through the SDK and hands account records to whoever
 * subscribes to the static events. Info(long) looks up the stored Auth for the account and fetches
 * through the shared instance. When data comes back, it raises InfoEvent through Info(Auth, ...),
 * and it returns the fetch result either way. Edit only raises EditEvent with the records it is
 * given.
 */
using System;
using Prilarix.Common;
using QuaveNor.Feed.Weibo.Model;


namespace QuaveNor.Feed.Weibo
{
    /// <summary>
    /// 账户Api [账户信息]
    /// </summary>
    public class Account : BasicApi
    {

        /// <summary>
        /// 账户数据拉取完成之后触发
        /// </summary>
        public static event DataRoutedEventHandler<AccountInfo> InfoEvent;


        /// <summary>
        /// 账户数据发生编辑动作之后触发
        /// </summary>
        public static event DataRoutedEventHandler<AccountInfo> EditEvent;

        /// <summary>
        /// A single shared instance lets the static methods reach the instance-level BasicApi
        /// helpers through FetchAccount.
        /// </summary>
        static Account instance = new Account();

        #region 公共方法

        /// <summary>
        /// 拉取账户数据
        /// </summary>
        public static Return<AccountInfo> Info(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Weibo, accountId);
            // A failed or empty fetch still returns its status to the caller; only a non-null Data
            // triggers the event.
            var result = instance.FetchAccount(auth);
            if (result.Data != null)
            {
                // The single record goes out as a one-element array, and the count the handler
                // returns is discarded here.
                Account.Info(auth, result.Data);
            }
            return result;
        }

        #endregion

        #region 账户拉取
        internal Return<AccountInfo> FetchAccount(Auth o)
        {
            // The block-bodied converter returns a value, so this binds to the Result overload
            // that takes a converter, which retries once after an auth reset.
            return Result(o, () =>
            {
                return Prilarix.SDKV3.WeiBo.Account.Get(o);
            }, data =>
            {
                // A null payload maps to null rather than to an empty AccountInfo.
                if (data == null)
                    return null;
                return new AccountInfo
                {
                    Id = data.id,
                    CustomerId = data.customer_id,
                    Name = data.name,
                    DisableReason = data.disable_reason,
                    MigratedAt = data.migrated_at,
                    ReverseSpendCap = data.reverse_spend_cap,
                    EnrichType = data.enrich_type,
                    SpendCap = data.spend_cap,
                    ConfiguredStatus = data.configured_status,
                    CreatedAt = data.created_at,
                    UpdatedAt = data.updated_at,
                    Version = data.version,
                    EffectiveStatus = data.effective_status,
                    Block = data.block
                };
            });
        }


        #endregion

        #region 账户信息编辑

        /// <summary>
        /// 广告账户信息编辑数据
        /// </summary>
        public static int Info(Auth auth, params AccountInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            // With several subscribers, Invoke yields the last handler's return value; with none,
            // the result is 0, as it is for a null or empty array.
            return InfoEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 广告账户编辑数据
        /// </summary>
        public static int Edit(Auth auth, params AccountInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            // The same rules as Info apply: 0 for no data or no subscribers, otherwise the last
            // handler's return value.
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        #endregion

    }
}
