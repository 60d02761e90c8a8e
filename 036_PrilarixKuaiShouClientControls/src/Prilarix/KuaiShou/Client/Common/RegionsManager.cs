/*
 * Builds cached region lists from the bundled res/tencentRegion.json resource. The province list
 * holds level-1 regions plus their direct children, and the county list holds the whole tree in
 * depth-first order. Both loaders share one parsed copy of the regions, and the getters build each
 * list lazily on first use under loadlock. Each entry becomes a KeyValueUnionItem with the id as
 * Key, the name as Value, full_name as Tag and the parent's Key as Parent.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Item = QuaveNor.Kuaishou.Region.List.Item;

namespace Prilarix.KuaiShou.Client.Common
{
    public class RegionsManager
    {
        /// <summary>
        /// Holds the values of the dictionary deserialized from the resource. Whichever loader runs
        /// first fills it, and the other loader reuses it.
        /// </summary>
        private static Dictionary<int, Item>.ValueCollection mRegions = null;

        private static List<Item> mRegionList = null;

        private static List<KeyValueUnionItem> mProvinceList = null;

        public static List<KeyValueUnionItem> GetProvinceList()
        {
            // Loading happens inside the lock so that concurrent first calls parse the resource
            // only once. The list itself is read after the lock is released.
            lock (loadlock)
            {
                if (mProvinceList == null)
                {
                    LoadProvinceList();
                }
            }

            return mProvinceList;
        }
        public static List<KeyValueUnionItem> GetProvinceList(List<long> aRegionIds)
        {
            lock (loadlock)
            {
                if (mProvinceList == null)
                {
                    LoadProvinceList();
                }
            }

            // Null or empty ids return null rather than an empty list. Each Key is parsed to long
            // for matching, so second-level entries can match as well as provinces, and results
            // keep list order.
            if (aRegionIds == null || aRegionIds.Count == 0)
            {
                return null;
            }
            return mProvinceList.FindAll(c =>
            {
                return aRegionIds.Contains(c.Key.ToLong());
            });
        }

        private static List<KeyValueUnionItem> mCountyList = null;

        public static List<KeyValueUnionItem> GetCountyList()
        {
            lock (loadlock)
            {
                if (mCountyList == null)
                {
                    LoadCountyList();
                }
            }

            return mCountyList;
        }
        public static List<KeyValueUnionItem> GetCountyList(List<long> aRegionIds)
        {
            lock (loadlock)
            {
                if (mCountyList == null)
                {
                    LoadCountyList();
                }
            }

            return mCountyList.FindAll(c =>
            {
                return aRegionIds.Contains(c.Key.ToLong());
            });
        }

        /// <summary>
        /// Guards lazy loading of both lists and of the shared region data. The Load methods are
        /// called only while this lock is held.
        /// </summary>
        private static object loadlock = new object();
        private static void LoadProvinceList()
        {
            try
            {
                if (mRegions == null)
                {
                    mRegions = Prilarix.Common.MyJson.Deserialize<Dictionary<int, QuaveNor.Kuaishou.Region.List.Item>>(AppConfig.GetResurce("res/tencentRegion.json")).Values;

                    mRegionList = new List<QuaveNor.Kuaishou.Region.List.Item>();
                    mRegionList.AddRange(mRegions);
                }

                mProvinceList = new List<KeyValueUnionItem>();
                // Children are found by matching parent to the province id, and only when the
                // province's children array is non-empty. Grandchildren are not added. For
                // example, province 5 with cities 7 and 8 yields entries 5 (Parent empty), then 7
                // and 8 (Parent "5").
                foreach (var _RegionItem in mRegionList.FindAll(p=>{ return p.level == 1; }))
                {
                    var oarr = new KeyValueUnionItem();
                    oarr.Key = _RegionItem.id.ToString();
                    oarr.Value = _RegionItem.name;
                    oarr.Parent = string.Empty;
                    oarr.Tag = _RegionItem.full_name;
                    mProvinceList.Add(oarr);
                    if (_RegionItem.children != null && _RegionItem.children.Length > 0)
                    {
                        foreach (var o in mRegionList.FindAll(p => { return p.parent == _RegionItem.id; }))
                        {
                            var oarr2 = new KeyValueUnionItem();
                            oarr2.Key = o.id.ToString();
                            oarr2.Value = o.name;
                            oarr2.Parent = oarr.Key;
                            oarr2.Tag = o.full_name;
                            mProvinceList.Add(oarr2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the getter returns whatever
                // mProvinceList holds at that point, possibly null.
                Prilarix.Control.Log.Log.Instance.Error("加载 RegionsManager 地区列表信息 出错", ex);
            }
        }
        private static void LoadCountyList()
        { 
            try
            {
                if (mRegions == null)
                {
                    mRegions = Prilarix.Common.MyJson.Deserialize<Dictionary<int, QuaveNor.Kuaishou.Region.List.Item>>(AppConfig.GetResurce("res/tencentRegion.json")).Values;

                    mRegionList = new List<QuaveNor.Kuaishou.Region.List.Item>();
                    mRegionList.AddRange(mRegions);
                }

                mCountyList = new List<KeyValueUnionItem>();
                // Starts from parent 0 with an empty parent key, so top-level regions are those
                // whose parent is 0.
                AddCountyList(0,string.Empty);
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("加载 RegionsManager 地区列表信息 出错", ex);
            }
        }
        private static void AddCountyList(long parent,string parentkey)
        {
            // Each region is added before its descendants. Recursion descends only when the
            // children array is non-empty, but the links themselves come from the parent field.
            // Example: region 5 with child 7, which has child 9, gives 5, 7, 9 with Parents "",
            // "5", "7".
            foreach (var _RegionItem in mRegionList.FindAll(p=>{ return p.parent == parent; }))
            {
                var oarr = new KeyValueUnionItem();
                oarr.Key = _RegionItem.id.ToString();
                oarr.Value = _RegionItem.name;
                oarr.Parent = parentkey;
                oarr.Tag = _RegionItem.full_name;
                mCountyList.Add(oarr);

                if (_RegionItem.children != null && _RegionItem.children.Length > 0)
                {
                    AddCountyList(_RegionItem.id, oarr.Key);
                }
            }
        }
    }
}
