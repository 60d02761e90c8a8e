/*
 * Loads two region trees from embedded JSON resources into in-memory caches and answers lookups by
 * id or by name. Init builds the province cache: top-level provinces followed by their cities,
 * kept in one list plus a key-to-item dictionary, where each city's Parent is its province key.
 * InitCounty flattens a tree of any depth in the same way. Both caches are built lazily under one
 * shared lock on first use. The province cache is also rebuilt whenever GetProvinceList is called
 * with a different group flag than the previous call.
 */
using log4net;
using Prilarix.Data.V3;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using static QuaveNor.BelnoDex.Material;

namespace Prilarix.HuiChuan.Client.Common
{
    public class RegionsManager
    {
        /// <summary>
        /// One lock guards the lazy initialization of both the province and the county caches.
        /// </summary>
        static object _lock = new object();
        /// <summary>
        /// Holds the group flag from the last GetProvinceList call. Init reads it to decide which
        /// cities to leave out, so it shapes every later province lookup as well.
        /// </summary>
        static bool _IsGroup = false;

        /// <summary>
        /// The dictionaries map a key string to its item for lookups by id, while the lists keep
        /// resource order for display and name searches.
        /// </summary>
        private static Dictionary<string, KeyValueUnionItem> m_ProvinceDict { get; set; }
        private static List<KeyValueUnionItem> m_ProvinceList { get; set; }
        private static Dictionary<string, KeyValueUnionItem> m_CountyDict { get; set; }
        private static List<KeyValueUnionItem> m_CountyList { get; set; }

        /// <summary>
        /// 获取 省份列表
        /// </summary>
        /// <param name="aIsGroup">true:直投组</param>
        /// <returns></returns>
        public static List<KeyValueUnionItem> GetProvinceList(bool aIsGroup = false)
        {
            // The old flag is compared before being overwritten, so switching between false and
            // true forces Init to rebuild the province cache.
            bool aIsChange = false;
            if (_IsGroup != aIsGroup)
            {
                aIsChange = true;
            }
            _IsGroup = aIsGroup;

            lock (_lock)
            {
                // Init assigns new collection instances, so a list returned to a caller before a
                // rebuild keeps its old contents.
                if (m_ProvinceList == null || aIsChange)
                {
                    Init();
                }
            }

            return m_ProvinceList;
        }

        /// <summary>
        /// 获取省份
        /// </summary>
        public static List<KeyValueUnionItem> GetProvinceByKeys(params string[] aKeys)
        {
            lock (_lock)
            {
                if (m_ProvinceList == null)
                {
                    Init();
                }
            }

            // The cache is initialized even for empty input, and null or empty keys return null
            // rather than an empty list, so callers must check for null.
            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> aList = new List<KeyValueUnionItem>();
            foreach (string key in aKeys)
            {
                // Unknown keys are skipped, so the result can be shorter than aKeys, and a
                // repeated key yields its item twice.
                if (m_ProvinceDict.TryGetValue(key, out var item))
                {
                    aList.Add(item);
                }
            }

            return aList;
        }

