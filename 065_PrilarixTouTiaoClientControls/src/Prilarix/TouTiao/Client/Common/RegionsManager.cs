/*
 * Caches the Toutiao region tree in three static levels and answers lookups by code. Each getter
 * takes the shared lock, runs its level's loader the first time that level's list is null, then
 * reads the dictionary outside the lock; the int overloads only convert with ToString. Provinces
 * and the county tree come from RegionManager.GetAllRegion, while districts come from a
 * per-account Tools.ListToolsDistrictsInfo call that is reshaped before being flattened. Every
 * level keeps a list of all entries plus a key-to-entry dictionary over the same objects, and each
 * entry records its parent's key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Model;

namespace Prilarix.TouTiao.Client.Common
{
    public class RegionsManager
    {
        //省市区缓存数据，以及线程锁
        private static object _lock = new object();
        /// <summary>
        /// On a duplicate key the dictionary keeps the last entry while the list keeps both.
        /// </summary>
        private static Dictionary<string, KeyValueUnionItem> _provinces = null;
        private static List<KeyValueUnionItem> _allprovinces = null;//全部省数据
      
        private static Dictionary<string, KeyValueUnionItem> _counties = null;
        private static List<KeyValueUnionItem> _allcounties = null;//全部市数据


        /// <summary>
        /// Keyed by district code and, inside flagged subtrees, also by GeonameId, so it can hold
        /// more keys than _alldistricts has entries.
        /// </summary>
        private static Dictionary<string, KeyValueUnionItem> _districts = null;//区数据
        private static List<KeyValueUnionItem> _alldistricts = null;//全部区数据


        //特殊值，当地域实体为以下值时，不再向下获取地域实体
        private static List<int> _filterValues = new List<int> { 11, 12, 31, 50, 71, 81, 82 };

        /// <summary>
        /// 根据省份的编号获取省份实体
        /// </summary>
        /// <param name="aKeys">省份的编号</param>
        /// <returns>省份实体</returns>
        public static List<KeyValueUnionItem> GetProvinceByKeys(params string[] aKeys)
        {
            // Concurrent first callers wait here, so the load runs once. The loaders assign the
            // fields before fetching, so a failed fetch leaves an empty, non-null cache that later
            // calls do not reload.
            lock (_lock)
            {
                if (_allprovinces == null)
                {
                    LoadProvince();
                }
            }

            // Null or empty keys give null rather than an empty list. Unknown keys are skipped and
            // repeated keys are returned once per occurrence, so the result can be shorter or
            // longer than the distinct keys asked for.
            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (string key in aKeys)
            {
                KeyValueUnionItem value;
                if (_provinces.TryGetValue(key, out value))
                {
                    items.Add(value);
                }
            }
            return items;
        }

        /// <summary>
        /// 获取所有省份实体
        /// </summary>
        /// <returns>所有省份实体</returns>
        internal static List<KeyValueUnionItem> GetAllProvince()
        {
            lock (_lock)
            {
                if (_allprovinces == null)
                {
                    LoadProvince();
                }
            }
            // Returns the cached list itself, so a caller that changes it changes it for every
            // later caller.
            return _allprovinces;
        }

        /// <summary>
        /// 获取所有市级地域实体
        /// </summary>
        /// <returns>所有市级地域实体</returns>
        internal static List<KeyValueUnionItem> GetAllCounties()
        {
            lock (_lock)
            {
                if (_allcounties == null)
                {
                    LoadCounty();
                }
            }
            return _allcounties;
        }

        /// <summary>
        /// aAccId is used only by the first call that loads the cache. Later calls get the same
        /// data whatever account they pass.
        /// </summary>
        // The name RegionsDistrict calls for the account's district list.
        internal static List<KeyValueUnionItem> GetRegionsById(long aAccId) => GetAllDistricts(aAccId);

        internal static List<KeyValueUnionItem> GetAllDistricts(long aAccId)
        {
            lock (_lock)
            {
                if (_alldistricts == null)
                {
                    LoadDistrict(aAccId);
                }
            }
            return _alldistricts;
        }

        /// <summary>
        /// 根据省份的编号加载省份
        /// </summary>
        /// <param name="aKeys">省份的编号</param>
        /// <returns>省份</returns>
        public static List<KeyValueUnionItem> GetProvinceByKeys(params int[] aKeys)
        {
            lock (_lock)
            {
                if (_allprovinces == null)
                {
                    LoadProvince();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (int key in aKeys)
            {
                KeyValueUnionItem value;
                // Keys are stored as the plain decimal text of the code, so 31 is looked up as
                // "31".
                if (_provinces.TryGetValue(key.ToString(), out value))
                {
                    items.Add(value);
                }
            }
            return items;
        }

        /// <summary>
        /// 加载省份的方法
        /// </summary>
        private static void LoadProvince()
        {
            try
            {
                // Assigned before the fetch, so an exception still leaves these non-null.
                _allprovinces = new List<KeyValueUnionItem>();
                _provinces = new Dictionary<string, KeyValueUnionItem>();

                var res = RegionManager.GetAllRegion(QuaveNor.EPlatform.Toutiao);
                foreach (QuaveNor.Model.RegionItem item in res.Where(o => o != null && o.Level == 0 && o.Code != 0))
                {
                    KeyValueUnionItem province = new KeyValueUnionItem();
                    province.Key = item.Code.ToString();
                    province.Value = item.Name;
                    province.Parent = string.Empty;

                    _allprovinces.Add(province);

                    _provinces[province.Key] = province;

                    //如果不属于特殊值，则可以继续向下获取地域实体
                    if (!_filterValues.Contains(item.Code))
                    {
                        //如果有下一级，则获取下一级的市级地域实体
                        if ((item.Child != null) && (item.Child.Length > 0))
                        {
                            // Children of a province whose code is outside _filterValues go into
                            // the same list and index, parented to the province key. Their own
                            // children are not read, so this cache is at most two levels deep.
                            foreach (QuaveNor.Model.RegionItem child in item.Child)
                            {
                                KeyValueUnionItem county = new KeyValueUnionItem();
                                county.Key = child.Code.ToString();
                                county.Value = child.Name;
                                county.Parent = province.Key;

                                _allprovinces.Add(county);
                                _provinces[county.Key] = county;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; callers then see whatever the cache held when the
                // exception struck.
                Log4NetHelper.Log4NetHelper.Instance.Error("GetProvinceError", ex);
            }
        }


        /// <summary>
        /// 根据市级地域的编号获取市级地域
        /// </summary>
        /// <param name="aKeys">市级地域的编号</param>
        /// <returns>市级地域</returns>
        public static List<KeyValueUnionItem> GetCountyByKeys(params string[] aKeys)
        {
            lock (_lock)
            {
                if (_allcounties == null)
                {
                    LoadCounty();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (string key in aKeys)
            {
                KeyValueUnionItem value;
                // County keys include "x"-prefixed wrappers, so this overload can fetch a wrapper
                // such as "x11", which the int overload cannot reach.
                if (_counties.TryGetValue(key, out value))
                {
                    items.Add(value);
                }
            }
            return items;
        }



        /// <summary>
        /// 根据市级地域的编号获取市级地域
        /// </summary>
        /// <param name="aKeys">市级地域的编号</param>
        /// <returns>市级地域</returns>
        internal static List<KeyValueUnionItem> GetCountyByKeys(params int[] aKeys)
        {
            lock (_lock)
            {
                if (_allcounties == null)
                {
                    LoadCounty();
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (int key in aKeys)
            {
                KeyValueUnionItem value;
                if (_counties.TryGetValue(key.ToString(), out value))
                {
                    items.Add(value);
                }
            }
            return items;
        }


        /// <summary>
        /// 根据区的编号获取区
        /// </summary>
        /// <param name="aAccId">账户编号</param>
        /// <param name="aKeys">区的编号</param>
        /// <returns>区</returns>
        public static List<KeyValueUnionItem> GetDistrictByKeys(long aAccId, params string[] aKeys)
        {
            lock (_lock)
            {
                if (_alldistricts == null)
                {
                    LoadDistrict(aAccId);
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (string key in aKeys)
            {
                KeyValueUnionItem value;
                if (_districts.TryGetValue(key, out value))
                {
                    items.Add(value);
                }
            }
            return items;
        }


        /// <summary>
        /// 根据区的编号获取区
        /// </summary>
        /// <param name="aAccId">账户编号</param>
        /// <param name="aKeys">区的编号</param>
        /// <returns>区</returns>
        internal static List<KeyValueUnionItem> GetDistrictByKeys(long aAccId, params int[] aKeys)
        {
            lock (_lock)
            {
                if (_alldistricts == null)
                {
                    LoadDistrict(aAccId);
                }
            }

            if (aKeys == null || aKeys.Length == 0)
            {
                return null;
            }

            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (int key in aKeys)
            {
                KeyValueUnionItem value;
                if (_districts.TryGetValue(key.ToString(), out value))
                {
                    items.Add(value);
                }
            }
            return items;
        }



        /// <summary>
        /// 加载市级地域的方法
        /// </summary>
        private static void LoadCounty()
        {
            try
            {
                _allcounties = new List<KeyValueUnionItem>();
                _counties = new Dictionary<string, KeyValueUnionItem>();

                // Applies the same top-level filter as LoadProvince, but LoadProv walks the whole
                // subtree instead of one level.
                LoadProv(RegionManager.GetAllRegion(QuaveNor.EPlatform.Toutiao).FindAll(o => o != null && o.Level == 0 && o.Code != 0).ToArray(), string.Empty);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Log4NetHelper.Instance.Error("GetProvinceError", ex);
            }
        }

        /// <summary>
        /// Recursively flattens region items into the county cache. An item whose code is in
        /// _filterValues, or a Level 1 item without children, becomes two entries: a wrapper keyed
        /// "x"+code under the current parent and the plain code under that wrapper. Trace for code
        /// 11 with parent "": the else branch sets key "x11" and calls itself with this item alone
        /// and parent "x11". That call matches the parent test, adds "11" under "x11", loads the
        /// children under "11" and returns. Back here, "x11" is added under "".
        /// </summary>
        private static void LoadProv(QuaveNor.Model.RegionItem[] items, string aParent)
        {
            for (int i = 0; i < items.Length; i++)
            {
                KeyValueUnionItem county = new KeyValueUnionItem();
                county.Key = items[i].Code.ToString();
                county.Value = items[i].Name;
                county.Parent = aParent;

                //如果属于特殊值
                if (_filterValues.Contains(items[i].Code))
                {
                    //若为特殊值，则外层编号加“x”作为前缀，避免与自身编号重复
                    if (aParent == "x" + county.Key)
                    {
                        // Reached from the one-item call made below, since codes are integers and
                        // no real parent key starts with "x". The return ends only that call.
                        _allcounties.Add(county);
                        _counties[county.Key] = county;
                        if (items[i].Child != null && items[i].Child.Length > 0)
                        {
                            LoadProv(items[i].Child, county.Key);
                        }
                        return;
                    }
                    else
                    {
                        county.Key = "x" + county.Key;
                        // After this returns, execution falls through to the final add, which
                        // stores the wrapper under aParent.
                        LoadProv(new QuaveNor.Model.RegionItem[] { items[i] }, county.Key);
                    }
                }
                else
                {
                    //若为省直辖
                    if (items[i].Level == 1)
                    {
                        //如果无下级
                        if (items[i].Child == null || items[i].Child.Length == 0)
                        {
                            //外层编号加“x”作为前缀
                            if (aParent == "x" + county.Key)
                            {
                                _allcounties.Add(county);
                                _counties[county.Key] = county;
                                if (items[i].Child != null && items[i].Child.Length > 0)
                                {
                                    LoadProv(items[i].Child, county.Key);
                                }
                                return;
                            }
                            else
                            {
                                // Gives a childless Level 1 item the same wrapper-plus-plain shape
                                // as a filtered item.
                                county.Key = "x" + county.Key;
                                LoadProv(new QuaveNor.Model.RegionItem[] { items[i] }, county.Key);
                            }
                        }
                    }

                    //其他省级行政区
                    if (items[i].Child != null && items[i].Child.Length > 0)
                    {
                        // Children are loaded before this item is added, so for ordinary items
                        // descendants precede their ancestor in _allcounties. A wrapper is
                        // likewise added after its inner entry.
                        LoadProv(items[i].Child, county.Key);
                    }
                }

                _allcounties.Add(county);
                _counties[county.Key] = county;
            }

        }

        /// <summary>
        /// 加载区的方法
        /// </summary>
        private static void LoadDistrict(long aAccId)
        {
            try
            {
                // Set before the request, so an unsuccessful response leaves empty, non-null
                // caches that are not refetched.
                _alldistricts = new List<KeyValueUnionItem>();
                _districts = new Dictionary<string, KeyValueUnionItem>();

                var req = new DistrictInfoReq()
                {
                    AccountId = aAccId,
                    Codes = new string[] { "110000", "310000", "440000", "500000" },
                    Language = "zh-CN",
                    SubDistrict = ESubDistrictType.All
                };

                var res = Tools.ListToolsDistrictsInfo(aAccId, req);
                // This path returns without logging and leaves the caches empty.
                if (res.Status != EStatus.Success || res.Data == null || res.Data.SubDistricts == null)
                {
                    return;
                }

                //措施特殊处理
                var sub2 = res.Data.SubDistricts.First(p => p.Code == "310000")?.SubDistricts.FirstOrDefault()?.SubDistricts;
                // sub2, sub4 and sub3 take the children of the first child of the top-level
                // 310000, 500000 and 440000 entries. First throws if a code is missing, and the
                // catch logs it. An empty child list makes FirstOrDefault return null, which makes
                // the variable null.
                var sub4 = res.Data.SubDistricts.First(p => p.Code == "500000")?.SubDistricts.FirstOrDefault()?.SubDistricts;
                var sub3 = res.Data.SubDistricts.First(p => p.Code == "440000")?.SubDistricts.FirstOrDefault()?.SubDistricts;

                // Clears the level below each sub3 item's children, so the subtree taken from
                // 440000 keeps only sub3 items and their direct children.
                if (sub3 != null)
                {
                    foreach (var item in sub3)
                    {
                        if (item.SubDistricts != null)
                        {
                            foreach (var item1 in item.SubDistricts)
                            {
                                item1.SubDistricts = null;
                            }
                        }
                    }
                }

                //将子集挂到指定节点下
                foreach (var item in res.Data.SubDistricts)
                {
                    if ("110000".Equals(item.Code))
                    {
                        // Among 110000's children, the 310000 node gets sub3, the 440000 node gets
                        // sub2 and the 500000 node gets sub4, replacing their own children. First
                        // throws if any of the three is absent.
                        var s1 = item.SubDistricts.First(p => p.Code == "310000");
                        if (s1 != null)
                        {
                            s1.SubDistricts = sub3;
                        }
                        var s2 = item.SubDistricts.First(p => p.Code == "440000");
                        if (s2 != null)
                        {
                            s2.SubDistricts = sub2;
                        }
                        var s = item.SubDistricts.First(p => p.Code == "500000");
                        if (s != null)
                        {
                            s.SubDistricts = sub4;
                        }
                        break;
                    }
                }

                // Only 110000's children, with the grafted lists, reach the cache, at the top
                // level with an empty parent. The other top-level entries serve only as graft
                // sources.
                LoadDistrict(res.Data.SubDistricts.First(o => o.Code == "110000")?.SubDistricts, res.Data.Version, string.Empty, false);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Log4NetHelper.Instance.Error("LoadDistrictError", ex);
            }
        }

        /// <summary>
        /// Depth-first: each item is added to the list and index and tagged with the response
        /// Version, then its children follow under its code.
        /// </summary>
        private static void LoadDistrict(SubDistrictInfo[] items, string ver, string aParent, bool ignoreGeonameId = false)
        {
            // A loop-level copy that is not reset per item. Once an "others" item sets it, later
            // siblings and their descendants inherit the value until another "others" item changes
            // it.
            var ignoreGeonameIdFlag = ignoreGeonameId;
            for (int i = 0; i < items.Length; i++)
            {
                KeyValueUnionItem item = new KeyValueUnionItem();
                item.Key = items[i].Code;
                item.Value = items[i].Name;
                item.Parent = aParent;
                item.Tag = ver;

                _alldistricts.Add(item);
                _districts[item.Key] = item;

                // string.Contains on the comma-joined text, so 310104 gives true.
                if ("others".Equals(items[i].Level))
                {
                    //措施
                    ignoreGeonameIdFlag = "110108,310101,310104,440104".Contains(items[i].Code);
                }

                //措施：兼容原GeonameId数据使用
                if (ignoreGeonameIdFlag)
                {
                    // Adds a second key pointing at the same entry. It goes into the index only,
                    // not the list, and overwrites any entry whose code equals that number.
                    _districts[items[i].GeonameId.ToString()] = item;
                }
                if (items[i].SubDistricts != null && items[i].SubDistricts.Length > 0)
                {
                    LoadDistrict(items[i].SubDistricts, ver, item.Key, ignoreGeonameIdFlag);
                }
            }

        }



    }
}
