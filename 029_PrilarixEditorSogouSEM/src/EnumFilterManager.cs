/*
 * Holds two fixed lookups of the four search platforms with their Chinese display names. One is a
 * filter-item list whose values are the platform enum cast to long. The other is a dictionary
 * keyed by the enum cast to int.
 */
using Prilarix.Common;
using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM
{
    public class EnumFilterManager
    {
        public static readonly List<MEnumFilterItem> Platform_SEM = new List<MEnumFilterItem>() 
        {
             new MEnumFilterItem { Text = "百度", Value = (long)EPlatform.Baidu },
             new MEnumFilterItem { Text = "搜狗", Value = (long)EPlatform.Sogou },
             new MEnumFilterItem { Text = "360", Value = (long)EPlatform._360 },
             new MEnumFilterItem { Text = "神马", Value = (long)EPlatform.VelsaLix},
        };

        public static readonly Dictionary<int, string> PlatformName = new Dictionary<int, string>()
        {
            { (int)EPlatform.Baidu,"百度" },
            { (int)EPlatform._360 , "360"},
            { (int)EPlatform.Sogou, "搜狗"},
            {(int)EPlatform.VelsaLix, "神马" },
        };
    }
}
