using System;
using System.Globalization;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Adapter
{
    /// <summary>
    /// One real-time account row of ReportService.getRealTimeData as Baidu.Report.Account reads it
    /// (written from that caller): id and name are the account's, kpis come in the order the call
    /// asks for them (cost, click, impression). Device and Plat are stamped on by the caller.
    /// </summary>
    public class AdapterAccountReport : BasicAdapterBaidu<Api.ReportService.RealTimeResultType>, global::QuaveNor.Interface.ISDKModel<AccountReport>
    {
        public AdapterAccountReport(Api.ReportService.RealTimeResultType value) : base(value)
        {
        }

        public int Device { get; set; }

        public Prilarix.Common.EPlatform Plat { get; set; }

        public AccountReport ToModel()
        {
            var kpis = Value.kpis ?? new string[0];
            DateTime.TryParse(Value.date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date);
            return new AccountReport
            {
                Plat = (int)Plat,
                Device = Device,
                AccountId = Value.id,
                AccountName = Value.name != null && Value.name.Length > 0 ? Value.name[0] : null,
                Date = date,
                Cost = Kpi(kpis, 0),
                Click = (int)Kpi(kpis, 1),
                Display = (int)Kpi(kpis, 2),
            };
        }

        // A missing or unreadable kpi counts as 0.
        private static double Kpi(string[] kpis, int i)
        {
            return i < kpis.Length && double.TryParse(kpis[i], NumberStyles.Any, CultureInfo.InvariantCulture, out var v) ? v : 0;
        }
    }
}
