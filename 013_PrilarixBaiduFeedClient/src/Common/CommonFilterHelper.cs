/*
 * Turns code tables into lists of MEnumFilterItem for filter choices and caches each list for the
 * life of the process. One overload reads a BaiduFeedEnum's source table through
 * BaiduFeedEnumManager. The other takes a caller-given int-to-text dictionary under a
 * caller-chosen key. The two overloads keep separate static caches. Any failure is logged and
 * returns null, and a null result is never cached, so the next call tries again.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class CommonFilterHelper
    {
        /// <summary>
        /// 字典表方法
        /// </summary>
        private static Dictionary<string, List<MEnumFilterItem>> _dicFilterEnum = new Dictionary<string, List<MEnumFilterItem>>();

        /// <summary>
        /// 获取筛选
        /// </summary>
        /// <returns></returns>
        public static List<MEnumFilterItem> GetFilter(BaiduFeedEnum aType)
        {
            try
            {
                // The cache key is the enum value's ToString, which is its name, or its number
                // when the value has no name.
                if (_dicFilterEnum.ContainsKey(aType.ToString()))
                {
                    return _dicFilterEnum[aType.ToString()];
                }
                // The Key and Value of each entry in the returned table become Text and Value of a
                // filter item.
                var item = BaiduFeedEnumManager.GetSourceRe(aType);
                if (item == null)
                {
                    // A missing table returns null without caching, so it is looked up again next
                    // time.
                    return null;
                }
                var list = new List<MEnumFilterItem>();
                foreach (var ii in item)
                {
                    list.Add(new MEnumFilterItem()
                    {
                        Text = ii.Key,
                        Value = ii.Value
                    });
                }
                // Every later caller for this enum gets this same list instance, so changes one
                // caller makes to it are seen by all.
                _dicFilterEnum[aType.ToString()] = list;
                return list;
            }
            catch (Exception ex)
            {
                // Any exception from the lookup or the build ends here and returns null to the
                // caller.
                LogHelper.Log.Error("百度Feed.客户端.加载报错", ex);
                return null;
            }
        }

        /// <summary>
        /// 需要字典表
        /// </summary>
        private static Dictionary<string, List<MEnumFilterItem>> _dicFilter = new Dictionary<string, List<MEnumFilterItem>>();

        /// <summary>
        /// 获取筛选
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public static List<MEnumFilterItem> GetFilter(string aKey, Dictionary<int, string> aDic)
        {
            try
            {
                // The cache is checked before aDic is looked at. Once a key is cached, a different
                // dictionary passed with the same key is ignored.
                if (_dicFilter.ContainsKey(aKey))
                {
                    return _dicFilter[aKey];
                }
                // A null or empty dictionary gives null and caches nothing for the key.
                if (aDic == null || aDic.Count == 0)
                {
                    return null;
                }
                var list = new List<MEnumFilterItem>();
                // Text takes the dictionary's string and Value its int key. For example, an entry
                // {1:"A"} becomes Text "A" and Value 1, in the dictionary's enumeration order.
                foreach (var ii in aDic)
                {
                    list.Add(new MEnumFilterItem()
                    {
                        Text = ii.Value,
                        Value = ii.Key
                    });
                }
                _dicFilter[aKey] = list;
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("百度Feed.客户端.加载报错", ex);
                return null;
            }
        }

    }
}
