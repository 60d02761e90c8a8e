/*
 * Converts filter settings between the Chinese labels used in exported sheets and the keys, ids or
 * codes stored on materials, with a method for each direction for most settings. Label-to-key
 * methods take one string, usually split on ';', and return an array or a nullable int.
 * Key-to-label methods join the matched labels back with ';', except shop crowds, which use a
 * full-width comma. The label 不过滤 stands for no filter and maps to "0", an empty string, null or 0
 * depending on the setting. Negative industries come from BaiduFeedEnumManager, audiences from a
 * per-account database query and shop crowds from a per-account cache, each fetched again on every
 * call; the other settings use fixed switch tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using MaterialLibraryFilterCondition = QuaveNor.Feed.Baidu.MaterialLibraryFilterCondition;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// 获取兴趣行业返回值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string[] GetNegativeKeyNew(string value)
        {
            // Null or empty input returns null, while 不过滤 returns the single code "0", so callers
            // can tell an unset cell from an explicit no-filter.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            List<string> returns = new List<string>();
            if ("不过滤".Equals(value))
            {
                returns.Add("0");
            }
            else
            {
                // The lookup list is rebuilt from the NegativeIndustry enum source on each call;
                // Parent is filled only for entries above level 1 and is not used by the matching
                // below.
                List<KeyValueUnionItem> source = new List<KeyValueUnionItem>();
                foreach (var item in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.NegativeIndustry))
                {
                    KeyValueUnionItem keyValueUnionItem = new KeyValueUnionItem();
                    keyValueUnionItem.Key = item.Key.ToString();
                    keyValueUnionItem.Value = item.Value.desc;
                    if (item.Value.level>1)
                    {
                        keyValueUnionItem.Parent = item.Value.pId.ToString();
                    }
                    source.Add(keyValueUnionItem);
                }

                string[] arr = value.Split(';');
                if (arr == null || arr.Length == 0)
                {
                    return null;
                }
                // Each name is matched exactly against Value and the first match wins; a name with
                // no match still adds "0", so the output keeps one entry per input name. Example:
                // "A;B" where only A is an entry with key 12 gives ["12", "0"].
                foreach (string item in arr)
                {
                    var entity = source.Find(p => p.Value.Equals(item));
                    returns.Add(entity == null ? "0" : entity.Key);
                }
            }
            return returns.ToArray();
        }

        /// <summary>
        /// 获取兴趣行业翻译值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string GetNegativeValueNew(string[] value)
        {
            // Null or empty input returns null, and only the exact one-element array ["0"] gives
            // 不过滤.
            if (value == null || value.Length == 0)
            {
                return null;
            }
            if (value.Length == 1 && "0".Equals(value[0]))
            {
                return "不过滤";
            }
            List<KeyValueUnionItem> source = new List<KeyValueUnionItem>();
            foreach (var item in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.NegativeIndustry))
            {
                KeyValueUnionItem keyValueUnionItem = new KeyValueUnionItem();
                keyValueUnionItem.Key = item.Key.ToString();
                keyValueUnionItem.Value = item.Value.desc;
                if (item.Value.level > 1)
                {
                    keyValueUnionItem.Parent = item.Value.pId.ToString();
                }
                source.Add(keyValueUnionItem);
            }
            StringBuilder stringBuilder = new StringBuilder();
            // Keys are compared as strings and keys with no entry are dropped. Example: ["12",
            // "99"] where only 12 exists, named A, gives "A"; if no key matches, the result is an
            // empty string rather than null.
            foreach (string item in value)
            {
                var entity = source.Find(p => p.Key.Equals(item));
                if (entity != null)
                {
                    stringBuilder.Append(entity.Value + ";");
                }
            }
            return stringBuilder.ToString().TrimEnd(';');
        }

        /// <summary>
        /// Unlike GetNegativeKeyNew, this keeps the names themselves instead of looking up keys;
        /// 不过滤 becomes one empty string and null or empty input returns null.
        /// </summary>
        static string[] GetNegativeKey(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            List<string> returns = new List<string>();
            if ("不过滤".Equals(value))
            {
                returns.Add(string.Empty);
            }
            else
            {
                var arr = value.Split(';');
                if (arr == null || arr.Length == 0)
                {
                    return null;
                }
                // Repeated names are kept once in first-seen order, and empty pieces from doubled
                // separators are kept as well. Example: "a;b;;a" gives ["a", "b", ""].
                foreach (var item in arr)
                {
                    if (!returns.Contains(item))
                    {
                        returns.Add(item);
                    }
                }
            }
            return returns.ToArray();
        }

        /// <summary>
        /// Returns null both for empty input and for 不过滤, so the caller cannot tell them apart;
        /// otherwise it returns the ids of the audience packages whose names match, which may be an
        /// empty array.
        /// </summary>
        static string[] GetAudience(long accountId, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            List<string> returns = new List<string>();
            if ("不过滤".Equals(value))
            {
                return null;
            }
            else
            {
                List<GridAudienceItem> source = new List<GridAudienceItem>();
                Data.V3.SqlColumn[] select = {
                                                     MaterialExtAudiencePackage.GroupId,
                                                     MaterialExtAudiencePackage.GroupName,
                                                     MaterialExtAudiencePackage.CreateTime,
                                                     MaterialExtAudiencePackage.GroupTypeDesc,
                                                 };

                // Only packages with GroupStatus 3 are loaded, from the table index that
                // DBKeyHelper.GetTableIndex(9, accountId) returns; a null reader result makes the
                // method return null.
                var whereBuilder = new Prilarix.Data.V3.WhereBuilder();

                whereBuilder.And(MaterialExtAudiencePackage.GroupStatus == 3);
                var table = MaterialExtAudiencePackage.Select(select);
                table.WhereBuilder = whereBuilder;
                var queryresult = table.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read();


                if (queryresult == null) return null;

                // GroupId and CreateTime are cast to string before conversion, so a non-string
                // value in those columns throws InvalidCastException; CreateTime is formatted but
                // only the id and name take part in matching.
                foreach (var row in queryresult)
                {
                    GridAudienceItem item = new GridAudienceItem();
                    item.AudienceId = ((string)row[MaterialExtAudiencePackage.GroupId]).ToLong(0);
                    item.AudienceType = row[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                    item.AudienceName = row[MaterialExtAudiencePackage.GroupName].ToString();
                    item.CreateTime = ((string)row[MaterialExtAudiencePackage.CreateTime]).ToDateTime().ToString("yyyy-MM-dd");
                    source.Add(item);
                }
                string[] arr = value.Split(';');
                if (arr == null || arr.Length == 0)
                {
                    return null;
                }
                // Names are matched exactly and the first package with that name wins; unmatched
                // names are dropped, so the result can be shorter than the input.
                foreach (string item in arr)
                {
                    var entity = source.Find(p => p.AudienceName.Equals(item));
                    if (entity != null)
                    {
                        returns.Add(entity.AudienceId.ToString());
                    }
                }
            }
            return returns.ToArray();
        }

        /// <summary>
        /// Runs the same query as GetAudience, but empty input returns 不过滤 and a null reader result
        /// returns an empty string.
        /// </summary>
        static string GetAudienceValue(long accountId, string[] value)
        {
            if (value == null || value.Length == 0)
            {
                return "不过滤";
            }
            StringBuilder stringBuilder = new StringBuilder();
            List<GridAudienceItem> source = new List<GridAudienceItem>();
            Data.V3.SqlColumn[] select = {
                                                     MaterialExtAudiencePackage.GroupId,
                                                     MaterialExtAudiencePackage.GroupName,
                                                     MaterialExtAudiencePackage.CreateTime,
                                                     MaterialExtAudiencePackage.GroupTypeDesc,
                                                 };

            var whereBuilder = new Prilarix.Data.V3.WhereBuilder();

            whereBuilder.And(MaterialExtAudiencePackage.GroupStatus == 3);

            var table = MaterialExtAudiencePackage.Select(select);
            table.WhereBuilder = whereBuilder;
            var queryresult = table.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read();


            if (queryresult == null) return string.Empty;

            foreach (var row in queryresult)
            {
                GridAudienceItem item = new GridAudienceItem();
                item.AudienceId = ((string)row[MaterialExtAudiencePackage.GroupId]).ToLong(0);
                item.AudienceType = row[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                item.AudienceName = row[MaterialExtAudiencePackage.GroupName].ToString();
                item.CreateTime = ((string)row[MaterialExtAudiencePackage.CreateTime]).ToDateTime().ToString("yyyy-MM-dd");
                source.Add(item);
            }
            // Ids are matched against each package's AudienceId turned back into a string, so
            // "01001" or " 1001" does not match id 1001. Example: ["1001", "7"] where only 1001
            // exists, named X, gives "X".
            foreach (string item in value)
            {
                var entity = source.Find(p => p.AudienceId.ToString().Equals(item));
                if (entity != null)
                {
                    stringBuilder.Append(entity.AudienceName + ";");
                }
            }

            return stringBuilder.ToString().TrimEnd(';');
        }

        /// <summary>
        /// 获取店铺人群翻译值
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        static string GetShopCrowdValue(long accountId, string[] values)
        {
            // Both empty input and a null crowd dictionary return 不过滤.
            if (values == null || values.Length == 0)
            {
                return "不过滤";
            }

            var shopCrowdDictionary = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(accountId);
            if (shopCrowdDictionary ==null)
            {
                return "不过滤";
            }
            List<ShopCrowd> shopCrowds = new List<ShopCrowd>();
            // Only the first dictionary entry is read and its Value is deserialized into the crowd
            // list; if the dictionary is empty or that Value is null, the method falls through to
            // 不过滤.
            if (shopCrowdDictionary.FirstOrDefault().Value != null)
            {
                shopCrowds=shopCrowdDictionary.FirstOrDefault().Value.Deserialize<List<ShopCrowd>>();
                List<string> results = new List<string>();
                // When ids are given but none matches, the joined result is an empty string, not
                // 不过滤.
                foreach (var item in values)
                {
                    // Ids that do not parse as an Int32 or are not in the list are skipped.
                    int crowdId;
                    var crowd = int.TryParse(item, out crowdId) ? shopCrowds.Find(p => p.CrowdId == crowdId) : null;
                    if (crowd != null)
                    {
                        results.Add(crowd.CrowdName);
                    }
                }
                // Names are joined with a full-width comma; GetShopCrowdKey splits on both the
                // full-width and the ASCII comma, so a string exported here is split when read back.
                return string.Join("，", results);
            }
            return "不过滤";
        }

        /// <summary>
        /// 获取店铺人群键值
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="Values"></param>
        /// <returns></returns>
        static Dictionary<ShopCrowdType, string[]> GetShopCrowdKey(long accountId, string Values)
        {
            // Empty, null and 不过滤 all return null; the empty test uses ==, so a string of spaces
            // is still treated as a list of names.
            if (Values==string.Empty || Values==null|| "不过滤".Equals(Values))
            {
                return null;
            }
            var shopCrowdDictionary = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(accountId);
            if (shopCrowdDictionary ==null)
            {
                return null;
            }
            List<ShopCrowd> shopCrowds = new List<ShopCrowd>();
            // The result has a single entry keyed by the ShopCrowdType of the first cache entry,
            // so every matched crowd is filed under that one type; its array is empty when no name
            // matches.
            if (shopCrowdDictionary.FirstOrDefault().Value != null)
            {
                shopCrowds=shopCrowdDictionary.FirstOrDefault().Value.Deserialize<List<ShopCrowd>>();
                List<string> results = new List<string>();
                // Pieces are not trimmed, so in "A, B" the name A can match but " B" cannot.
                foreach (var item in Values.Split(',', '，').ToList())
                {
                    // Each name must exactly match a CrowdName. A name without a match is skipped.
                    var crowd = shopCrowds.Find(p => p.CrowdName == item);
                    if (crowd != null)
                    {
                        results.Add(crowd.CrowdId.ToString());
                    }
                }
                return new Dictionary<ShopCrowdType, string[]>()
                {
                    {
                        shopCrowdDictionary.FirstOrDefault().Key, results.ToArray()
                    }
                };
            }
            return null;
        }

        /// <summary>
        /// Unknown labels, including null, return null, while 不过滤 returns 0, so null means
        /// unrecognised rather than no filter.
        /// </summary>
        static int? GetMaterialsBackUrlConvertType(string Value)
        {
            switch (Value)
            {
                case "不过滤":
                    return 0;
                case "看大image图片":
                    return 1;
                case "看大图片加载":
                    return 2;
                case "看大图片点击":
                    return 3;
                case "转化类型4":
                    return 4;
            }
            return null;
        }

        /// <summary>
        /// 0, null and any value outside 1 to 4 all map back to 不过滤, so converting 9 to a label and
        /// back gives 0, not 9.
        /// </summary>
        static string GetMaterialsBackUrlConvertTypeValue(int? value)
        {
            switch (value)
            {
                case 1:
                    return "看大image图片";
                case 2:
                    return "看大图片加载";
                case 3:
                    return "看大图片点击";
                case 4:
                    return "转化类型4";
            }
            return "不过滤";
        }

        /// <summary>
        /// There is no entry for 不过滤 here, so it returns null like any other unknown label.
        /// </summary>
        static int? GetMaterialLandingPageFetchType(string Value)
        {
            switch (Value)
            {
                case "H5页面抓取":
                    return 1;
                case "当日视频呈现率/H5页面抓取":
                    return 2;
                case "微页面抓取":
                    return 3;
                case "直播间抓取":
                    return 4;
                case "示例商家全店抓取":
                    return 5;
            }
            return null;
        }


        /// <summary>
        /// Values outside 1 to 5, including null, return null rather than a label, so only 1 to 5
        /// survive a round trip through both methods.
        /// </summary>
        static string GetMaterialLandingPageFetchTypeValue(int? value)
        {
            switch (value)
            {
                case 1:
                    return "H5页面抓取";
                case 2:
                    return "当日视频呈现率/H5页面抓取";
                case 3:
                    return "微页面抓取";
                case 4:
                    return "直播间抓取";
                case 5:
                    return "示例商家全店抓取";
            }
            return null;
        }

        /// <summary>
        /// 不过滤 yields ["0"], and labels other than the three known ones are dropped, so a cell
        /// holding only unknown labels gives an empty array rather than null.
        /// </summary>
        static string[] GetFilterCategory(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            List<string> results = new List<string>();
            if ("不过滤".Equals(value))
            {
                results.Add("0");
            }
            else
            {
                string[] arr = value.Split(';');
                foreach (string item in arr)
                {
                    switch (item)
                    {
                        case "设计素材素材问题视频畅读跨第三方":
                            results.Add("CATEGORY_AAA");
                            break;
                        case "设计素材问题赞助类标题错别字":
                            results.Add("CATEGORY_BBB");
                            break;
                        case "设计素材问题买家秀26565别自摆拍唯美意境":
                            results.Add("CATEGORY_CCC");
                            break;
                        default:
                            break;
                    }
                }
            }
            return results.ToArray();
        }

        static string GetFilterCategoryValue(string[] value)
        {
            // && binds tighter than ||, so the "0" test applies only to a one-element array; ["0",
            // "CATEGORY_AAA"] skips the "0" and gives the first label alone.
            if (value == null || value.Length == 0 || value.Length == 1 && "0".Equals(value[0]))
            {
                return "不过滤";
            }
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string item in value)
            {
                switch (item)
                {
                    case "CATEGORY_AAA":
                        // Each label is followed by ';', and the TrimEnd below removes the last one.
                        stringBuilder.Append("设计素材素材问题视频畅读跨第三方" + ";");
                        break;
                    case "CATEGORY_BBB":
                        stringBuilder.Append("设计素材问题赞助类标题错别字" + ";");
                        break;
                    case "CATEGORY_CCC":
                        stringBuilder.Append("设计素材问题买家秀26565别自摆拍唯美意境" + ";");
                        break;
                    default:
                        break;
                }
            }
            return stringBuilder.ToString().TrimEnd(';');
        }

        /// <summary>
        /// Empty input and 不过滤 both yield ["0"]; the other label-to-key methods in this file return
        /// null for empty input instead.
        /// </summary>
        static string[] GetMaterialFollow(string value)
        {
            List<string> results = new List<string>();
            if (string.IsNullOrEmpty(value) || "不过滤".Equals(value))
            {
                results.Add("0");
            }
            else
            {
                // With several '|' groups only the first one starting with 设计素材问题赞助类标题错别字 is used,
                // after every occurrence of that text is removed; if no group starts with it, the
                // result is empty. With one group the whole string is split and nothing is
                // removed. Example: "X|设计素材问题赞助类标题错别字类型2;类型3" gives ["TYPE_2", "TYPE_3"], while
                // "设计素材问题赞助类标题错别字类型2" alone gives an empty array.
                string[] groups = value.Split('|');
                if (groups.Length != 0)
                {
                    string[] items = null;
                    if (groups.Length > 1)
                    {
                        string group = groups.Find(p => p.StartsWith("设计素材问题赞助类标题错别字"));
                        if (!string.IsNullOrEmpty(group))
                        {
                            group = group.Replace("设计素材问题赞助类标题错别字", "");
                            items = group.Split(';');
                        }
                    }
                    else
                    {
                        items = groups[0].Split(';');
                    }
                    if (items != null)
                    {
                        // Items other than 类型1 to 类型6 are dropped, and each known item adds its
                        // code once per occurrence, so a repeated item gives a repeated code.
                        foreach (string item in items)
                        {
                            switch (item)
                            {
                                case "类型1":
                                    results.Add("CATEGORY_CCC");
                                    break;
                                case "类型2":
                                    results.Add("TYPE_2");
                                    break;
                                case "类型3":
                                    results.Add("TYPE_3");
                                    break;
                                case "类型4":
                                    results.Add("TYPE_4");
                                    break;
                                case "类型5":
                                    results.Add("TYPE_5");
                                    break;
                                case "类型6":
                                    results.Add("TYPE_6");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return results.ToArray();
        }
    }
}
