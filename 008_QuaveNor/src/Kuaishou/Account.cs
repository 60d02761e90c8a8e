using System.Linq;
using System.Runtime.CompilerServices;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.API;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou {
    /// <summary>
    /// 账户方法
    /// </summary>
    public class Account : BasicApiKuaishou  {
        static Account me=new Account();
        readonly AccountService accountService = new AccountService();
        /// <summary>
        /// 查询账户预算、余额
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static Return<AccountKsInfo> Info(long accountId) {
            return me.Info(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0));
        }

        /// <summary>
        /// 修改账户预算，日期
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Return<AccountKsInfo> Edit(long accountId, AccountKsEdit data) {
            return me.Edit(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), data);
        }

        /// <summary>
        /// 查询账户的行为权限白名单
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<Model.WhiteListInfo> ListWhiteList(long accountId) {
            return me.ListWhiteList(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0));
        }

        internal Return<AccountKsInfo> Info(Auth a) {
            Return<AccountKsInfo> resData = Result<AccountService.getInfoResponse, AccountKsInfo>(a, head => accountService.info(head, head.accountId) , data => {
                if (data == null)
                    return null;
                // AccountId comes from the auth because the info response does not set it here.
                // Budget, Balance and WeeklyBudget are left at their defaults and filled in by the
                // caller.
                AdapterAccount adapter = new AdapterAccount(data) {
                    AccountId = a.AccountId
                };
                return adapter.ToModel();
            });
            if (resData.Status == EResultStatus.Ok && resData.Data != null) {
                // Budget and fund are fetched only after Info succeeded with data, because both
                // write into resData.Data. If either call fails or returns null, the info result
                // stays as it was and its status is not changed.
                Result<QuaveNor.Kuaishou.API.AccountService.getBudgetResponse>(a, (AuthHeader head) => accountService.getBudget(head, head.accountId) ,(QuaveNor.Kuaishou.API.AccountService.getBudgetResponse data) =>{
                    if (data != null) {
                        // Amounts from the budget call are divided by 1000 into the model's unit,
                        // e.g. a day_budget of 500000 becomes 500. Edit multiplies by 1000 the
                        // other way.
                        resData.Data.Budget = data.day_budget / 1000d;
                        // A null schedule stays null rather than becoming an empty array.
                        resData.Data.DayBudgetSchedule = data.day_budget_schedule?.Select(x => x / 1000d).ToArray();
                    }
                });
                Result<QuaveNor.Kuaishou.API.AccountService.getFundResponse>(a, (AuthHeader head) => accountService.getFund(head, head.accountId) , (QuaveNor.Kuaishou.API.AccountService.getFundResponse data) => {
                    if (data != null) {
                        resData.Data.Balance = data.balance;
                    }
                });
            }
            // The event is raised for every result, including failed ones.
            DataManager.Methods.AccountInfo_AutoEvent(a, resData);
            return resData;
        }

        internal Return<AccountKsInfo> Edit(Auth a, AccountKsEdit b) {
            Return<AccountKsInfo> result = Result<object, AccountKsInfo>(a, head => accountService.updateBudget(head, new AccountService.updateBudgetRequest {
                advertiser_id = b.AccountId,
                day_budget = (long)(b.Budget * 1000),
                day_budget_schedule = b.WeeklyBudget?.Select(x => (long)(x * 1000)).ToArray()
            }) , data => {
                // The returned info is built from the request, not from the response, so it holds
                // only what was sent.
                return b.ToInfo();
            }) ;
            // The local store is updated only when the platform accepted the change.
            if (result.Status == EResultStatus.Ok) {
                DataManager.Methods.AccountInfo_Update(a, result.Data);
            }
            return result;
        }

        internal Return<Model.WhiteListInfo> ListWhiteList(Auth a) {
            // The whitelist is requested with a.AccountId, while Info and the budget calls use
            // head.accountId.
            Return<Model.WhiteListInfo> result = Result<AccountService.whitelistResponse, Model.WhiteListInfo>(a, (head) => accountService.whiteList(head, a.AccountId), (data) => {
                if (data == null)
                    return null;
                return new Model.WhiteListInfo {
                    AccountId = a.AccountId,
                    AllianceAccount = data.alliance_account,
                    CreativeCategorySwitch = data.creative_category_switch,
                    ActionbarClickUrlSwitch = data.actionbar_click_url_switch,
                    AdPhotoPlayedT3sUrlSwitch = data.ad_photo_played_t3s_url_switch
                };
            });
            // Results are stored only when DataType is nonzero and data came back.
            if (a.DataType != 0 && result.Data!=null) {
                DataManager.Methods.WhiteListInfo_AddArray(a, new Model.WhiteListInfo[] { result.Data });
            }
            return result;
        }
    }
}
