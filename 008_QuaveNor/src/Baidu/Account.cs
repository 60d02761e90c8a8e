/*
 * Reads and updates a Baidu account's information through AccountService, and maps the platform's
 * account data to the shared AccountInfo model with AdapterAccount. Reads pass their result to
 * DataManager.Methods.AccountInfo_AutoEvent. A successful edit passes the mapped data to
 * AccountInfo_Update.
 */
using System;
using System.ComponentModel.Design;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Web.ModelBinding;
using Prilarix.Common;
using QuaveNor.Baidu.Adapter;
using QuaveNor.Baidu.Api;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public class Account : BasicApiBaidu, IAccountApi, QuaveNor.IAccount
    {
        /// <summary>
        /// One AccountService is created in the constructor and shared by all three methods.
        /// </summary>
        private readonly AccountService service;

        public Account() : base()
        {
            service = new AccountService();
        }

        public Return<AccountInfo> Info(Auth auth)
        {
            // The converted header is kept so the mapper lambda can stamp its Username onto the
            // model as AccountName.
            AuthHeader m_auth = Convert(auth);
            Return<AccountInfo> result = Result(auth,
                (head) => service.getAccountInfo(head), data => {
                    // A missing payload maps to null rather than to an empty model.
                    if (data != null)
                        return new AdapterAccount(data) { AccountName = m_auth.Username }.ToModel();
                    return null;
                });
            // This runs whatever the status, so failed reads reach AccountInfo_AutoEvent too,
            // unlike in the credential overload below.
            DataManager.Methods.AccountInfo_AutoEvent(auth, result);
            return result;
        }


        /// <summary>
        ///  获取用户账户信息
        /// </summary>
        /// <param name="userName">账户</param>
        /// <param name="userPwd"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public Return<AccountInfo> Info(string userName, string userPwd, string token)
        {
            // The header is built straight from the given credentials instead of from an Auth, and
            // the Auth handed to the event is rebuilt afterwards from the returned account id.
            AuthHeader header = new AuthHeader
            {
                Username = userName,
                Token = token,
                Password = userPwd
            };
            var response = service.getAccountInfo(header);
            // ApiResultFilter decides Status, and Data is filled in below only on success.
            var result = ApiResultFilter<AccountService.AccountInfoType, AccountInfo>(response);
            if (result.Status == EStatus.Success)
            {
                // Only the first entry of the response is mapped.
                result.Data = new AdapterAccount(response.FirstData()) { AccountName = userName }.ToModel();
                // This reads AccountId.Value, so on success the mapped model must carry an account
                // id.
                DataManager.Methods.AccountInfo_AutoEvent(QuaveNor.Auth.GetAuth(EPlatform.Baidu, result.Data.AccountId.Value, 0), result);
            }
            return result;
        }

        /// <summary>
        /// 修改账户信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="editinfo"></param>
        /// <returns></returns>
        public Return<AccountInfo> Edit(Auth auth, AccountEdit editinfo)
        {
            AuthHeader authHeader = Convert(auth);
            // The edit model is converted before the call, so the lambda captures a ready request
            // object.
            AccountService.AccountInfoType accountInfo = AdapterAccount.ToPlatData(editinfo);
            var result = Result(auth, (head) => service.updateAccountInfo(head, accountInfo), t => {
                // Unlike Info, the model mapped here gets no AccountName.
                if (t != null)
                    return new AdapterAccount(t).ToModel();
                return null;
            });
            // The data layer is told only when the call succeeded and actually returned data.
            if (result.Status == EStatus.Success && result.Data != null)
            {
                DataManager.Methods.AccountInfo_Update(auth, result.Data);
            }
            return result;

        }
    }
}
