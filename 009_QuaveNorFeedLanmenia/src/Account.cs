/*
 * Fetches, edits and lists account data through the BelnoDex account calls, maps it to
 * Model.AccountInfo, and raises static events so subscribers can act on the results. Each static
 * entry point builds an Auth for the HCYM_BAOCUN platform from the account id and calls the
 * matching instance method on one shared instance. When that call returns data, the entry point
 * passes it to the matching static event method. Each instance method hands a Post call and a
 * mapping lambda to the inherited Result or ResultArray helper. Each event method returns 0 for
 * null or empty input or when nothing is subscribed, and otherwise returns the handler's count.
 */
using Prilarix.Common;
using QuaveNor.Feed;
using QuaveNor.BelnoDex;
using static QuaveNor.BelnoDex.Account;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 帳戶
    /// </summary>
    public class Account : BasicApi
    {
        /// <summary>
        /// The one instance that every static entry point uses for its instance calls.
        /// </summary>
        private static Account _instance = new Account();

        #region 方法
        /// <summary>
        /// 取得帳戶資訊
        /// </summary>
        /// <param name="accountId">帳戶編號(CCID)</param>
        /// <returns>帳戶資訊</returns>
        public static Return<Model.AccountInfo> Info(long accountId)
        {
            Auth auth = Auth.GetAuth(EPlatform.HCYM_BAOCUN, accountId);
            var ret = _instance.Info(auth);
            if (ret.Data != null)
            {
                // The second argument is an array, so this calls the static event overload and not
                // the instance Info(Auth); the single result is wrapped so InfoEvent handlers
                // always get an array.
                Info(auth, new Model.AccountInfo[] { ret.Data });
            }
            return ret;
        }

        /// <summary>
        /// 取得帳戶資訊
        /// </summary>
        /// <param name="auth">認證</param>
        /// <returns>帳戶資訊</returns>
        public Return<Model.AccountInfo> Info(Auth auth)
        {
            // The first lambda makes the remote call and the second maps the reply. Unlike Edit
            // and GetCcidUser, this mapping does not check data for null before reading
            // accountInfoType.
            var ret = Result<BelnoDex.Account.GetAccount.Data, Model.AccountInfo>(auth, () => BelnoDex.Account.GetAccount.Post(auth), data =>
            {
                return Mapper.AccountInfo(data.accountInfoType);
            });
            return ret;
        }

        /// <summary>
        /// 編輯帳戶資訊
        /// </summary>
        /// <param name="editinfo">編輯內容<see cref="Model.AccountEdit"/></param>
        /// <returns>編輯完成的帳戶資訊</returns>
        public static Return<Model.AccountInfo> Edit(long accountId, Model.AccountEdit data)
        {
            Auth auth = Auth.GetAuth(EPlatform.HCYM_BAOCUN, accountId);
            var ret = _instance.Edit(auth, data);
            if (ret.Data != null)
                Edit(auth, new Model.AccountInfo[] { ret.Data });
            return ret;
        }

        /// <summary>
        /// 編輯帳戶資訊
        /// </summary>
        /// <param name="editinfo">編輯內容<see cref="Model.AccountEdit"/></param>
        /// <returns>編輯完成的帳戶資訊</returns>
        public Return<Model.AccountInfo> Edit(Auth auth, Model.AccountEdit editinfo)
        {
            // editinfo is read inside the deferred call, so it must be non-null by the time Result
            // runs that call.
            var ret = Result<BelnoDex.Account.UpdateBudget.Data, Model.AccountInfo>(auth, () => BelnoDex.Account.UpdateBudget.Post(auth, editinfo.Budget, editinfo.Force),
                data => data == null || data.accountInfoType == null ? null :
                    Mapper.AccountInfo(data.accountInfoType));
            return ret;
        }

        /// <summary>
        /// 取得CCID下所有帳號資料
        /// </summary>
        /// <param name="accountId">帳戶編號(CCID)</param>
        /// <returns>CCID下所有帳號資料</returns>
        public static ReturnArray<Model.AccountInfo> GetCcidUser(long accountId)
        {
            Auth auth = Auth.GetAuth(EPlatform.HCYM_BAOCUN, accountId);
            var ret = _instance.GetCcidUser(auth);
            // An empty array still passes this check, but the event method returns 0 for it
            // without raising GetCcidUserEvent.
            if (ret.Datas != null)
                GetCcidUser(auth, ret.Datas);
            return ret;
        }
        #region GetCcidUser

        /// <summary>查詢CCID下所有帳號資料</summary>
        /// <returns>CCID下所有帳號資料</returns>
        public ReturnArray<Model.AccountInfo> GetCcidUser(Auth auth)
        {
            // The whole simpleUserTypes array is mapped in one call, and a null reply or a null
            // array gives null Datas.
            var ret = ResultArray<BelnoDex.Account.GetCcidUser.Data, Model.AccountInfo>(auth, () => BelnoDex.Account.GetCcidUser.Post(auth),
                data => data == null || data.simpleUserTypes == null ? null :
                    Mapper.AccountInfo(data.simpleUserTypes));
            return ret;
        }
        #endregion

        #endregion 方法

        #region 事件
        /// <summary>
        /// 查詢帳戶事件(表單有觸及比數，與平台要的不同)
        /// </summary>
        public static event DataRoutedEventHandler<Model.AccountInfo> InfoEvent;


        /// <summary>
        /// 編輯預算事件
        /// </summary>
        public static event DataRoutedEventHandler<Model.AccountInfo> EditEvent;


        /// <summary>
        /// 查詢CCID下所有帳號資料
        /// </summary>
        public static event DataRoutedEventHandler<Model.AccountInfo> GetCcidUserEvent;



        /// <summary>
        /// 查詢帳戶事件(表單有觸及比數，與平台要的不同)
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns>成功筆數</returns>
        public static int Info(Auth auth, params Model.AccountInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // With no subscriber the event is null and this returns 0. With several subscribers,
            // C# returns only the last handler's count.
            return InfoEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 查詢CCID下所有帳號資料事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns>成功筆數</returns>
        public static int GetCcidUser(Auth auth, Model.AccountInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // The same rules as InfoEvent apply: empty input or no subscriber gives 0.
            return GetCcidUserEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 編輯預算事件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas">含Id資料 </param>
        /// <returns>成功筆數</returns>
        public static int Edit(Auth auth, params Model.AccountInfo[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            // The same rules as InfoEvent apply: empty input or no subscriber gives 0.
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion
    }
}
