using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// Region values the Baidu CSV import writes for an empty region cell (CsvImportHelperBaidu),
    /// in the form of its other results: a JSON list of Baidu region codes.
    /// </summary>
    public static class RegionCode
    {
        /// <summary>
        /// 山西 as a one-item list of Baidu region codes.
        /// </summary>
        public static string CN_SHAN_XI
        {
            get
            {
                return new List<long> { RegionManager.ToCode(Prilarix.Common.EPlatform.Baidu, ERegionLevel.province, "山西") }.SerializeObject("");
            }
        }
    }

    /// <summary>
    /// Schedule values of the Baidu CSV import (CsvImportHelperBaidu.TryParsePlanSchedule).
    /// </summary>
    public static class JSONHelper
    {
        /// <summary>
        /// Marks a schedule cell that was not parsed (empty, default or "keep as account"), so
        /// that it is told apart from "" (all day).
        /// </summary>
        public const string DefaultJawPlanScheduleNotParse = "NotParse";
    }
}
