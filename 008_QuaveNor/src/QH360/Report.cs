/*
 * Fetches QH360 daily account reports through the report service and converts each day into the
 * shared account-report model. Results are stored when the auth asks for a data type. The service
 * proxy is created once in the constructor and reused by each call. Account hands Results one
 * delegate that sends the request and one that turns the response into models.
 */
using System;
using System.Linq;
using Prilarix.Common;
using QuaveNor.QH360.Api;

namespace QuaveNor.QH360
{
    using ReportService = QuaveNor.QH360.Api.ReportService;
    /// <summary>
    /// 360推广-报表
    /// http://open.qihu.com/docs/show/1154
    /// </summary>
    public class Report : BasicApiQH360, Interface.IReport
    {
        private ReportService service;
        /// <summary>
        /// 账户报表
        /// </summary>
        public ReturnArray<Model.AccountReport> Account(Auth auth, DownReport down)
        {
            // The as-cast yields null for a non-QH360 auth, and the ?. below then leaves
            // AccountName null instead of throwing.
            AuthQH360 iauth = auth.GetAuth() as AuthQH360;

            //不能查询今天，昨天变今天
            if (down.EndDate.Date == DateTime.Now.Date)
                down.EndDate = down.EndDate.AddDays(-1);

            var rt = Results(auth, (head) =>
             {
                 // Dates are sent as yyyyMMdd. Device 1 maps to "all" and 2 to "pc", while any
                 // other value, including 0, maps to "mobile".
                 return service.accountDaily(head, new ReportService.reportAccountDailyRequest()
                 {
                     startDate = down.StartDate.ToString("yyyyMMdd"),
                     endDate = down.EndDate.ToString("yyyyMMdd"),
                     type = down.Device == 1 ? "all" : down.Device == 2 ? "pc" : "mobile"
                 });
             }, (data) =>
             {
                 // A missing response or daily list yields an empty array so the caller never sees
                 // null rows.
                 if (data == null || data.dailyList == null)
                     return new Model.AccountReport[0];
                 return data.dailyList.Select(a => ToAccountReport(a, auth.AccountId, down.Device, iauth?.Username)).ToArray();
             });

            // Rows are saved only when a non-default DataType is set and at least one row came
            // back.
            if (auth.DataType != default(EDataType) && rt.Datas != null && rt.Datas.Length > 0)
                DataManager.Methods.AccountReport_AddArray(auth, rt.Datas);

            return rt;
        }

        /// <summary>
        /// Every row gets the requested device code rather than a per-row one. Clicks, totalCost
        /// and views fill Click, Cost and Display.
        /// </summary>
        private static Model.AccountReport ToAccountReport(ReportService.reportAccountDailyInfo info, long accountId, int device, string accountName)
        {
            return new Model.AccountReport()
            {
                AccountId = accountId,
                AccountName = accountName,
                Device = device,
                Plat = (int)EPlatform.QH360,
                Date = info.date,
                Click = info.clicks,
                Cost = info.totalCost,
                Display = info.views
            };
        }

        public Report()
        {
            service = new ReportService();
        }
    }
}
