/*
 * Queries and edits an advertiser account by sending AccountService requests through the inherited
 * Result helper, which takes a request built from a head object and a mapper for the response
 * data. Info chains two calls: a funds query, then an advertiser query only if the first status is
 * 0, merging the funds balance into the advertiser info. Edit sends an update and, on success,
 * returns the submitted edit as the account info.
 */
using QuaveNor.Model;
using QuaveNor.Tencent.Api;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent
{
    public class Account : BasicApiTencent
    {
        private AccountService Service = null;

        public Account() : base()
        {
            Service = new AccountService();
        }

        /// <summary>
        /// 账户余额和账户信息查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Return<AccountTenInfo> Info(Auth auth)
        {
            var result = Result(auth, (head) =>
            {
                return Service.funds_get(head, head.accountId);
            }, (data) =>
            {
                // A missing or empty list yields null data.
                if (data.list == null || data.list.Count <= 0)
                    return null;
                return data.list[0];
            });

            // Carries the funds call's Code and Status, so a failed funds query is returned
            // without Data and the advertiser call is skipped.
            var returndata = new Return<AccountTenInfo>() { Code = result.Code, Status = result.Status };
            if (result.Status == 0)
                returndata = Result(auth, (head) =>
                {
                    return Service.advertiser_get(head, head.accountId);
                }, (data) =>
                {
                    if (data.list == null || data.list.Count <= 0)
                        return null;

                    // Dividing by 100d gives a fractional amount; for example, a balance of 12345
                    // becomes 123.45.
                    AccountTenInfo returnval = new AdapterAccount(data.list[0]) { Balance = result.Data.balance / 100d }.ToModel();
                    return returnval;
                });

            // Called whether or not the queries succeeded.
            DataManager.Methods.AccountInfo_AutoEvent(auth, returndata);
            return returndata;
        }

        /// <summary>
        /// 修改账户 [账户数据]
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Return<AccountTenInfo> Edit(Auth auth, AccountTenEdit editinfo)
        {
            // The budget is sent in cents. The cast truncates toward zero, so 12.349 becomes 1234.
            // The budget is converted to decimal first, so the product lands on whole cents exactly
            // and no cent is dropped.
            Return<AccountTenInfo> result = Result(auth, (head) =>
            {
                return Service.Advertiser_update(head, new AccountService.AccountAdvertiser_update
                {
                    account_id = editinfo.AccountId,
                    daily_budget = (long)((decimal)editinfo.Budget * 100)
                });
            }, (data) =>
            {
                if (data == null)
                    return null;

                // The response content is not used beyond the null check; the info returned comes
                // from the submitted edit.
                return editinfo.ToInfo();
            });

            // Only a successful edit is passed to AccountInfo_Update.
            if (result.Status == EStatus.Success)
                DataManager.Methods.AccountInfo_Update(auth, result.Data);
            return result;
        }

    }
}
