/*
 * Holds static lookup tables for filter drop-downs. The platform list and the PlatformName
 * dictionary pair the same numbers 0 to 3 with the same names, though the list orders them 0, 2,
 * 1, 3 for display.
 */
using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// 平台过滤管理
    /// </summary>
    public class FilterManager
    {
        /// <summary>
        /// 公司类型
        /// </summary>
        public readonly static List<MEnumFilterItem> Platform_SEM = new()
        {
            new MEnumFilterItem{  Text = "360销售平台", Value = 0},
            new MEnumFilterItem{  Text = "小鹿", Value = 2},
            new MEnumFilterItem{  Text = "绕得慢", Value = 1},
            new MEnumFilterItem{  Text = "妙思", Value = 3}
        };
        /// <summary>
        /// Maps a stored platform number back to its display name. A number outside 0 to 3 is not a
        /// key.
        /// </summary>
        public static readonly Dictionary<int, string> PlatformName = new()
        {
            { 0, "360销售平台" },
            { 1, "绕得慢" },
            { 2, "小鹿" },
            { 3, "妙思" }
        };
        /// <summary>
        /// Schedule type values are listed as 2 then 1.
        /// </summary>
        public readonly static List<MEnumFilterItem> ScheduleType = new()
        {
            new MEnumFilterItem{  Text = "指定日", Value = 2},
            new MEnumFilterItem{  Text = "长期", Value = 1}
        };
    }
}
