namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// Written from its callers (013 GroupItem): the separators, empty forms and cell labels of the
    /// group grid. No file shows the values; the labels are those the group export (GroupControl)
    /// writes for the same columns.
    /// </summary>
    public static class AppConst
    {
        public const string STRING_EMPTY = "";
        public const string STRING_COMMA = ",";
        public const string STRING_ZERO = "0";
        // The empty JSON list the stored targeting columns hold.
        public const string STR_EMPTY_ARR = "[]";

        // A choice: the unlimited text, as the export shows an empty OS list.
        public const string FOR_STR = "不限";
        // A choice: a set targeting shows as the export's set text.
        public const string POST_FIX_UNLIMIT_ = "收到";
        // A choice: the on/off labels of the export.
        public const string CONST_KAI_QI = "开启";
        public const string CONST_GUAN_BI = "关闭";
        // A choice: no auto-optimisation strategy.
        public const string CONST_WEI_KAI_QI = "未开启";
        // A choice: the region 9999999, as the export names it.
        public const string CONST_ALL_REGION = "根据网民所在地确定";
        // A choice: the age range is shown as "min-max岁".
        public const string CONST_NAO_HAO_XING_ZHI = "-";
        public const string CONST_NAO_HAO_XING_ZHI_LVE = "岁";
        // A choice: OCPC level 1 and the other level.
        public const string CONST_DAI_HAO = "一阶";
        public const string CONST_JIA_HAO = "二阶";
        // A choice: the pay mode labels of bid types 1, 2 and 5 (the caller's comment names 优享推广).
        public const string CONST_CHANG_XIAN = "展现计费";
        public const string CONST_DIAN_JI = "点击计费";
        public const string CONST_YOU_XIANG_TUI_GUANG = "优享推广";
        // A choice: the OCPC pay modes 1 and 2.
        public const string CONST_OCPC_CV = "oCPC点击计费";
        public const string CONST_OCPC_TRAN = "oCPC展现计费";
        // A choice: the prefix of the unknown apps the caller filters (its comment: 未知信息过滤).
        public const string DB_WU_ZHI_APP_PREFIX = "未知";
    }
}
