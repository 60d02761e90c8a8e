/*
 * Fetches Tencent advertiser-level daily reports for one account over a date range, maps each
 * returned row to an AccountTenReport and saves the rows when the auth is for production data. The
 * static Account resolves the account's Tencent auth and passes it to one shared instance. The
 * instance method pages through the report service via GetByPage, which hands each response and
 * the Tencent username to a mapping callback.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent;
using ReportService = QuaveNor.Tencent.Api.ReportService;

public class Report : BasicApiTencent
{
    /// <summary>
    /// Shared instance behind the static entry point, so every static call reuses one
    /// ReportService.
    /// </summary>
    private static Report _ins = new Report();
    private readonly ReportService myReportService = new ReportService();

    public static ReturnArray<AccountTenReport> Account(long accountId, DownReport down)
    {
        return _ins.Account(Auth.GetAuth(EPlatform.Tencent, accountId), down);
    }

    public ReturnArray<AccountTenReport> Account(Auth auth, DownReport down)
    {
        auth.GetAuth();
        var soo = GetByPage<AccountTenReport>(auth, down, ReportService.EReportLevel.REPORT_LEVEL_ADVERTISER,
            (data, name) =>
            {
                // A null response or an empty list maps to an empty array, never null.
                if (data is not { list.Count: > 0 }) return [];
                List<AccountTenReport> reports = [];
                foreach (var it in data.list)
                    reports.Add(new AccountTenReport
                    {
                        BasicInfo = Download.ToBasicReport(it),
                        AccountId = it.account_id,
                        Plat = 4,
                        AccountName = name
                    });

                return reports.ToArray();
            });
        // Rows are stored only for production auth with at least one row.
        if (auth.DataType == EDataType.Production && soo.Datas != null && soo.Datas.Length != 0)
            Methods.AccountReport_AddArray(auth, soo.Datas);

        return soo;
    }

    private ReturnArray<T> GetByPage<T>(Auth auth, DownReport down, ReportService.EReportLevel level,
        Func<ReportService.Daily_ReportsType_getRsp, string, T[]> toModel) where T : class, new()
    {
        // The as cast leaves iauth null for a non-Tencent auth, so the account name passed on is
        // then null.
        var iauth = auth.GetAuth() as AuthTencent;
        // Pages are requested 1000 rows at a time.
        return OperManager.GetByPage<T>(delegate(int page, int pageSize)
        {
            return Results(auth, head => myReportService.daily_reports_get(head, level, auth.AccountId,
                    new DateRangeType
                    {
                        start_date = down.StartDate.ToString(Resource1.RestApi_SDKResource_sTimeFormate),
                        end_date = down.EndDate.ToString(Resource1.RestApi_SDKResource_sTimeFormate)
                    }, page, pageSize, null, null, null),
                data => toModel?.Invoke(data, iauth?.Username));
        }, 1000);
    }
}
