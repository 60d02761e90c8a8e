/*
 * Fetches Toutiao advertiser-level report rows for an account and stores them through DataManager
 * unless the auth marks the data as local. The static Account resolves an Auth and forwards to the
 * shared instance built by the static constructor. Accounts splits the requested range with
 * SplitDate(b, 30), pages each slice 100 rows at a time through the report service, and merges all
 * slices into one ReturnArray.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Report : BasicApiToutiao
    {
        static Report _instance;
        Api.ReportService _svc;
        /// <summary>
        /// 账户报表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public static ReturnArray<AccountTtReport> Account(long accountId, DownReport down)
        {
            // The Auth is looked up for the Toutiao platform with 0 as the third argument; the
            // instance overload then decides whether rows are stored.
            return _instance.Account(Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId, 0), down);
        }
        /// <summary>
        /// 账户报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        public ReturnArray<AccountTtReport> Account(Auth auth, DownReport down)
        {
            var v = Accounts(auth, down);
            // Storing is skipped for local data and for null or empty results.
            if (auth.DataType != EDataType.Local
              && (v.Datas != null && v.Datas.Length > 0))
            {
                DataManager.Methods.AccountReport_AddArray(auth, v.Datas);
            }
            return v;
        }
        ReturnArray<AccountTtReport> Accounts(Auth a, DownReport b)
        {
            // If the auth is not an AuthToutiao, c is null and every row's AccountName stays null.
            var c = a.GetAuth() as AuthToutiao;
            // Starts as Success; each slice's paged result is merged in with
            // EReturnAddMode.Default.
            var r = new ReturnArray<AccountTtReport>() { Status = EStatus.Success };
            foreach (var date in QuaveNor.Report.SplitDate(b, 30))
            {
                // A null response or list maps to null, not an empty array.
                r.Add(OperManager.GetByPage(
                     (page, pageSize) => Results<Api.ReportService.ReportAdvertiserGetRsp, AccountTtReport>(
                         a
                         , authHeader => _svc.advertiser_get(authHeader, new Api.ReportService.ReportAdvertiserGetReq
                         {
                              group_by  =new System.Collections.Generic.List<string>(){ j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(314788), j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(314850) }
                             ,advertiser_id =a.AccountId, end_date= date.EndDate, start_date= date.StartDate, page =page, page_size= pageSize
                         })
                         , data => data?.list?.Select(item => new AdapterAccountReport(item) { AccountName = c?.Username }.ToModel())?.ToArray()
                         )
                     , 100), EReturnAddMode.Default);
            }
            return r;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Report()
        {
            _svc = new Api.ReportService();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Report() { _instance = new Report(); }
    }
}
