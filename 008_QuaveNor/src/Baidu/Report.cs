/*
 * Fetches real-time Baidu account performance data and maps it into AccountReport models. Account
 * runs GetRealTimeData through the base Results helper, which supplies the AuthHeader, then tags
 * each item with the requested device and the Baidu platform. The results are saved to the local
 * store only when the auth carries a non-default data type.
 */
using QuaveNor.Model;
using Prilarix.Common;

namespace QuaveNor.Baidu
{
    using Api;
    using Adapter;
    using Utils;

    /// <summary>
    /// 账户报告
    /// </summary>
    public class Report : BasicApiBaidu, ReportInterface.IReport
    {
        /// <summary>
        /// The service client is created in the constructor and used by GetRealTimeData.
        /// </summary>
        private Api.ReportService Service;

        #region 手动添加的代码

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Report() : base()
        {
            Service = new ReportService();
        }

        #endregion

        /// <summary>
        /// 获取实时账户信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<AccountReport> Account(Auth auth, DownReport down)
        {
            // The 2, 2 arguments become reportType and levelOfDetails, and statRange keeps its
            // default of 2; the adapter copies Device from the request and sets Plat before
            // ToModel.
            var r1 = Results<ReportService.RealTimeResultType, AccountReport>(auth,
                head => { return GetRealTimeData(head, down, 2, 2); },
                data => { return new AdapterAccountReport(data) { Device = down.Device, Plat = Prilarix.Common.EPlatform.Baidu }.ToModel(); }
            );

            // Saving needs a non-default DataType on the auth and at least one item, so a default
            // DataType returns data without storing it.
            if (auth.DataType != default(EDataType) && r1.Datas != null && r1.Datas.Length > 0) DataManager.Methods.AccountReport_AddArray(auth, r1.Datas);

            return r1;
        }

        /// <summary>
        /// 获取账户报告
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="reportType"></param>
        /// <param name="levelOfDetails"></param>
        /// <param name="statRange"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Result<ReportService.RealTimeResultType> GetRealTimeData(AuthHeader auth, QuaveNor.DownReport down, int reportType, int levelOfDetails, int statRange = 2)
        {
            // Always asks for cost, click and impression, with both dates formatted as a
            // four-digit year, month and day joined by hyphens, and unitOfTime fixed at 5.
            return Service.getRealTimeData(auth, new ReportService.RealTimeRequestType()
            {
                performanceData = new string[] { "cost", "click", "impression", }
                ,
                device = down.Device
                ,
                startDate = down.StartDate.ToString("yyyy-MM-dd")
                ,
                endDate = down.EndDate.ToString("yyyy-MM-dd")
                ,
                statRange = statRange
                ,
                levelOfDetails = levelOfDetails
                ,
                reportType = reportType
                ,
                unitOfTime = 5
            }
            );
        }
    }
}
