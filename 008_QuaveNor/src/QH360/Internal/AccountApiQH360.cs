/*
 * Fetches and edits 360 account information through AccountService and turns the replies into
 * AccountInfo models and status results. Both Info overloads call getExcludeIp first and ask for
 * getInfo only when it succeeds, attaching the excluded IP list to the converted account. Results
 * then go to DataManager.Methods, through AccountInfo_AutoEvent or AccountInfo_Update, so stored
 * account data follows the calls. ManagerLogin lists the customers under a manager login, and Edit
 * sends budget and excluded-IP changes one after the other.
 */
using System;
using System.Linq;
using QuaveNor.QH360.Api;
using QuaveNor.QH360;
using QuaveNor.QH360.Adapter;
using System.Web.Script.Serialization;
using Prilarix.Common;
using QuaveNor.Model;
using Prilarix.Data;
using static QuaveNor.DataManager;

namespace QuaveNor.QH360.Internal
{
		class AccountApiQH360 : BasicApiQH360, LfrNmFjitQt1KxqrXkY.lyw4vBjoVZnx5IH7YmB	{
			/// <summary>
			/// Created once in the constructor and reused by every call on this object.
			/// </summary>
			AccountService accountService;

            public Return<AccountInfo> Info(Auth a)
            {
                // The excluded-IP reply is kept so its list can be copied onto the account once
                // getInfo succeeds.
                var result = Result(a, head => accountService.getExcludeIp(head), (data) => (data.excludeIpList));//是否有接口权限
                // Only code and status are carried over, so a failed getExcludeIp yields a result
                // with no Data.
                var result1 = new Return<AccountInfo>() { Code = result.Code, Status = result.Status };
                if (result.Status == EStatus.Success)
                {
                    result1 = Result(a, head => accountService.getInfo(head), (data) => new AdapterAcount(data) { ExcludeIp = result.Data?.ToArray() }.ToModel());
                }

                // AccountInfo_AutoEvent receives the result whether or not the calls succeeded.
                QuaveNor.DataManager.Methods.AccountInfo_AutoEvent(a, result1);

                return result1;
            }
            /// <summary>
            /// The header holds only the access token from c, with no account id or api key, and
            /// each raw reply is checked through ApiResultFilter directly instead of through
            /// Result.
            /// </summary>
            public Return<AccountInfo> Info(string a, string b, string c)
            {
                var head = new AuthHeader()
                {
                    accessToken = c,
                };
                var result = accountService.getExcludeIp(head);
                var result1 = ApiResultFilter(result);//是否有接口权限	
                var result2 = new Return<AccountInfo>()
                {
                    Code = result1.Code,
                    Status = result1.Status,
                    Message = result1.Message,
                };
                if (result1.Status != EStatus.Success)
                {
                    return result2;
                }
                if (result1.Status == EStatus.Success)
                {
                    var result3 = accountService.getInfo(head);
                    result2 = ApiResultFilter<AccountService.GetInfoResponse, AccountInfo>(result3);
                    if (result2.Status == EStatus.Success)
                    {
                        // The excluded IPs come from the first reply's body; a null list stays
                        // null rather than becoming an empty array.
                        result2.Data = new AdapterAcount(result3.body)
                        {
                            ExcludeIp = result.body.excludeIpList == null ? null : result.body.excludeIpList.ToArray(),
                        }.ToModel();
                    }
                }
                if (result2.Status == EStatus.Success && result2.Data != null)
                {
                    // The account id comes from the returned data because the header here carried
                    // none; AccountId.Value throws if that id is null.
                    QuaveNor.DataManager.Methods.AccountInfo_Update(Auth.GetAuth(EPlatform.A360, result2.Data.AccountId.Value), result2.Data);
                }

                return result2;
            }

            /// <summary>
            /// Logs in with username a and password b under an empty header; status and code come
            /// from ApiResultArrayFilter and the entries from the reply's customerList.
            /// </summary>
            internal ReturnArray<CustomerItem> ManagerLogin(string a, string b)
            {
                //AUTH
                var result1 = accountService.managerLogin(new AuthHeader() { }, new AccountService.LoginRequest()
                {
                    username = a,
                    passwd = b,
                });
                var result2 = ApiResultArrayFilter<AccountService.ManagerLoginResponse, CustomerItem>(result1);
                result2.Datas = AdapterAcount.ToItems(result1.body.customerList);
                return result2;
            }
            /// <summary>
            /// A null request is skipped, and the budget update runs before the excluded-IP update,
            /// which does not run if the budget call fails. With no changes the status stays
            /// Success without any API call, and the returned Data is built from b by ToInfo, not
            /// read back from the service.
            /// </summary>
            public Return<AccountInfo> Edit(Auth a, AccountEdit b)
            {
                Convert(a);
                AccountService.UpdateExcludeIpRequest uExIp = AdapterAcount.ToUpdateExcludeIpRequest(b);
                AccountService.UpdateBudgetRequest uBudget = AdapterAcount.ToUpdateBudgetRequest(b);//UpdateAccountBudget

                Return result = new Return()
                {
                    Status = EStatus.Success,
                };
                if (uBudget != null)
                {
                    result = Result(a, head => accountService.updateBudget(head, uBudget), null);
                }

                if (result.Status == EStatus.Success && uExIp != null)
                {
                    result = Result(a, head => accountService.updateExcludeIp(head, uExIp));
                }
                var result2 = new Return<AccountInfo>() { Status = result.Status, Code = result.Code, Message = result.Message };
                if (result.Status == EStatus.Success)
                {
                    result2.Data = b.ToInfo();
                }

                if (result2.Status == EStatus.Success && result2.Data != null)
                {
                    QuaveNor.DataManager.Methods.AccountInfo_Update(a, result2.Data);
                }

                return result2;

            }
            public AccountApiQH360()
			{
				accountService = new AccountService();
			}

		}
}
