/*
 * Translates region codes between each ad platform's own region table and one shared target table,
 * and between codes, names and display text. Each table sits in a twelve-slot array at the slot
 * numbered as its platform. A lookup finds a code's position in one table with GetIndex and reads
 * the entry at that same position from the other table with GetItem, so the tables are treated as
 * aligned by position. Throughout, -1 stands for an unknown code or position. Overloads that take
 * Prilarix.Common.EPlatform cast the number and forward. The second class maps platform error
 * codes to message text from per-platform resource tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Model;
using Newtonsoft.Json.Linq;

namespace QuaveNor
{
    public static class RegionManager
    {
        private static readonly QuaveNor.Region.RegionTarget regionTarget;
        private static readonly QuaveNor.Region.RegionBaidu regionBaidu;
        private static readonly QuaveNor.Region.RegionDianjing regionDianjing;
        private static readonly QuaveNor.Region.RegionVelsalix regionVelsalix;
        private static readonly QuaveNor.Region.RegionSogou regionSogou;
        private static readonly QuaveNor.Region.RegionToutiao regionToutiao;
        private static readonly QuaveNor.Region.RegionBaiduFeed regionBaiduFeed;
        /// <summary>
        /// Twelve slots indexed by the numeric platform value. Slots 4, 5, 7, 8 and 11 stay null,
        /// so lookups through them give -1 or null. A value outside 0..11 makes direct indexing
        /// throw, and GetRegion(EPlatform) is the bounds-checked way in.
        /// </summary>
        private static readonly IRegion[] regions;

        /// <summary>
        /// Runs once before first use. Each table is kept both in its named field and in its
        /// platform's slot. Slot 10 holds the shared target table that the other lookups translate
        /// to and from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static RegionManager()
        {
            regions = new IRegion[12];
            regions[10] = regionTarget = new QuaveNor.Region.RegionTarget();
            regions[0] = regionBaidu = new QuaveNor.Region.RegionBaidu();
            regions[1] = regionDianjing = new QuaveNor.Region.RegionDianjing();
            regions[3] = regionVelsalix = new QuaveNor.Region.RegionVelsalix();
            regions[2] = regionSogou = new QuaveNor.Region.RegionSogou();
            regions[6] = regionToutiao = new QuaveNor.Region.RegionToutiao();
            regions[9] = regionBaiduFeed = new QuaveNor.Region.RegionBaiduFeed();
        }

        /// <summary>
        /// Plain accessors for the tables built in the static constructor; each returns the same
        /// instance on every call.
        /// </summary>
        public static QuaveNor.Region.RegionTarget RegionTarget { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionTarget; } }
        public static QuaveNor.Region.RegionBaidu RegionBaidu { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionBaidu; } }
        public static QuaveNor.Region.RegionDianjing RegionDianjing { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionDianjing; } }
        public static QuaveNor.Region.RegionVelsalix RegionVelsalix { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionVelsalix; } }
        public static QuaveNor.Region.RegionSogou RegionSogou { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionSogou; } }
        public static QuaveNor.Region.RegionToutiao RegionToutiao { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionToutiao; } }
        public static QuaveNor.Region.RegionBaiduFeed RegionBaiduFeed { [MethodImpl(MethodImplOptions.NoInlining)] get { return regionBaiduFeed; } }

        // 030 PlanControl names the platform by Prilarix.Common.EPlatform: the same number (Sogou 2).
        public static int ToCode(Prilarix.Common.EPlatform plat, int code) => ToCode((EPlatform)(int)plat, code);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToCode(EPlatform plat, int code)
        {
            // The platform table gives the code's position, and the target entry at that position
            // supplies the result. An empty slot or an unknown code yields -1.
            int index = regions[(int)plat]?.GetIndex(code) ?? -1;
            if (index == -1)
                return -1;
            return RegionTarget.GetItem(index)?.Code ?? -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] ToCodeArray(EPlatform plat, int[] codes)
        {
            // The region check comes before the codes check. A platform without a table therefore
            // gives null even for empty input, while null or empty codes for a known platform give
            // an empty array.
            IRegion region = regions[(int)plat];
            if (region == null)
                return null;
            if (codes == null || codes.Length == 0)
                return new int[0];
            List<int> list = new List<int>();
            foreach (var item in codes)
            {
                // Code 1 ends the loop at once and returns only {1}, dropping codes already
                // mapped; e.g. {5, 1, 7} gives {1}.
                if (item == 1)
                    return new int[] { 1 };
                int index = region.GetIndex(item);
                int x = RegionTarget.GetItem(index)?.Code ?? -1;
                // A code that maps to the target's All entry also returns just that code. Other
                // mapped codes are kept in input order, and -1 results are skipped.
                if (x == RegionTarget.All.Code)
                    return new int[] { x };
                else if (x != -1)
                    list.Add(x);
            }
            return list.ToArray();
        }

        /// <summary>
        /// The form the Lanmenia feed and the HuiChuan/Baidu feed clients call, each with true; the code shows no other
        /// meaning for the flag, so it maps as the two-argument form does.
        /// </summary>
        public static int[] ToCodeArray(EPlatform plat, int[] codes, bool all) => ToCodeArray(plat, codes);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCode(EPlatform plat, int code)
        {
            // The reverse of ToCode: the target table gives the position, and the platform table's
            // entry at that position gives the platform code.
            int index = RegionTarget.GetIndex(code);
            if (index == -1)
                return -1;
            return regions[(int)plat]?.GetItem(index)?.Code ?? -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] GetCodeArray(EPlatform plat, int[] codes)
        {
            IRegion region = regions[(int)plat];
            // Unlike ToCodeArray, null codes give null here rather than an empty array.
            if (codes == null || region == null)
                return null;
            if (codes.Length == 0)
                return new int[0];
            // Only a lone All code becomes the platform's All code. An All code mixed with other
            // codes goes through the normal per-code mapping.
            if (codes.Length == 1 && codes[0] == RegionTarget.All.Code)
                return new int[] { region.All.Code };
            List<int> list = new List<int>();
            foreach (var item in codes)
            {
                int iData1 = RegionTarget.GetIndex(item);
                int x = region?.GetItem(iData1)?.Code ?? -1;
                if (x != -1)
                    list.Add(x);
            }
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToCode(EPlatform plat, ERegionLevel level, string desc)
        {
            // Only a BasicRegion table supports lookup by level and name, with the level passed as
            // its number. Any other table type, or an empty slot, gives -1.
            int? index = (regions[(int)plat] as QuaveNor.Region.BasicRegion)?.GetIndex((int)level, desc);
            if (index == null || index == -1)
                return -1;
            return regionTarget?.GetItem(index.Value)?.Code ?? -1;
        }

        // The SEM editors' imports name the platform as Prilarix.Common.EPlatform (the same numbers).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToCode(Prilarix.Common.EPlatform plat, ERegionLevel level, string desc)
        {
            return ToCode((EPlatform)plat, level, desc);
        }

        /// <summary>
        /// The target entry of the first region of the platform's table at that level whose name
        /// contains the area name (or is contained in it); null when none does. For the Sogou
        /// import's custom areas (029 CsvImportHelperCommon).
        /// </summary>
        public static RegionItem GetRegionContainAreaName(int level, string areaName, Prilarix.Common.EPlatform plat)
        {
            // The lookup goes through the bounds-checked GetRegion, so an out-of-range platform
            // gives null instead of throwing.
            var table = GetRegion((EPlatform)plat) as QuaveNor.Region.BasicRegion;
            if (table == null || string.IsNullOrEmpty(areaName))
                return null;
            foreach (var item in table.GetAllRegions() ?? new List<RegionItem>())
            {
                // A negative level matches any level. The name test runs both ways: "X" matches an
                // entry named "X City", and an entry "X" matches the input "X City". The first hit
                // in GetAllRegions order wins, and its position is reused in the target table.
                if ((level < 0 || item.Level == level) && !string.IsNullOrEmpty(item.Name) && (item.Name.Contains(areaName) || areaName.Contains(item.Name)))
                    return regionTarget.GetItem(table.GetIndex(item.Code));
            }
            return null;
        }

        /// <summary>
        /// The same lookup at any level, in the form the SEM clients' region popups call it (030/028 Region).
        /// </summary>
        public static RegionItem GetRegionContainAreaName(string areaName, EPlatform plat)
            => GetRegionContainAreaName(-1, areaName, (Prilarix.Common.EPlatform)plat);

        // 033 GroupControl's region filter names the platform as Prilarix.Common.EPlatform (the same numbers).
        public static RegionItem GetRegionContainAreaName(string areaName, Prilarix.Common.EPlatform plat)
            => GetRegionContainAreaName(-1, areaName, plat);

        public static int[] GetCodeArray(Prilarix.Common.EPlatform plat, int[] codes) => GetCodeArray((EPlatform)plat, codes);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] ToCodeArray(string[] desc)
        {
            List<int> list = new List<int>();
            if (desc == null)
                return null;
            // Names are looked up in the Huichuan table and the positions are read from the target
            // table, so the result holds target codes.
            int[] indexes = (regions[(int)EPlatform.Huichuan] as QuaveNor.Region.BasicRegion)?.GetIndex(desc);
            if (indexes == null || indexes.Length < 0)
                return new int[0];
            foreach (var index in indexes)
                list.Add(regionTarget?.GetItem(index)?.Code ?? -1);
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] ToCodeBfArray(string[] desc)
        {
            List<int> list = new List<int>();
            if (desc == null)
                return null;
            // Unlike ToCodeArray(string[]), both the lookup and the result use the BaiduFeed
            // table. The codes returned are that platform's own codes, not target codes.
            int[] indexes = (regions[(int)EPlatform.BaiduFeed] as QuaveNor.Region.BasicRegion)?.GetIndex(desc);
            if (indexes == null || indexes.Length < 0)
                return new int[0];
            foreach (var index in indexes)
                list.Add(regionBaiduFeed?.GetItem(index)?.Code ?? -1);
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionItem GetRegion(EPlatform plat, int? code)
        {
            if (code == null)
                return null;
            // Translates a target code: its position in the target table picks the platform's
            // item. A null code or an unknown target code gives null.
            int index = RegionTarget.GetIndex(code.Value);
            if (index == -1)
                return null;
            return regions[(int)plat]?.GetItem(index);
        }

        /// <summary>
        /// The same lookup for the platform as the Baidu SEM client's region reports name it
        /// (Prilarix.Common.EPlatform, numbered as this one).
        /// </summary>
        public static RegionItem GetRegion(Prilarix.Common.EPlatform plat, int? code) => GetRegion((EPlatform)(int)plat, code);

        /// <summary>
        /// The platform's own region item for one of its own (media) codes (null where unknown).
        /// </summary>
        public static RegionItem ToMediaRegion(EPlatform plat, int code)
        {
            // Goes through the bounds-checked GetRegion, so an out-of-range platform gives null
            // instead of throwing. The target table is not involved.
            IRegion region = GetRegion(plat);
            int index = region?.GetIndex(code) ?? -1;
            return index == -1 ? null : region.GetItem(index);
        }

        /// <summary>
        /// The region table of a platform (null where the platform has none).
        /// </summary>
        public static IRegion GetRegion(EPlatform plat)
        {
            // Returns null both for values outside 0..11 and for unfilled slots.
            return (int)plat >= 0 && (int)plat < regions.Length ? regions[(int)plat] : null;
        }

        /// <summary>
        /// The target entry of a platform's region code; a platform without a table (such as -1)
        /// reads the code as a target code. An unknown code gives null.
        /// </summary>
        public static RegionItem ToRegion(EPlatform plat, int code)
        {
            // With the target table as fallback, the code is looked up and returned within the
            // target table itself. A table that is not a BasicRegion gives null.
            var table = (GetRegion(plat) ?? regionTarget) as QuaveNor.Region.BasicRegion;
            int index = table?.GetIndex(code) ?? -1;
            return index == -1 ? null : regionTarget.GetItem(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionItem GetRegionBf(EPlatform plat, int? code)
        {
            if (code == null)
                return null;
            // The position comes from the BaiduFeed table even though the item is read from the
            // table of plat, so the code is read as a BaiduFeed code.
            int index = regionBaiduFeed.GetIndex(code.Value);
            if (index == -1)
                return null;
            return regions[(int)plat]?.GetItem(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetRegionArray(EPlatform plat, int[] code)
        {
            List<string> list = new List<string>();
            // Empty input gives null rather than an empty array, and a null array throws here.
            if (code.Length == 0)
                return null;
            foreach (var item in code)
            {
                int index = RegionTarget.GetIndex(item);
                // One unknown target code discards the whole result as null. A platform without a
                // table instead yields null names inside the array.
                if (index == -1)
                    return null;
                list.Add(regions[(int)plat]?.GetItem(index)?.Name);
            }
            return list.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionItem GetMediaRegion(EPlatform plat, int? code)
        {
            if (code == null)
                return null;
            // Maps a platform code to the platform's own item; the target table is not used.
            int index = regions[(int)plat]?.GetIndex(code.Value) ?? -1;
            if (index == -1)
                return null;
            return regions[(int)plat]?.GetItem(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMediaRegionText(EPlatform plat, int? code)
        {
            return GetMediaRegion(plat, code)?.Name;
        }

        // The array form the Baidu feed grid rows (013 GroupItem) call: the name of each platform code.
        public static string[] GetMediaRegionArray(EPlatform plat, int[] codes)
        {
            // Each code maps to its name, or to null when unknown, keeping the array's length and
            // order. A null array throws.
            return codes.Select(code => GetMediaRegionText(plat, code)).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<RegionItem> GetAllRegion(EPlatform plat)
        {
            return regions[(int)plat]?.GetAllRegions();
        }

        // The top-level regions (provinces) of a platform: the regions with no parent, as 028 Target Region and 027 BPlan.PriceRegion read their Child lists.
        public static List<RegionItem> GetAllProvince(EPlatform plat)
        {
            // Provinces are entries with a positive code and no parent. Null entries and codes of
            // zero or below are left out.
            return GetAllRegion(plat)?.FindAll(a => a != null && a.Code > 0 && a.Parent == null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAllRegionText(EPlatform plat)
        {
            return regions[(int)plat]?.GetAllRegionsText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToRegionText(List<int> codes)
        {
            // Null or empty input returns a fixed placeholder text instead of an empty string.
            if (codes == null || codes.Count <= 0)
                return "无定向地区";
            // Sorts the caller's list in place, in ascending order.
            codes.Sort((x, y) => x - y);
            //向上聚合形成层级结构
            Dictionary<int, RegionNode> dics1 = new Dictionary<int, RegionNode>();
            foreach (var item in codes)
            {
                // Each target code is read as a Huichuan region, and codes that table lacks are
                // skipped. The item's Parent chain decides the filing: no parent, parent only, or
                // a grandparent, in which case the item is filed under grandparent and parent.
                var reg = RegionManager.GetRegion(EPlatform.Huichuan, item);
                //向上聚合形成层级结构
                if (reg != null)
                {
                    if (reg.Parent == null)
                    {
                        // A top-level code is stored under its own code as a node with no
                        // children, which prints as its bare name.
                        dics1[reg.Code] = new RegionNode() { Name = reg.Name };
                    }
                    else
                    {
                        if (reg.Parent.Parent == null)
                        {
                            RegionNode value = null;
                            // A second-level region joins its parent's node when that node exists;
                            // otherwise a new parent node is created holding it.
                            if (dics1.TryGetValue(reg.Parent.Code, out value))
                            {
                                //如果存在父级，并且没有子级
                                if (!value.Children.ContainsKey(reg.Code))
                                    value.Children[reg.Code] = new RegionNode() { Name = reg.Name };
                            }
                            else
                            {
                                var n = new RegionNode() { Name = reg.Parent.Name };
                                n.Children = new Dictionary<int, RegionNode>()
                                {
                                    { reg.Code, new RegionNode(){Name = reg.Name } }
                                };
                                dics1[reg.Parent.Code] = n;
                            }
                        }
                        else
                        {
                            RegionNode value = null;
                            // A third-level region is placed under its grandparent and parent
                            // nodes, creating whichever of the two does not exist yet.
                            if (dics1.TryGetValue(reg.Parent.Parent.Code, out value))
                            {
                                RegionNode val2 = null;
                                if (value.Children.TryGetValue(reg.Parent.Code, out val2))
                                {
                                    val2.Children[reg.Code] = new RegionNode() { Name = reg.Name };
                                }
                                else
                                {
                                    var n = new RegionNode() { Name = reg.Parent.Name };
                                    n.Children = new Dictionary<int, RegionNode>()
                                {
                                    { reg.Code, new RegionNode(){Name = reg.Name } }
                                };
                                    value.Children[reg.Parent.Code] = n;
                                }
                            }
                            else
                            {
                                var n = new RegionNode() { Name = reg.Parent.Parent.Name };
                                n.Children = new Dictionary<int, RegionNode>()
                                {
                                    { reg.Parent.Code, new RegionNode()
                                    {
                                        Name = reg.Parent.Name,
                                        Children=new Dictionary<int, RegionNode>()
                                        {
                                            { reg.Code, new RegionNode() { Name = reg.Name } }
                                        }
                                    } }
                                };
                                dics1[reg.Parent.Parent.Code] = n;
                            }
                        }
                    }
                }
            }
            List<string> contentlist = new List<string>();
            // For example, province P with cities C1 and C2 and district D under C1 prints as "P(
            // C1( d );C2 )", where d is the district node's string form. Separate top-level
            // entries are joined with " | ".
            foreach (var item in dics1)
            {
                if (item.Value.Children != null && item.Value.Children.Count > 0)
                {
                    List<string> list1 = new List<string>();
                    foreach (var item1 in item.Value.Children)
                    {
                        if (item1.Value.Children != null && item1.Value.Children.Count > 0)
                        {
                            list1.Add(item1.Value.Name + "( " + string.Join(",", item1.Value.Children.Values) + " )");
                        }
                        else
                        {
                            list1.Add(item1.Value.Name);
                        }
                    }
                    contentlist.Add(item.Value.Name + "( " + string.Join(";", list1) + " )");
                }
                else
                {
                    contentlist.Add(item.Value.Name);
                }
            }
            return string.Join(" | ", contentlist);
        }
    }
}
namespace QuaveNor
{
    public partial class ErrorManager
    {
        /// <summary>
        /// Slots are indexed by numeric platform value. Slots 5, 10 and 11 stay null, so those
        /// platforms always get the code-only text.
        /// </summary>
        private static readonly System.Resources.ResourceManager[] resourceManagers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ErrorManager()
        {
            resourceManagers = new System.Resources.ResourceManager[12];
            resourceManagers[0] = QuaveNor.Baidu.ErrorResource.ResourceManager;
            resourceManagers[1] = QuaveNor.QH360.ErrorResource.ResourceManager;
            resourceManagers[2] = QuaveNor.Sogou.ErrorResource.ResourceManager;
            resourceManagers[3] = QuaveNor.Velsalix.ErrorResource.ResourceManager;
            resourceManagers[6] = QuaveNor.Toutiao.ErrorResource.ResourceManager;
            resourceManagers[7] = QuaveNor.Tencent.ErrorResource.ResourceManager;
            resourceManagers[9] = QuaveNor.Baidu.Feed.ErrorResource.ResourceManager;
            resourceManagers[4] = QuaveNor.Kuaishou.ErrorResource.ResourceManager;
            resourceManagers[8] = QuaveNor.Lanmenia.ErrorResource.ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetErrorMessage(EPlatform plat, long code)
        {
            // An out-of-range platform or a resource failure throws inside this try. The exception
            // is logged and the same code-only text is returned.
            try
            {
                // The key is "E" plus the decimal code. For example, 255 looks up "E255", and if
                // no text is found the fallback shows the code as hex, 0xFF.
                string output = resourceManagers[(int)plat]?.GetString("E" + code.ToString());
                return string.IsNullOrEmpty(output) ? string.Format("[内部错误码:0x{0:X}]", code) : output;
            }
            catch (Exception ex)
            {
                Logger.Log.Error(ex);
                return string.Format("[内部错误码:0x{0:X}]", code);
            }
        }

        /// <summary>
        /// As the two-argument form (the platform given as Prilarix.Common.EPlatform, which has the same
        /// numbers), but where the platform's table has no text for the code, the
        /// message the platform sent with it is shown; the code alone only when that is empty too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetErrorMessage(Prilarix.Common.EPlatform plat, long code, string message)
        {
            string output = null;
            try
            {
                // Uses the same key and error handling, but a thrown lookup is only logged and the
                // method falls through to the platform's message.
                output = resourceManagers[(int)plat]?.GetString("E" + code.ToString());
            }
            catch (Exception ex)
            {
                Logger.Log.Error(ex);
            }
            if (!string.IsNullOrEmpty(output))
                return output;
            return string.IsNullOrEmpty(message) ? string.Format("[内部错误码:0x{0:X}]", code) : message;
        }

        /// <summary>The same with the platform as QuaveNor.EPlatform (an Auth's Plat), as 058 Model.Download and 047 Velsalix Download pass it.</summary>
        public static string GetErrorMessage(EPlatform plat, long code, string message)
        {
            // Casts through int, relying on both enums using the same platform numbers.
            return GetErrorMessage((Prilarix.Common.EPlatform)(int)plat, code, message);
        }
    }
}
