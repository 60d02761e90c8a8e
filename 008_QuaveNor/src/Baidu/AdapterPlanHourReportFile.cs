/*
 * Reads one row of a plan-level hourly report file, given as a string array, using an index object
 * that says which column holds each field, and turns that row into a PlanHourReport. Each report
 * property parses its column through base-class converters on every call. Device and AccountId do
 * not come from the row, so the caller has to set them.
 */
namespace QuaveNor.Baidu
{

    /// <summary>
    /// 计划小时报表适配器
    /// </summary>
    public class AdapterPlanHourReportFile
        : BasicAdapterFileBaidu<QuaveNor.Model.HourReportIndex>
        , global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.PlanHourReport>
    {
        public AdapterPlanHourReportFile(string[] values, Model.HourReportIndex index) : base(values, index) { }

        /// <summary>
        /// 终端
        /// </summary>
        public int Device { get; set; }
        /// <summary>
        /// 账户编号
        /// </summary>
        public long AccountId { get; set; }
        //计划Id
        public long PlanId
        {
            // Parsed from the row at call time and not cached, so repeated reads parse the column
            // again.
            get { return ToLong(Index.PlanIdIdx); }
        }
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PlanName
        {
            get { return ToValueOriginal(Index.PlanNameIdx); }
        }
        /// <summary>
        /// 小时
        /// </summary>
        public int Hour
        {
            get { return ToInt(Index.Hour); }
        }
        /// <summary>
        /// 报表日期
        /// </summary>
        public System.DateTime Date
        {
            get { return ToDateTime(Index.DateIdx); }
        }
        /// <summary>
        /// 有效展示次数
        /// </summary>
        public int Display
        {
            get { return ToInt(Index.DisplayIdx); }
        }
        /// <summary>
        /// 有效点击次数
        /// </summary>
        public int Click
        {
            get { return ToInt(Index.ClickIdx); }
        }
        /// <summary>
        /// 总共花费预算的钱
        /// </summary>
        public double Cost
        {
            get { return ToDouble(Index.CostIdx); }
        }

        /// <summary>
        /// Every column is parsed once here. Device and AccountId are copied as they stand, so they
        /// are 0 unless they were set before this call.
        /// </summary>
        public QuaveNor.Model.PlanHourReport ToModel()
        {
            return new QuaveNor.Model.PlanHourReport()
            {
                Device = Device,
                AccountId = AccountId,
                PlanId = PlanId,
                PlanName = PlanName,
                Date = Date,
                Hour = Hour,
                Display = Display,
                Click = Click,
                Cost = Cost
            };
        }
    }

}
