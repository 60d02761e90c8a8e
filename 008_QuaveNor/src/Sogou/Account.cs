/*
 * Reads and updates a Sogou account's details through an account service client. Each method gets
 * an auth header, calls the service, maps the response through AdapterAccount into the common
 * AccountInfo model, and then passes the outcome to DataManager. Info(auth) and Edit go through
 * the inherited Result helper. The credential overload calls the service itself and filters the
 * response with ApiResultFilter.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Sogou
{
    public class Account : QuaveNor.Sogou.BasicApiSogou, QuaveNor.IAccount
    {
        /// <summary>
        /// One service client per Account instance, shared by all three methods.
        /// </summary>
        private readonly Api.AccountService accountService = new Api.AccountService();
        #region 账户 
        /// <summary>
        /// 账户信息获取
        /// </summary>
        /// <param name="auth">账户认证信息</param>
        /// <returns></returns> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuaveNor.Return<QuaveNor.Model.AccountInfo> Info(QuaveNor.Auth auth)
        {
            //搜狗:账户-获取(账户信息)(getAccountInfo)
            //权限要求: 开放平台的通用读权限，管理员写权限(账户所有者写权限，账户操作者无此权限)
            AuthHeader m_auth = Convert(auth);
            // The mapper overwrites the adapter's account name with the user name from the
            // converted header, so the returned name is the one used to authenticate.
            var ret = Result<Api.AccountService.infoResponse, QuaveNor.Model.AccountInfo>(auth, head => accountService.getAccountInfo(head), data =>
            {
                return new AdapterAccount(data.accountInfoType) { AccountName = m_auth.UserName }.ToModel();
            });
            // This runs whatever the status is, so the event receives failed results as well as
            // successful ones.
            DataManager.Methods.AccountInfo_AutoEvent(auth, ret);
            return ret;
        }

        /// <summary>
        /// 检测与搜狗账户连通性
        /// </summary>
        /// <param name="userName">账户名</param>
        /// <param name="userPwd">密码</param>
        /// <param name="token">开发令牌</param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuaveNor.Return<QuaveNor.Model.AccountInfo> Info(string userName, string userPwd, string token)
        {
            //搜狗:账户-获取(账户信息)(getAccountInfo)
            //权限要求: 开放平台的通用读权限，管理员写权限(账户所有者写权限，账户操作者无此权限)
            AuthHeader auth = new AuthHeader(null, userName, userPwd, ETokenType.Token_XL);
            // There is no Auth for raw credentials, so the header is built by hand and the service
            // is called without the Result helper.
            var resopnse = accountService.getAccountInfo(auth);

            var ret = ApiResultFilter<Api.AccountService.infoResponse, QuaveNor.Model.AccountInfo>(resopnse);
            if (ret.Status == EStatus.Success)
            {
                ret.Data = new AdapterAccount(resopnse.data.accountInfoType).ToModel();
                // The caller gave only credentials, so the Auth passed to the event is looked up
                // from the account id the service returned.
                DataManager.Methods.AccountInfo_AutoEvent(QuaveNor.Auth.GetAuth(EPlatform.Sogou, ret.Data.AccountId.Value), ret);
            }
            return ret; 
        }

        /// <summary>
        /// 账户编辑
        /// </summary>
        /// <param name="auth">账户认证信息</param>
        /// <param name="editinfo">编辑的信息</param>
        /// <returns>返回对象及数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuaveNor.Return<QuaveNor.Model.AccountInfo> Edit(QuaveNor.Auth auth, QuaveNor.Model.AccountEdit editinfo)
        {
            //搜狗:账户-更新(账户信息)(updateAccountInfo)
            //权限要求: 开放平台的通用写权限，管理员写权限(账户所有者写权限，账户操作者无此权限)
            var ret = Result(auth, head => accountService.updateAccountInfo(head, new Api.AccountService.updateInfoRequest()
            {
                accountInfoType = AdapterAccount.ToApiType(editinfo)
            }), data =>
            {
                if (data == null) return null;
                var retInfo = new AdapterAccount(data.accountInfoType).ToModel();

                // A requested budget replaces the one mapped from the response, so the caller gets
                // back the budget it sent.
                if (editinfo.Budget != null)
                    retInfo.Budget = editinfo.Budget;
                return retInfo;
            });
            // Stored data is updated only when the call succeeded and the mapper returned a model,
            // which it does not do for a null response.
            if (ret.Status == EStatus.Success && ret.Data != null)
                DataManager.Methods.AccountInfo_Update(auth, ret.Data);
            return ret;
        }
        #endregion
    }
}
