namespace QuaveNor
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum EDevice
    {
        /// <summary>
        /// 全部
        /// </summary>
        All,

        /// <summary>
        /// 电脑端
        /// </summary>
        PC,

        /// <summary>
        /// 手机端
        /// </summary>
        Mobile,

        /// <summary>
        /// 电脑端: the name the HuiChuan conversion reports (021 DataMethods.ConvReports) set; the same value as PC.
        /// </summary>
        电脑 = PC,
        // 047 SEM/Velsalix/Adapter/AdapterPlan (plan status) names all devices so.
        所有设备 = All,
        // 029 ExportHelper reads the Sogou status names for all devices so.
        ALL = All,
        // 030 PlanControl and PlanEdit name the computer and all devices so.
        Pc = PC,
        全部 = All,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        NULL = All,
        None = All,
        web = PC,
        桌面 = PC,
        // 030 CrownCommonKeyControl reads the crown common words' status on the search side (the computer).
        搜索端 = PC,
        // 028 SearchWordReport_Day sets the negative words for all devices so.
        Total = All,
    }
}
