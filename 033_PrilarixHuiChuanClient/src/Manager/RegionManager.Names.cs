using QuaveNor.Lanmenia.Api;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class RegionManager
    {
        // The lists Init and InitCounty fill and PCPage/PCAPage read (no file declared them): the parsed
        // province and county trees, and the flat rows the two pickers bind to.
        public static List<MaterialService.ProvinceTree> regions;
        public static List<MaterialService.CountyTree> countyRegions;
        public static List<Controls.UnionSelectItem> AllRegions = new List<Controls.UnionSelectItem>();
        public static List<Controls.UnionSelectItem> AllCountyRegions = new List<Controls.UnionSelectItem>();
    }
}
