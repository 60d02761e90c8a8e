/*
 * Builds the lookup lists for the material editing window from app configuration and from
 * per-account databases. Each list method turns rows into KeyValueItem entries, with Key as the id
 * and Value as display text. Query methods select the account's database through
 * DBKeyHelper.GetDBIndex(aid), build a select command with sort, joins and filters, then read the
 * rows. Most of them return an empty list when aid is not positive, and log and swallow
 * exceptions, returning whatever rows were collected before the failure. Industry names are loaded
 * once into a static cache shared by later calls, and the image queries match an OR of exact
 * width/height pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.BelnoDex.Material;
using QuaveNor.Thumbnail;
using static QuaveNor.Ellanix.Account;
using HcDb = Prilarix.Data.V3.HuiChuan;
using EDeliveryMode = QuaveNor.Feed.Lanmenia.EDeliveryMode;
using LogUtil = App.LogUtil;

namespace Prilarix.HuiChuan.Client.Windows.Material
{
    internal static partial class StampParser
    {
        #region 数据库读取

        /// <summary>
        /// Industry id to name cache. It is filled on the first GetRecommendIndustry call by
        /// flattening the configured industry tree, and it is only rebuilt while it is null, so
        /// later changes to the configured source are not picked up.
        /// </summary>
        private static Dictionary<int, string> _industryDic;

        private static Dictionary<string, ELocalMateriayType> _localMaterialTypeDic;

        /// <summary>
        /// 各媒介素材尺寸
        /// </summary>
        public static Dictionary<EMaterialEditType, List<Size>> MaterialSizeDic = new Dictionary<EMaterialEditType, List<Size>>()
        {
            {
                EMaterialEditType.Image,
                new List<Size>()
                {
                    new Size(1104, 1472) //尺寸：1104*1472 
                }
            },
            {
                EMaterialEditType.Htnl5,
                new List<Size>()
                {
                    new Size(640, 960), //尺寸：640*960
                    new Size {Width = 720, Height = 1080}, //尺寸：720*1080
                    new Size {Width = 750, Height = 1300}, //尺寸：750*1300
                }
            },
            {
                EMaterialEditType.Video,
                new List<Size>()
                {
                    new Size(1104, 1600) //尺寸：1104*1600
                }
            },
        };

        /// <summary>
        /// 获取账号，过滤不符合条件的账号
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<KeyValueItem> GetListDataAccount()
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            // With no configured accounts the loop is skipped and an empty list is returned, never
            // null.
            if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
                return source;

            foreach (AccItem item in AppConfig.AccountList)
            {
                // An account is kept only when IsFilterAcc returns true for its platform and id,
                // and a false result skips it.
                if (!AppConfig.IsFilterAcc((int)item.Plat, item.Aid))
                {
                    continue;
                }
                // Value reads as "id、name", for example "123、ShopA". Tag carries the whole AccItem
                // so callers can reach the platform and other fields without another lookup.
                source.Add(new KeyValueItem()
                {
                    Key = item.Aid.ToString(),
                    Value = $"{item.Aid}、{item.AName}",
                    Tag = item,
                });
            }
            return source;
        }


        /// <summary>
        /// 获取支持OCPM投放方式的账号
        /// </summary>
        /// <returns></returns>
        internal static List<KeyValueItem> GetListDataOcpmAccount()
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
                return source;

            foreach (AccItem item in AppConfig.AccountList)
            {
                // For each account this reads the scalar DeliveryMode value from that account's
                // own database and parses it as a JSON int array. Only this result decides
                // inclusion. For example "[1,2]" keeps the account and "[1]" drops it.
                int[] deliveryModeArray = MyJson.Deserialize<int[]>(HcDb.Account.Select(HcDb.Account.DeliveryMode).ExecuteScalar(DBKeyHelper.GetDBIndex(item.Aid)));
                // A null parse result is treated like an array without 2, so the account is left
                // out.
                if (deliveryModeArray != null && deliveryModeArray.Contains(2))
                {
                    source.Add(new KeyValueItem()
                    {
                        Key = item.Aid.ToString(),
                        Value = $"{item.Aid}、{item.AName}",
                    });
                }
            }
            return source;
        }


        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <param name="aid"></param>
        internal static List<KeyValueItem> GetListDataGroup(long aid)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                // Non-positive ids have no database to select, so the method returns before
                // building any command.
                if (aid <= 0)
                {
                    return source;
                }

                var cmd = HcDb.Group.Select(HcDb.Group.GroupId, HcDb.GroupList.GroupName);
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.Group.GroupId, false);
                // Read() yields rows indexed by column descriptor. Each column is cast straight to
                // string below, so a value of another type would throw and end the list early
                // through the catch.
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    var groupId = (string)item[HcDb.Group.GroupId];
                    var groupName = (string)item[HcDb.GroupList.GroupName];
                    // In this overload Value is the bare group name, with an empty string for a
                    // null name. The objectiveType overloads instead show "id、name".
                    source.Add(new KeyValueItem()
                    {
                        Key = groupId,
                        Value = groupName ?? "",
                    });
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataGroup)}", ex);
            }
            return source;
        }

        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <param name="aid">账户id</param>
        /// <param name="objectiveType">目标</param>
        internal static List<KeyValueItem> GetListDataGroup(long aid, int objectiveType)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                if (aid <= 0)
                {
                    return source;
                }

                var cmd = HcDb.Group.Select(HcDb.Group.GroupId, HcDb.GroupList.GroupName);
                // Same query as the one-argument overload, but limited to groups whose
                // ObjectiveType equals the given value.
                cmd.WhereBuilder = HcDb.Group.ObjectiveType == objectiveType;
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.Group.GroupId, false);
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    var groupId = (string)item[HcDb.Group.GroupId];
                    var groupName = (string)item[HcDb.GroupList.GroupName];
                    source.Add(new KeyValueItem()
                    {
                        Key = groupId,
                        Value = $"{groupId}、{groupName}",
                    });
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataGroup)}", ex);
            }
            return source;
        }

        /// <summary>
        /// 获取OCPM分组列表
        /// </summary>
        /// <param name="aid">账户id</param>
        /// <param name="objectiveType">目标</param>
        internal static List<KeyValueItem> GetOcpmListDataGroup(long aid, int objectiveType)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                if (aid <= 0)
                {
                    return source;
                }

                var cmd = HcDb.Group.Select(HcDb.Group.GroupId, HcDb.GroupList.GroupName);
                // Inner joins through PlanList to Plan keep only groups that have at least one
                // plan row. No distinct is applied, so a group with several plans yields one entry
                // per joined row.
                cmd.InnerJoin(HcDb.PlanList, new ColumnPair(HcDb.Group.GroupId, HcDb.PlanList.GroupId));
                cmd.InnerJoin(HcDb.Plan, new ColumnPair(HcDb.PlanList.PlanId, HcDb.Plan.PlanId));
                cmd.WhereBuilder = HcDb.Group.ObjectiveType == objectiveType;
                // The And narrows the objective-type filter to groups whose DeliveryMode is 2, the
                // same value GetListDataOcpmAccount looks for in the account's array.
                cmd.WhereBuilder.And(HcDb.Group.DeliveryMode == 2);
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.Group.GroupId, false);

                cmd.GetSqlText(DBKeyHelper.GetDBIndex(aid));
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    var groupId = (string)item[HcDb.Group.GroupId];
                    var groupName = (string)item[HcDb.GroupList.GroupName];
                    source.Add(new KeyValueItem()
                    {
                        Key = groupId,
                        Value = $"{groupId}、{groupName}",
                    });
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataGroup)}", ex);
            }
            return source;
        }


        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="groupId"></param>
        internal static List<KeyValueItem> GetListDataPlan(long aid, long groupId)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                if (aid <= 0)
                {
                    return source;
                }

                // Group.DeliveryMode is selected through the join on GroupId, so each plan row can
                // be filtered by its group's delivery mode in the loop.
                var cmd = HcDb.PlanList.Select(HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Group.DeliveryMode);
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.Plan.PlanId, false);
                cmd.InnerJoin(HcDb.Plan, new ColumnPair(HcDb.PlanList.PlanId, HcDb.Plan.PlanId));
                cmd.InnerJoin(HcDb.Group, new ColumnPair(HcDb.PlanList.GroupId, HcDb.Group.GroupId));
                // Only plans belonging to the given group are read. A groupId with no plans gives
                // an empty list.
                cmd.WhereBuilder = HcDb.PlanList.GroupId == groupId;
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    // The stored delivery mode is compared as text. "D" formats the OCPM enum as
                    // its underlying integer, and a row is kept when its DeliveryMode text
                    // contains that digit string anywhere, such as inside a JSON array.
                    if (item[HcDb.Group.DeliveryMode].ToString().Contains(EDeliveryMode.OCPM.ToString("D")))
                    {
                        var planId = (string)item[HcDb.PlanList.PlanId];
                        var planName = (string)item[HcDb.PlanList.PlanName];
                        source.Add(new KeyValueItem()
                        {
                            Key = planId,
                            Value = $"{planId}、{planName}"
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataPlan)}", ex);
            }
            return source;
        }

        /// <summary>
        /// 获取计划列表
        /// </summary>
        /// <param name="aid"></param>
        internal static List<KeyValueItem> GetListDataPlan(long aid)
        {
            // Unlike the overload above, this lists every plan of the account with no group or
            // delivery-mode filter.
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                if (aid <= 0)
                {
                    return source;
                }

                var cmd = HcDb.PlanList.Select(HcDb.PlanList.PlanId, HcDb.PlanList.PlanName);
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.Plan.PlanId, false);
                // The inner join keeps only PlanList entries that also have a Plan row, and it
                // also lets the sort use Plan.PlanId.
                cmd.InnerJoin(HcDb.Plan, new ColumnPair(HcDb.PlanList.PlanId, HcDb.Plan.PlanId));
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    var planId = (string)item[HcDb.PlanList.PlanId];
                    var planName = (string)item[HcDb.PlanList.PlanName];
                    source.Add(new KeyValueItem()
                    {
                        Key = planId,
                        Value = $"{planId}、{planName}"
                    });
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataPlan)}", ex);
            }
            return source;
        }


        /// <summary>
        /// 获取标识列表
        /// </summary>
        internal static List<KeyValueItem> GetListDataStampLogo(long aid)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                if (aid <= 0)
                {
                    return source;
                }

                // Lists every logo stored for the account, shown as "logoId、logoName".
                var cmd = HcDb.MaterialMcLogo.Select(HcDb.MaterialMcLogo.LogoId, HcDb.MaterialMcLogo.LogoName);
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.MaterialMcLogo.LogoId, false);
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    var logoId = (string)item[HcDb.MaterialMcLogo.LogoId];
                    var logoName = (string)item[HcDb.MaterialMcLogo.LogoName];
                    source.Add(new KeyValueItem()
                    {
                        Key = logoId,
                        Value = $"{logoId}、{logoName}"
                    });
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataStampLogo)}", ex);
            }
            return source;
        }

        /// <summary>
        /// Returns the LogoId of the IdeaPubEdit row for the given plan, converted by
        /// MyConvert.ToNullableLong. When the query throws, the error is logged and null is
        /// returned, so callers must treat null as "no logo known".
        /// </summary>
        public static long? GetLogoId(long aid, long planId)
        {
            try
            {
                var command = HcDb.IdeaPubEdit.Select(HcDb.IdeaPubEdit.LogoId);
                command.WhereBuilder = HcDb.IdeaPubEdit.PlanId == planId;
                return MyConvert.ToNullableLong(command.ExecuteScalar(DBKeyHelper.GetDBIndex(aid)));
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataImages)}", ex);
            }

            return default(long?);
        }

        /// <summary>
        /// 获取图库列表
        /// </summary>
        internal static List<KeyValueItem> GetListDataImages(long aid, params System.Windows.Size[] sizeArray)
        {
            List<KeyValueItem> source = new List<KeyValueItem>();
            try
            {
                if (aid <= 0)
                {
                    return source;
                }

                // The filter is an OR of exact size pairs. Sizes 640x960 and 720x1080 give
                // (Width=640 AND Height=960) OR (Width=720 AND Height=1080). The (int) casts
                // truncate, so a width of 640.7 is matched as 640.
                WhereBuilder where = new WhereBuilder();
                foreach (System.Windows.Size size in sizeArray)
                {
                    WhereBuilder whereSon = (HcDb.MaterialUploadImage.Width == (int)size.Width
                        & HcDb.MaterialUploadImage.Height == (int)size.Height);
                    where.Or(whereSon);
                }

                var cmd = HcDb.MaterialUploadImage.Select(
                    HcDb.MaterialUploadImage.Id,
                    HcDb.MaterialUploadImage.Name,
                    HcDb.MaterialUploadImage.Width,
                    HcDb.MaterialUploadImage.Height,
                    HcDb.MaterialUploadImage.HcImageUrl);
                // Rows must match one of the requested sizes exactly. A size that is merely close
                // is not returned.
                cmd.WhereBuilder = where;
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.MaterialUploadImage.Id, false);
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    var id = (string)item[HcDb.MaterialUploadImage.Id];
                    var name = (string)item[HcDb.MaterialUploadImage.Name];
                    var width = (string)item[HcDb.MaterialUploadImage.Width];
                    var height = (string)item[HcDb.MaterialUploadImage.Height];
                    var hcImageUrl = (string)item[HcDb.MaterialUploadImage.HcImageUrl];
                    // The display text combines size and name, for example "尺寸：640*960，名称：banner".
                    // Null parts become empty strings rather than the text "null".
                    string extendText = $"尺寸：{width ?? string.Empty}*{height ?? string.Empty}，名称：{name ?? string.Empty}";
                    // Tag holds the image's HcImageUrl so the selected entry carries its remote
                    // URL to the caller.
                    source.Add(new KeyValueItem()
                    {
                        Key = id.ToString(),
                        Value = extendText,
                        Tag = hcImageUrl,
                    });
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetListDataAccount)}", ex);
            }
            return source;
        }
        #endregion

        #region 元素读取
        /// <summary>
        /// 根据名称获取兴趣ids
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="showType"></param>
        /// <returns></returns>
        internal static List<int> GetInterestIdsByName(long aid, string[] showType)
        {
            // There is no aid guard or try/catch here, unlike the list methods above, so database
            // errors reach the caller.
            var source = new List<int>();
            var cmd = HcDb.MaterialInterest.Select(HcDb.MaterialInterest.Id);
            // The Name column is compared against the whole showType array in one filter, and each
            // matching row contributes its Id.
            cmd.WhereBuilder = HcDb.MaterialInterest.Name == showType;
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
            foreach (var item in dr)
            {
                source.Add((int)item[HcDb.MaterialInterest.Id]);
            }
            return source;
        }

        /// <summary>
        /// 根据兴趣ids获取名称
        /// </summary>
        /// <param name="aid"></param>
        /// <param name="showIds"></param>
        /// <returns></returns>
        internal static List<string> GetInterestNameById(long aid, int[] showIds)
        {
            // No sort is set, so the returned names come in database row order and need not line
            // up by position with showIds.
            var source = new List<string>();
            var cmd = HcDb.MaterialInterest.Select(HcDb.MaterialInterest.Name);
            cmd.WhereBuilder = HcDb.MaterialInterest.Id == showIds;
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
            foreach (var item in dr)
            {
                source.Add((string)item[HcDb.MaterialInterest.Name]);
            }
            return source;
        }

        /// <summary>
        /// 获取推荐意向行业
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetRecommendIndustry(string[] showIds)
        {
            try
            {
                var source = new List<string>();
                // This lazy initialisation runs only while the cache is null. A source that parses
                // to nothing leaves an empty dictionary that is never rebuilt.
                if (_industryDic == null)
                {
                    _industryDic = new Dictionary<int, string>();
                    // Unparseable JSON falls back to an empty list. ref lets Initindustrys fill
                    // the shared cache in place, or create it if it were null.
                    Initindustrys(MyJson.Deserialize<List<CreativeIndustryTree>>(DefaultValueConfig.IdeaIndustrySource, new List<CreativeIndustryTree>())?.ToArray(), ref _industryDic);
                }
                // A null showIds throws here and is caught below, so the caller receives null
                // rather than an empty list.
                foreach (var item in showIds)
                {
                    // Ids that are not numbers become 0 and only match a tree node whose value is
                    // 0. Unknown ids are skipped silently. For example ["3","x","7"] with 3 and 7
                    // present yields the names of 3 and 7, in input order.
                    var iId = MyConvert.ToInt(item, 0);
                    if (_industryDic.TryGetValue(iId, out string nameValue))
                        source.Add(nameValue);
                }
                return source;
            }
            catch (Exception ex)
            {
                LogUtil.Error($"{nameof(GetRecommendIndustry)}", ex);
                // The method returns null on any error but an empty list when nothing matched, so
                // callers have to handle both.
                return null;
            }
        }

        /// <summary>
        /// Flattens the industry tree depth-first into id to name pairs. For example {1 "A",
        /// children [{11 "A1"}]} gives {1:A, 11:A1}.
        /// </summary>
        private static void Initindustrys(CreativeIndustryTree[] ideaIndustrySource, ref Dictionary<int, string> dic)
        {
            if (ideaIndustrySource == null || ideaIndustrySource.Length == 0) return;
            if (dic == null)
                dic = new Dictionary<int, string>();
            foreach (var item in ideaIndustrySource)
            {
                // A node without a value is skipped together with its whole subtree, because its
                // children are only visited inside this branch.
                if (item.value.HasValue)
                {
                    // Indexer assignment means a value that appears twice keeps the name of the
                    // node visited last.
                    dic[item.value.Value] = item.name;
                    if (item.children != null && item.children.Length > 0)
                        Initindustrys(item.children, ref dic);
                }
            }
        }

        #endregion

        #region 根据规定尺寸图片查上传显示信息
        /// <summary>
        /// 判断规定尺寸一样的图片信息
        /// </summary>
        /// <param name="imgs"></param>
        /// <param name="sizeArray"></param>
        /// <returns></returns>
        internal static List<Controls.HcImageInfo> GetStampHcImageInfos(long[] imgs, params System.Windows.Size[] sizeArray)
        {
            List<Controls.HcImageInfo> source = new List<Controls.HcImageInfo>();
            // Each value in imgs is passed to DBKeyHelper.GetDBIndex as the account id for the
            // query. Non-positive values are skipped.
            foreach (long aid in imgs)
            {
                if (aid <= 0) continue;
                // The size filter is rebuilt for each id with the same OR of exact width/height
                // pairs used by GetListDataImages.
                WhereBuilder where = new WhereBuilder();
                foreach (System.Windows.Size size in sizeArray)
                {
                    WhereBuilder whereSon = (HcDb.MaterialUploadImage.Width == (int)size.Width
                        & HcDb.MaterialUploadImage.Height == (int)size.Height);
                    where.Or(whereSon);
                }

                var cmd = HcDb.MaterialUploadImage.Select(
                    HcDb.MaterialUploadImage.Id,
                    HcDb.MaterialUploadImage.Name,
                    (HcDb.ImagesMd5.MD5),
                    (HcDb.ImagesMd5.Extension),
                    HcDb.MaterialUploadImage.Width,
                    HcDb.MaterialUploadImage.Height,
                    HcDb.MaterialUploadImage.HcImageUrl);
                // The inner join on Id supplies MD5 and Extension from ImagesMd5, so uploaded
                // images without an ImagesMd5 row are not returned.
                cmd.InnerJoin(HcDb.MaterialUploadImage, HcDb.ImagesMd5, new ColumnPair(HcDb.MaterialUploadImage.Id, HcDb.ImagesMd5.Id));
                cmd.WhereBuilder = where;
                cmd.Sort = new Prilarix.Data.V3.Sort(HcDb.MaterialUploadImage.Id, false);
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid)).Read();
                foreach (var item in dr)
                {
                    Controls.HcImageInfo hcImageInfo = new Controls.HcImageInfo();
                    // Every column is null-checked, and a null leaves the corresponding
                    // HcImageInfo property at whatever the new instance already holds.
                    long? id = (long?)item[HcDb.MaterialUploadImage.Id];
                    if (id != null)
                    {
                        hcImageInfo.Id = id.Value;
                    }

                    string name = (string)item[HcDb.MaterialUploadImage.Name];
                    if (name != null)
                    {
                        hcImageInfo.Title = name;
                    }

                    string md5 = (string)item[HcDb.ImagesMd5.MD5];
                    if (md5 != null)
                    {
                        hcImageInfo.Md5 = md5;
                    }

                    string externsion = (string)item[HcDb.ImagesMd5.Extension];
                    if (externsion != null)
                    {
                        hcImageInfo.Extension = externsion;
                    }

                    // A local file path is only derived when both MD5 and extension are present,
                    // because FilePath is built from both.
                    if (md5 != null && externsion != null)
                        hcImageInfo.Path = Controls.HcImageInfo.FilePath(hcImageInfo.Md5, hcImageInfo.Extension);
                    int? width = (int?)item[HcDb.MaterialUploadImage.Width];
                    if (width != null)
                    {
                        hcImageInfo.Width = width.Value;
                    }

                    int? height = (int?)item[HcDb.MaterialUploadImage.Height];
                    if (height != null)
                    {
                        hcImageInfo.Height = height.Value;
                    }

                    string hcUrl = (string)item[HcDb.MaterialUploadImage.HcImageUrl];
                    // An empty URL is treated like null and leaves HcUrl unset.
                    if (!string.IsNullOrEmpty(hcUrl)) hcImageInfo.HcUrl = hcUrl;
                    // Entries are de-duplicated by Id across every id in imgs. The first row seen
                    // for an Id wins and later ones are dropped.
                    if (!source.Exists(p => p.Id == hcImageInfo.Id))
                    {
                        source.Add(hcImageInfo);
                    }
                }
            }
            // The result follows the order of imgs, and within each id the database sort, with
            // duplicates already removed.
            return source;
        }
        #endregion
    }
}
