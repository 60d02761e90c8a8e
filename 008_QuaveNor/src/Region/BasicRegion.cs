/*
 * Holds region items in a flat array with a map from region code to array position, plus a
 * level-and-name map built on first use, and answers lookups by code, by position, or by level and
 * name. Insert fills the array and the code map together, and AddChildren links parents to
 * children. The level-and-name map is built from items and indexByCode on the first name lookup,
 * so both must be filled before that lookup.
 */
namespace QuaveNor.Region
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using QuaveNor.Model;

    /// <summary>
    /// 地区ID及信息库
    /// （ 非线程安全）
    /// </summary>
    public partial class BasicRegion
    {
        private readonly RegionItem[] items;
        /// <summary>
        /// Maps a region code to its position in items; GetIndex(int) and the indexer both read it.
        /// </summary>
        private readonly Dictionary<int, int> indexByCode;
        /// <summary>
        /// Null until the first GetIndex(level, desc) call fills it.
        /// </summary>
        private Dictionary<int, Dictionary<string, int>> indexByLevelName;
        private string source;
        private object syncRoot;
        private RegionItem[] child;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Insert(int a, RegionItem b)
        {
            if (b == null)
            {
                return;
            }

            // Stores the item at position a and records that position under its code; a repeated
            // code moves the mapping to the new slot.
            this.items[this.indexByCode[b.Code] = a] = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddChildren(RegionItem a, params RegionItem[] regions)
        {
            if (a == null)
            {
                return;
            }

            // Collects only the non-null children, so a.Child is compacted: for (x, null, y) Child
            // becomes [x, y].
            var list = new List<RegionItem>();

            for (var i = 0; i < regions.Length; i++)
            {
                if (regions[i] == null)
                {
                    continue;
                }

                regions[i].Parent = a;
                list.Add(regions[i]);
            }

            // Replaces any earlier children of a instead of appending.
            a.Child = list.ToArray();
        }

        public RegionItem[] Child
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.child; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.child = value; }
        }

        /// <summary>
        /// 通过地区代码获取index
        /// 如果code非法，则返回-1
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex(int code)
        {
            int value;
            if (this.indexByCode.TryGetValue(code, out value))
            {
                return value;
            }

            return -1;
        }

        /// <summary>
        /// 通过地区描述创建索引数组（排除了重复的地区）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] GetIndex(string[] desc)
        {
            var set = new HashSet<int>();
            // Each description is tried at level 0 and at level 1. A name missing at a level adds
            // -1, so {"A"} with A found only at level 1, index 5, yields {-1, 5}.
            foreach (var level in new[] { 0, 1 })
            {
                foreach (var item in desc)
                {
                    set.Add(this.GetIndex(level, item));
                }
            }

            return set.ToArray();
        }

        /// <summary>
        /// 通过级别和名称查找索引
        /// 当代码非法时返回-1
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex(int level, string desc)
        {
            Dictionary<string, int> list;
            int rs;

            // The lock is on syncRoot, so it must be non-null here; locking on null throws.
            lock (this.syncRoot)
            {
                /// 构建索引
                if (this.indexByLevelName == null)
                {
                    this.indexByLevelName = new Dictionary<int, Dictionary<string, int>>();
                    foreach (var item in this.items)
                    {
                        if (this.indexByLevelName.TryGetValue(item.Level, out list))
                        {
                            // If two items share a level and a name, the one later in items wins.
                            list[item.Name] = this.indexByCode[item.Code];
                        }
                        else
                        {
                            this.indexByLevelName[item.Level] = new Dictionary<string, int>
                            {
                                { item.Name, this.indexByCode[item.Code] },
                            };
                        }
                    }
                }
            }

            // A null desc throws from Dictionary.TryGetValue instead of returning -1.
            if (this.indexByLevelName.TryGetValue(level, out list) && list.TryGetValue(desc, out rs))
            {
                return rs;
            }

            return -1;
        }

        /// <summary>
        /// 通过索引获取region
        /// 如果index非法，则返回null
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegionItem GetItem(int index)
        {
            // Rejects negative and too-large positions, so callers get null instead of an
            // exception.
            if (index < 0 || index >= this.items.Length)
            {
                return null;
            }

            return this.items[index];
        }

        /// <summary>
        /// 通过代码获取地区信息
        /// </summary>
        public RegionItem this[int code]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var index = this.GetIndex(code);
                if (index >= 0)
                {
                    return this.items[index];
                }

                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(IRegion region)
        {
            // The steps run in order: check the input, build the tree, then the extra setup.
            this.CheckInInterface(region);
            this.BuildRegionTree(region);
            this.InitExtra(region);
        }
    }
}
