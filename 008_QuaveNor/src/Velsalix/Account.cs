/*
 * Wraps the account web service calls that read account info, edit it and list child accounts, and
 * turns each response into model objects through AdapterAccount. Info(auth) and Edit go through
 * the inherited Result helper, which hands a header to the first lambda for the service call and
 * maps the response with the second lambda. The token-only Info and the child-account lookup build
 * an AuthHeader themselves and run the raw result through the array or single filters. The
 * Auth-based methods then pass their result to Methods so stored account data follows the service.
 * One AccountService, created in the constructor, serves every call.
 */
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;
using System;

namespace QuaveNor.Velsalix
{
    public class Account : BasicApiVelsalix, AccountMethod, IAccount
    {
        readonly AccountService Service;

        public Account()
        {
            Service = new AccountService();
        }

        public Return<AccountInfo> Info(Auth auth)
        {
            Convert(auth);
            Return<AccountInfo> data = Result<AccountService.accountInfo, AccountInfo>(auth
                , (header) =>
                {
                    return Service.getAccountInfo(header);
                }, //不需要自定义参数
                (response) =>
                {
                    AdapterAccount adapter = new AdapterAccount(response.accountInfoType);
                    return adapter.ToModel();
                });
            //插入值到本地内存
            Methods.AccountInfo_AutoEvent(auth, data);
            return data;
        }


        /// <summary>
        /// Checks the connection with a token alone, before any stored Auth exists (the IAccount form
        /// that QuaveNor.Account.Info(plat, userName, userPwd, token) calls). The service signs in with
        /// the client channel's credentials and the token, so userName and userPwd are not sent.
        /// </summary>
        public Return<AccountInfo> Info(string userName, string userPwd, string token)
        {
            var response = Service.getAccountInfo(new AuthHeader() { Token = token });
            var ret = ApiResultFilter<AccountService.accountInfo, AccountInfo>(response);
            // Data is filled only when the filter reports status 0 and a body exists; otherwise
            // the caller gets the filter's status with Data unset.
            if (ret.Status == 0 && response.body != null)
            {
                ret.Data = new AdapterAccount(response.body.accountInfoType).ToModel();
            }
            return ret;
        }

        public Return<AccountInfo> Edit(Auth auth, AccountEdit editinfo)
        {
            Return<AccountInfo> data = Result<AccountService.accountInfo, AccountInfo>(auth
                , (head) =>
                {
                    return Service.updateAccount(head, AdapterAccount.edit(editinfo));
                },
                (response) =>
                {
                    // A null response maps to default, so Data stays null and the store update
                    // below is skipped.
                    if (response == null)
                    {
                        return default;
                    }
                    AdapterAccount adapter = new AdapterAccount(response.accountInfoType);
                    return adapter.ToModel();
                });
            // Only a successful edit that returned data is written back; a failed edit leaves the
            // stored account info unchanged.
            if (data.Status == 0 && data.Data != null)
            {
                Methods.AccountInfo_Update(auth, data.Data);
            }
            return data;
        }

        internal ReturnArray<CustomerItem> GetChildrenAccountbyAccountId(string token)
        {
            AuthHeader header = new AuthHeader()
            {
                ClientTarget = "{VSB002}{OS-Windows 8}{b}{0}{13.6.8}{167436}",
                Token = token,
            };
            Result<AccountService.ChildrenAccountInfo> data = Service.getChildrenAccountbyAccountId(header);
            ReturnArray<CustomerItem> return_m = ApiResultArrayFilter<AccountService.ChildrenAccountInfo, CustomerItem>(data);
            if (return_m.Status == 0)
            {
                // Status 0 is taken to mean the body and its childrenAccounts are present; the
                // token is passed along to getCustomerList with them.
                return_m.Datas = AdapterAccount.getCustomerList(data.body.childrenAccounts, token);
            }
            return return_m;
        }



    }
}
