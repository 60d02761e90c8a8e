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
    }
}
