/*
 * Builds flat lists of UnionSelectItem from JSON region trees read from a resource. AllRegions
 * gets a two-level province and city layout, and AllCountyRegions gets a tree of any depth. Each
 * entry records its level, its parent id and the ids of its direct children, so a flat list can
 * still be walked as a tree. The regions and countyRegions fields are checked for null, so each
 * list is filled only while its field is still null.
 */
using Prilarix.Common;
using QuaveNor.Lanmenia.Api;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class RegionManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            if (regions == null)
            {
                regions = MyJson.Deserialize<List<MaterialService.ProvinceTree>>(Prilarix.HuiChuan.Client.Common.Resources.v3);
                foreach (MaterialService.ProvinceTree item in regions)
                {
                    List<long> children = null;
                    // A province without cities keeps Children null rather than an empty list.
                    if (item.cityList.Length > 0)
                        children = item.cityList.Select(p => (long)p.value.Value).ToList();
                    // Each province is added at level 0 with parent 0 and is followed directly by
                    // its cities at level 1, so a province always comes before its own cities.
                    AllRegions.Add(new Controls.UnionSelectItem() { Name = item.name, Id = item.value.Value, Level = 0, Parent = 0, Children = children });

                    foreach (var child in item.cityList)
                    {
                        AllRegions.Add(new Controls.UnionSelectItem() { Name = child.name, Id = child.value.Value, Level = 1, Parent = item.value.Value, Children = null });
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCounty()
        {
            if (countyRegions == null)
            {
                countyRegions = MyJson.Deserialize<List<MaterialService.CountyTree>>(Prilarix.HuiChuan.Client.Common.Resources.v3);
                // Top-level nodes start at level 0 with parent 0.
                AddCountyChild(countyRegions.ToArray(), 0, 0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddCountyChild(MaterialService.CountyTree[] countryTrees, int parent, int level)
        {

            foreach (MaterialService.CountyTree item in countryTrees)
            {
                List<long> children = null;
                if (item.children != null && item.children.Length > 0)
                {
                    children = item.children.Select(p => (long)p.value.Value).ToList();
                    // The recursion runs before the current node is added, so descendants appear
                    // in AllCountyRegions ahead of their parent; a county under a city under a
                    // province is stored in the order county, city, province.
                    AddCountyChild(item.children, item.value.Value, level + 1);
                }

                AllCountyRegions.Add(new Controls.UnionSelectItem() { Name = item.name, Id = item.value.Value, Level = level, Parent = parent, Children = children });
            }
        }
    }
}
