namespace QuaveNor
{
    /// <summary>
    /// The cell markers of the Sogou report and account files, written from their one caller (008
    /// Sogou BasicAdapterFileSogou). Value_None and Value_Split_Arr are the markers the Velsalix file
    /// adapter reads ("-" for no value, ";" between values); the others are chosen from their names
    /// (quan 全 = all regions, wu 无 = none, 全部 = all, 全时段 = full-time schedule); no part shows the
    /// platform's own text for them.
    /// </summary>
    public static class DictionaryName
    {
        public const string Value_None = "-";
        public const string Value_Split_Arr = ";";
        public const string Value_Split_Empty = "";
        public const string Value_Split_Point = ".";
        public const string Value_No_Check = " ";
        public const string Value_Quan = "全";
        public const string Value_Wu = "无";
        public const string Value_ALL = "全部";
        public const string Value_FullSpeed = "全时段";
        /// <summary>The default schedule (JSON of PlanSchedule[]): none, i.e. all the time.</summary>
        public const string DownRegionDefault = "[]";
    }
}
