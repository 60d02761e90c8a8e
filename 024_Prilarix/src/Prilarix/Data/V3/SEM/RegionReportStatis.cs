using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// ExecuteSelect of the SEM region statistics tables (XReportConvertCityRegionStatis, XReportConvertProvRegionStatis),
    /// which DBKeyHelper.ReportStatis calls before the region report screens read them: rebuilt as the other statistics
    /// tables are (ReportStatisSelect), from the report table and conversion table their name gives
    /// (XReportCityRegion and XReportConvertCityRegion).
    /// </summary>
    public static class RegionReportStatis
    {
        private static readonly Dictionary<string, string> mUpdateKeys = new Dictionary<string, string>();

        public static SelectState ExecuteSelect(Table statis, int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dbIndex)
        {
            var name = statis.GetType().Name;
            if (!name.EndsWith("Statis")) return SelectState.Cancel;
            var convertName = name.Substring(0, name.Length - "Statis".Length);
            var report = Sem.DataBase[convertName.Replace("ReportConvert", "Report")];
            var convert = Sem.DataBase[convertName];
            lock (mUpdateKeys)
            {
                mUpdateKeys.TryGetValue(name + "|" + dbIndex, out var key);
                var state = ReportStatisSelect.Execute(statis, report, convert, device, dtStartDate, dtEndDate, dbIndex, ref key);
                mUpdateKeys[name + "|" + dbIndex] = key;
                return state;
            }
        }
    }
}
