namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// Keys of BIndustryUrl.DisplayColumn, one per display column. The URL grid looks a column up
    /// by its configured column name in lower case (and the tag column by "tag"), so each key is
    /// the lower-case name of the column it maps to.
    /// </summary>
    public static class DisplayName
    {
        public const string 重复词 = "repeattag";
        public const string 验证 = "localstatus";
        public const string 标记 = "tag";
        public const string 账户ID = "accountid";
        public const string 账户名称 = "accountname";
        public const string 计划ID = "planid";
        public const string 计划名称 = "planname";
        public const string 单元ID = "groupid";
        public const string 单元名称 = "groupname";
        public const string 暂停 = "pause";
        public const string 物料状态 = "status";
        public const string URLID = "urlinfoid";
        public const string URL价格 = "urlprice";
        public const string 网址 = "url";
        public const string 行业浏览页 = "industrytargeturl";
        public const string 移动页 = "mobiletargeturl";
        public const string 展现 = "display";
        public const string 点击 = "click";
        public const string 花费 = "cost";
        public const string 点击率 = "ctr";
        public const string 平均点击价格 = "cpc";
        public const string 转化KeyCount = "conv";
        public const string 转化消耗 = "convcost";
        public const string 电话号码 = "dialogue";
        public const string 电话号码消耗 = "dialoguecost";
        public const string 询盘KeyCount = "guest";
        public const string 询盘消耗 = "guestcost";
        public const string 弹窗KeyCount = "fleave";
        public const string 弹窗消耗 = "fleavecost";
        public const string 转化率 = "itr";
        public const string 询盘率 = "wsr";
        public const string 弹窗率 = "car";
    }
}