        public static List<KeyValueUnionItem> GetProvinceByKeys(params int[] aKeys)
        {
            lock (_lock)
            {
                if (m_ProvinceList == null)
                {
                    Init();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> aList = new List<KeyValueUnionItem>();
            foreach (int key in aKeys)
            {
                // Integer keys are matched through their decimal string form; for example, 11
                // looks up "11".
                if (m_ProvinceDict.TryGetValue(key.ToString(), out var item))
                {
                    aList.Add(item);
                }
            }

            return aList;
        }

        public static List<KeyValueUnionItem> GetCountyList()
        {
            lock (_lock)
            {
                if (m_CountyList == null)
                {
                    InitCounty();
                }
            }

            return m_CountyList;
        }

        public static List<KeyValueUnionItem> GetCountyByKeys(params string[] aKeys)
        {
            lock (_lock)
            {
                if (m_CountyList == null)
                {
                    InitCounty();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> aList = new List<KeyValueUnionItem>();
            foreach (string key in aKeys)
            {
                if (m_CountyDict.TryGetValue(key, out var item))
                {
                    aList.Add(item);
                }
            }

            return aList;
        }

        /// <summary>
        /// 投放区域-县市
        /// </summary>
        /// <param name="aName">县市名称</param>
        /// <returns></returns>
        public static KeyValueUnionItem GetCountyByName(string aName)
        {
            lock (_lock)
            {
                if (m_CountyList == null)
                {
                    InitCounty();
                }
            }

            if (string.IsNullOrEmpty(aName)) { return null; }
            // Returns the first county in list order whose name contains aName as a substring, so
            // a partial name matches and an earlier entry wins over later ones.
            return m_CountyList.Find(p => p.Value.Contains(aName));
        }

        /// <summary>
        /// 投放区域-省份
        /// </summary>
        /// <param name="aName"></param>
        /// <returns></returns>
        public static KeyValueUnionItem GetProvinceyByName(string aName)
        {
            lock (_lock)
            {
                if (m_ProvinceList == null)
                {
                    Init();
                }
            }

            if (string.IsNullOrEmpty(aName)) { return null; }
            // Uses the same substring match; because each province is added before its cities, a
            // fragment found in both a province and one of its cities resolves to the province.
            return m_ProvinceList.Find(p => p.Value.Contains(aName));
        }

        /// <summary>
        /// 根据地区id获取地区名称
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        public static List<KeyValueUnionItem> GetCountyByKeys(params int[] aKeys)
        {
            lock (_lock)
            {
                if (m_CountyList == null)
                {
                    InitCounty();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> aList = new List<KeyValueUnionItem>();
            foreach (int key in aKeys)
            {
                if (m_CountyDict.TryGetValue(key.ToString(), out var item))
                {
                    aList.Add(item);
                }
            }

            return aList;
        }


        public static List<string> GetProvincesByKeys(params int[] aKeys)
        {
            lock (_lock)
            {
                if (m_ProvinceList == null)
                {
                    Init();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<string> aList = new List<string>();
            foreach (int key in aKeys)
            {
                if (m_ProvinceDict.TryGetValue(key.ToString(), out KeyValueUnionItem item))
                {
                    // A province has an empty Parent and is returned by its name alone, while a
                    // city becomes "province-city". A city whose parent key is not in the
                    // dictionary is dropped.
                    if (item.Parent != "")
                    {
                        if (m_ProvinceDict.TryGetValue(item.Parent, out KeyValueUnionItem parent))
                        {
                            aList.Add(parent.Value + "-" + item.Value);
                        }
                    }
                    else
                    {
                        aList.Add(item.Value);
                    }

                }
            }

            return aList;
        }

        public static List<string> GetCountysByKeys(params int[] aKeys)
        {
            lock (_lock)
            {
                if (m_CountyList == null)
                {
                    InitCounty();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<string> aList = new List<string>();
            foreach (int key in aKeys)
            {
                if (m_CountyDict.TryGetValue(key.ToString(), out KeyValueUnionItem item))
                {
                    // Joins at most three levels. For example, a district under a city under a
                    // province gives "province-city-district", and a fourth-level item would show
                    // only its nearest two ancestors. An item whose ancestor is missing from the
                    // dictionary is skipped.
                    if (item.Parent != "")
                    {
                        if (m_CountyDict.TryGetValue(item.Parent, out KeyValueUnionItem parent))
                        {
                            if (parent.Parent != "")
                            {
                                if (m_CountyDict.TryGetValue(parent.Parent, out KeyValueUnionItem parent2))
                                {
                                    aList.Add(parent2.Value + "-" + parent.Value + "-" + item.Value);
                                }
                            }
                            else
                            {
                                aList.Add(parent.Value + "-" + item.Value);
                            }
                        }
                    }
                    else
                    {
                        aList.Add(item.Value);
                    }
                }
            }

            return aList;
        }

        #region Private Method

        private static void Init()
        {
            try
            {
                // The resource is read as a two-level tree in which each top item may carry a
                // cityList.
                var aResult = Prilarix.Common.MyJson.Deserialize<List<TreeItem>>(Resources.v3);
                m_ProvinceList = new List<KeyValueUnionItem>();
                m_ProvinceDict = new Dictionary<string, KeyValueUnionItem>();

                foreach (TreeItem item in aResult)
                {
                    KeyValueUnionItem aItem = new KeyValueUnionItem();
                    aItem.Key = item.value.ToString();
                    aItem.Value = item.name;
                    // An empty Parent marks a top-level province, which is how GetProvincesByKeys
                    // knows not to prefix a parent name.
                    aItem.Parent = string.Empty;
                    m_ProvinceList.Add(aItem);
                    // Assigning through the indexer means a repeated key overwrites the dictionary
                    // entry, while the list keeps both items.
                    m_ProvinceDict[aItem.Key] = aItem;

                    if (item.cityList != null && item.cityList.Length > 0)
                    {
                        // With the group flag set, the cities of the seven provinces named here
                        // are left out, so those provinces appear only as single entries; without
                        // the flag, every province's cities are added.
                        if (!_IsGroup || (item.name != "福建" && item.name != "青海" && item.name != "宁夏" && item.name != "西藏" && item.name != "北京" && item.name != "天津" && item.name != "上海"))
                        {
                            foreach (TreeItem item2 in item.cityList)
                            {
                                KeyValueUnionItem aItem2 = new KeyValueUnionItem();
                                aItem2.Key = item2.value.ToString();
                                aItem2.Value = item2.name;
                                aItem2.Parent = aItem.Key;
                                m_ProvinceList.Add(aItem2);
                                m_ProvinceDict[aItem2.Key] = aItem2;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. If parsing fails, the collections keep
                // their previous values (null on first use, so the next call tries again), and a
                // failure inside the loop leaves them partly filled.
                LogHelper.Error("Error", ex);
            }
        }

        private static void InitCounty()
        {
            try
            {
                var aResult = Prilarix.Common.MyJson.Deserialize<List<TreeItem>>(Resources.region);

                m_CountyList = new List<KeyValueUnionItem>();
                m_CountyDict = new Dictionary<string, KeyValueUnionItem>();

                // Top-level items get an empty parent key, matching the convention that the
                // key-joining lookups rely on.
                InitCountyRecursion(aResult.ToArray(), string.Empty);
            }
            catch (Exception ex)
            {
                LogHelper.Error("Error", ex);
            }
        }

        private static void InitCountyRecursion(TreeItem[] aAry, string aParent)
        {
            foreach (var item in aAry)
            {
                KeyValueUnionItem aItem = new KeyValueUnionItem();
                aItem.Key = item.value.Value.ToString();
                aItem.Value = item.name;
                aItem.Parent = aParent;

                m_CountyList.Add(aItem);
                // As in Init, a repeated key overwrites the dictionary entry while the list keeps
                // both items.
                m_CountyDict[aItem.Key] = aItem;

                if (item.children != null && item.children.Length > 0)
                {
                    // Each node's own key becomes its children's Parent, so following Parent links
                    // walks upward one level at a time.
                    InitCountyRecursion(item.children, aItem.Key);
                }
            }
        }

        #endregion
    }
}
