using Prilarix.Common;

namespace Prilarix.QianChuan.Model
{
    /// <summary>
    /// The list whose columns a ColumnConfigModel sets up. Written from its callers (ColumnConfigModel,
    /// the client's ColumnConfigHelper, which keeps one column list per value); the part held none.
    /// </summary>
    public enum ColumnConfigEnum
    {
        [AttachBinderData("账户列表")] 账户列表,
        [AttachBinderData("单元列表")] 单元列表,
        [AttachBinderData("广告列表")] 广告列表,
        [AttachBinderData("素材列表")] 素材列表,
        [AttachBinderData("关键词列表")] 关键词列表,
        [AttachBinderData("更多报表")] 更多报表,
        // 039 AccountControl (report columns, then the account list)
        [AttachBinderData("更多报表")] Base = 更多报表,
        [AttachBinderData("账户列表")] Account = 账户列表,
        // 039 BaseReport_IdeaDay
        [AttachBinderData("更多报表")] ReportBase = 更多报表,
        [AttachBinderData("素材列表")] IdeaReport = 素材列表,
        // 039 BaseReport_IdeaStatic
        [AttachBinderData("素材列表")] CreateManage = 素材列表,
        [AttachBinderData("更多报表")] Other = 更多报表,
        // 039 GroupControl (the group list)
        [AttachBinderData("单元列表")] 广告组 = 单元列表,
        // 039 IdeaControl (the creative list and its report columns)
        [AttachBinderData("素材列表")] 巨量千川广告计划管理_按钮列表_列表操作_选择列配置 = 素材列表,
        [AttachBinderData("更多报表")] 巨量千川广告计划管理_按钮列表_列表操作_重置 = 更多报表,
        // 039 KeywordControl
        [AttachBinderData("关键词列表")] Keyword = 关键词列表,
        // 039 PlanControl (the plan list and its report columns)
        [AttachBinderData("广告列表")] PlanId = 广告列表,
        [AttachBinderData("更多报表")] PlanName = 更多报表,
    }
}
