/*
 * Static lookup data for the filter panel: an ordered list of four device options, and a
 * dictionary mapping the same values 0 to 3 to the same labels. The list is ordered 0, 2, 1, 3.
 */
using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// 管理筛选面板的特殊选项
    /// </summary>
    public class EnumFilterManager
    {
        public static readonly List<MEnumFilterItem> Platform_Baidu = new List<MEnumFilterItem>
        {
            new MEnumFilterItem {Text="全部",Value=0},
            new MEnumFilterItem {Text="PC",Value=2},
            new MEnumFilterItem{Text="无线",Value=1},
            new MEnumFilterItem{Text="信息流",Value=3}
        };

        public static readonly Dictionary<int, string> PlatformName = new Dictionary<int, string>
        {
            { 0,"全部" },
            { 1,"无线" },
            { 2,"PC" },
            { 3,"信息流" }
        };
    }
}
