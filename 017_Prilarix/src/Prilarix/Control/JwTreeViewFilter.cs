// Written from its caller (JwTreeView._DataToList, which filters the top-level items by it).
namespace Prilarix.Control
{
    /// <summary>
    /// 树顶层项的过滤条件
    /// </summary>
    public class JwTreeViewFilter
    {
        /// <summary>
        /// 平台；-1 表示任意平台
        /// </summary>
        public int Plat { get; set; } = -1;

        /// <summary>
        /// 名称或账户 ID 包含的文本（名称不区分大小写）；空表示不过滤
        /// </summary>
        public string NameCondition { get; set; }
    }
}
