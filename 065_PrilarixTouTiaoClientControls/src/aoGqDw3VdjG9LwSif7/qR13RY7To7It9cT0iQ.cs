/*
 * Reads account-scoped material records and Toutiao promotion-card texts and turns them into lists
 * of KeyValueItem or KeyValueUnionItem, or plain names. Each database method builds a Select
 * command on one material table and adds an optional WhereBuilder filter. It runs the command
 * against the database that DBKeyHelper.GetDBIndex picks from the account id, then maps each row
 * to an item. The methods share no state and need no call order. Two methods return fixed lists of
 * texts, built fresh on each call, where every entry's Key equals its Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SVitW2o8gjWqS8IfJx.d1iYVQmcmEWBJ7eDhN;
using Prilarix.Common;
using QuaveNor.Toutiao;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.TouTiao.Helper;
using ToolsPromotionCardList = global::QuaveNor.Model.ToolsPromotionCardList;

namespace aoGqDw3VdjG9LwSif7
{
    partial class qR13RY7To7It9cT0iQ
    {
        /// <summary>
        /// Rows from every creative word in the account's database become items whose Key is the
        /// word id and whose Tag is the bare name. The rows are ordered by CreativeWordId, with
        /// false passed to Sort. Any exception is caught and passed to AyxLMgijV.Error. The method
        /// then returns whatever was added before the failure, so callers cannot tell an error from
        /// a short list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<KeyValueItem> ReadStoredWords(long accountId)
        {
            List<KeyValueItem> result = new List<KeyValueItem>();
            try

            {
                // A zero or negative account id returns the empty list without touching the
                // database.
                if (accountId <= 0)
                {
                    return result;
                }
                var cmd = MaterialCreativeWords.Select(MaterialCreativeWords.CreativeWordId, MaterialCreativeWords.Name, MaterialCreativeWords.DefaultWord);
                cmd.Sort = new Prilarix.Data.V3.Sort(MaterialCreativeWords.CreativeWordId, false);
                var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read();
                foreach (var item in dr)
                {
                    var key = item[MaterialCreativeWords.CreativeWordId];

                    var name = item[MaterialCreativeWords.Name].ToString();
                    var defaultWord = item[MaterialCreativeWords.DefaultWord].ToString();

                    // The display text puts the default word in full-width parentheses after the
                    // name. For example, name "A" and default word "B" give "A（默认词：B）".
                    var value = $"{name ?? string.Empty}（默认词：{defaultWord ?? string.Empty}）";
                    result.Add(new KeyValueItem { Key = key.ToString(), Value = value, Tag = name });
                }


            }
            catch (Exception ex)
            {
                AyxLMgijV.Error("get_material_creative_word", ex);

            }
            return result;
        }


        /// <summary>
        /// Returns the name of the first matching targeting package, or null when no row matches.
        /// The method has no try/catch, so database errors reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetTargetingPackageName(long accountId, long id, string name = null)
        {
            var where = new Prilarix.Data.V3.WhereBuilder();
            // A positive id takes priority, and name is then ignored. Otherwise the lookup is by
            // name, with name's default of null passed straight into the filter.
            if (id > 0)
                where.And(MaterialTargetingPackage.TargetingPackageId == id);
            else
                where.And(MaterialTargetingPackage.Name == name);
            var dbIndex = DBKeyHelper.GetDBIndex(accountId);

            var cmd = MaterialTargetingPackage.Select(MaterialTargetingPackage.Name);
            cmd.WhereBuilder = where;
            var dr = cmd.ExecuteDataReader(dbIndex);
            // Count is checked before Read so that First() is never called on an empty result.
            if (dr != null && dr.Count > 0)
            {
                var item = dr.Read().First();
                return item[MaterialTargetingPackage.Name].ToString();
            }


            return null;

        }
        /// <summary>
        /// Builds industry items at one tree level, with Parent linking each item to the level
        /// above. A zero or negative account returns an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<KeyValueUnionItem> GetIndustryItems(long accountId, long? industryId, int? level = 3)
        {
            List<KeyValueUnionItem> result = new List<KeyValueUnionItem>();
            if (accountId <= 0)
            {
                return result;
            }
            var columns = new Prilarix.Data.V3.SqlColumn[]
            {
               MaterialToolsIndustry.Level ,
               MaterialToolsIndustry.FirstIndustryName ,
               MaterialToolsIndustry.SecondIndustryName,
               MaterialToolsIndustry.SecondIndustryId,
               MaterialToolsIndustry.FirstIndustryId,
                MaterialToolsIndustry.IndustryId,
               MaterialToolsIndustry.IndustryName
            };
            var where = new Prilarix.Data.V3.WhereBuilder();
            // Lifted comparison on long?: when industryId is null or negative the test is false
            // and no id filter is added, so every industry at the level is returned.
            if (industryId >= 0)
                where.And(MaterialToolsIndustry.IndustryId == industryId);
            // A null level or one outside 1 to 3 adds no level filter. None of the branches below
            // match either, so such calls query the table but return an empty list.
            if (level >= 1 && level <= 3)
            {
                where.And(MaterialToolsIndustry.Level == level);
            }

            var cmd = MaterialToolsIndustry.Select(columns);
            cmd.WhereBuilder = where;
            var dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read();
            foreach (var item in dr)
            {
                var model = new KeyValueUnionItem();
                // For level 3, with first "A", second "B" and the row's own name "C", the Value is
                // "A > B > C". Parent is the second-level id.
                if (level == 3)
                {
                    model.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    model.Parent = item[MaterialToolsIndustry.SecondIndustryId].ToString();
                    var third = item[MaterialToolsIndustry.IndustryName].ToString();
                    var second = item[MaterialToolsIndustry.SecondIndustryName].ToString();
                    var first = item[MaterialToolsIndustry.FirstIndustryName].ToString();
                    model.Value = first + " > " + second + " > " + third;

                    result.Add(model);
                }
                else if (level == 2)
                {
                    // For level 2 the row's own IndustryName is the second segment, and Parent is
                    // the first-level id.
                    model.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    model.Parent = item[MaterialToolsIndustry.FirstIndustryId].ToString();
                    var second = item[MaterialToolsIndustry.IndustryName].ToString();

                    var first = item[MaterialToolsIndustry.FirstIndustryName].ToString();
                    model.Value = first + " > " + second;
                    result.Add(model);
                }
                else if (level == 1)
                {
                    model.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    // First-level items are roots, so Parent stays null.
                    model.Parent = null;
                    var first = item[MaterialToolsIndustry.IndustryName].ToString();
                    model.Value = first;
                    result.Add(model);
                }

            }



            return result;

        }
        /// <summary>
        /// Returns the names of custom audiences whose ids are in the list. Names come in reader
        /// order and only for rows found, so they do not line up position by position with ids.
        /// Unlike the other lookups, the account id is not checked before querying.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> GetCustomAudienceNames(long accountId, List<long> ids)
        {
            if (ids == null)
            {
                return new List<string>();
            }
            List<Prilarix.Data.V3.Value> values = new List<Prilarix.Data.V3.Value>();
            foreach (long item in ids)
            {
                // Each long is converted to Prilarix.Data.V3.Value so that the whole set can be
                // passed as one array to the equality condition.
                values.Add(item);
            }
            List<string> result = new List<string>();
            Prilarix.Data.V3.WhereBuilder wb = new Prilarix.Data.V3.WhereBuilder();
            wb.And(MaterialCustomAudience.CustomAudienceId == values.ToArray());
            Prilarix.Data.V3.DBIndex dbindx = DBKeyHelper.GetDBIndex(accountId);
            var cmd = MaterialCustomAudience.Select(MaterialCustomAudience.Name);
            cmd.WhereBuilder = wb;
            Prilarix.Data.V3.DataReader getCustomName = cmd.ExecuteDataReader(dbindx);
            // A null or empty reader leaves the result empty instead of throwing.
            if (getCustomName != null && getCustomName.Count > 0)
            {
                foreach (var item in getCustomName.Read())
                {
                    result.Add(item[MaterialCustomAudience.Name].ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a fixed list of conversion texts for selection, built new on each call so
        /// callers can change it freely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<KeyValueItem> GetConversionOptions()
        {
            return new List<KeyValueItem>
            {
                new KeyValueItem{ Key="放款审批通过5万以下" , Value="放款审批通过5万以下"},
                new KeyValueItem{ Key="放款审批通过5-10万" , Value="放款审批通过5-10万"},
                new KeyValueItem{ Key="放款审批通过10-30万" , Value="放款审批通过10-30万"},
                new KeyValueItem{ Key="放款审批通过30-50万" , Value="放款审批通过30-50万"},
                new KeyValueItem{ Key="放款审批通过50-100万" , Value="放款审批通过50-100万"},
                new KeyValueItem{ Key="放款审批通过100万以上" , Value="放款审批通过100万以上"},
                new KeyValueItem{ Key="全部留资" , Value="全部留资"},
                new KeyValueItem{ Key="进线客户（新）" , Value="进线客户（新）"},
                new KeyValueItem{ Key="进线客户（老）" , Value="进线客户（老）"},
                new KeyValueItem{ Key="进线5次及以上" , Value="进线5次及以上"},
                new KeyValueItem{ Key="进线2次" , Value="进线2次"},
                new KeyValueItem{ Key="提交申请资料" , Value="提交申请资料"},
                new KeyValueItem{ Key="审批失败" , Value="审批失败"},
                new KeyValueItem{ Key="审核通过" , Value="审核通过"},
                new KeyValueItem{ Key="审批通过" , Value="审批通过"},
                new KeyValueItem{ Key="提现" , Value="提现"},
                new KeyValueItem{ Key="放款成功" , Value="放款成功"},
                new KeyValueItem{ Key="二次复贷" , Value="二次复贷"},
                new KeyValueItem{ Key="多次复贷" , Value="多次复贷"},
                new KeyValueItem{ Key="已签约" , Value="已签约"},
                new KeyValueItem{ Key="全部留资" , Value="全部留资"},
                new KeyValueItem{ Key="审批失败" , Value="审批失败"},
                new KeyValueItem{ Key="放款审批通过100万以上" , Value="放款审批通过100万以上"},
            };
        }
        /// <summary>
        /// Returns a fixed list of the same kind of texts as GetConversionOptions, but in a
        /// different order. Each entry's Key equals its Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<KeyValueItem> CZtPDRo1x2t()
        {
            return new List<KeyValueItem>
            {
                new KeyValueItem{ Key="进线客户（新）" , Value="进线客户（新）"},
                new KeyValueItem{ Key="进线客户（老）" , Value="进线客户（老）"},
                new KeyValueItem{ Key="放款审批通过5万以下" , Value="放款审批通过5万以下"},
                new KeyValueItem{ Key="进线5次及以上" , Value="进线5次及以上"},
                new KeyValueItem{ Key="进线2次" , Value="进线2次"},
                new KeyValueItem{ Key="提交申请资料" , Value="提交申请资料"},
                new KeyValueItem{ Key="审批失败" , Value="审批失败"},
                new KeyValueItem{ Key="审核通过" , Value="审核通过"},
                new KeyValueItem{ Key="审批通过" , Value="审批通过"},
                new KeyValueItem{ Key="提现" , Value="提现"},
                new KeyValueItem{ Key="放款成功" , Value="放款成功"},
                new KeyValueItem{ Key="二次复贷" , Value="二次复贷"},
                new KeyValueItem{ Key="多次复贷" , Value="多次复贷"},
                new KeyValueItem{ Key="全部留资" , Value="全部留资"},
               new KeyValueItem{ Key="放款审批通过5-10万" , Value="放款审批通过5-10万"},
                new KeyValueItem{ Key="放款审批通过10-30万" , Value="放款审批通过10-30万"},
                new KeyValueItem{ Key="已签约" , Value="已签约"},
                new KeyValueItem{ Key="二次复贷" , Value="二次复贷"},
                new KeyValueItem{ Key="放款审批通过100万以上" , Value="放款审批通过100万以上"},
                new KeyValueItem{ Key="全部留资" , Value="全部留资"},
                new KeyValueItem{ Key="提现" , Value="提现"},
                new KeyValueItem{ Key="放款成功" , Value="放款成功"},
                new KeyValueItem{ Key="审批失败" , Value="审批失败"},
                new KeyValueItem{ Key="多次复贷" , Value="多次复贷"},
                new KeyValueItem{ Key="进线5次及以上" , Value="进线5次及以上"},
                new KeyValueItem{ Key="放款审批通过10-30万" , Value="放款审批通过10-30万"},
                new KeyValueItem{ Key="进线客户（老）" , Value="进线客户（老）"},
                new KeyValueItem{ Key="全部留资" , Value="全部留资"},
                new KeyValueItem{ Key="放款审批通过100万以上" , Value="放款审批通过100万以上"},
                new KeyValueItem{ Key="进线客户（新）" , Value="进线客户（新）"},
                new KeyValueItem{ Key="审批通过" , Value="审批通过"},
                new KeyValueItem{ Key="审批失败" , Value="审批失败"},
                new KeyValueItem{ Key="审核通过" , Value="审核通过"},
                new KeyValueItem{ Key="进线2次" , Value="进线2次"},
                new KeyValueItem{ Key="提交申请资料" , Value="提交申请资料"},
                new KeyValueItem{ Key="放款审批通过5-10万" , Value="放款审批通过5-10万"},
                new KeyValueItem{ Key="放款审批通过30-50万" , Value="放款审批通过30-50万"},
                new KeyValueItem{ Key="放款审批通过50-100万" , Value="放款审批通过50-100万"},
            };
        }
        /// <summary>
        /// Collects promotion-card texts for each advertiser into one list, in advertiser order.
        /// Texts returned for several advertisers appear once for each of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<KeyValueItem> GetPromotionCardTexts(List<long> advertiserList, ETextType eTextType)
        {
            List<KeyValueItem> nameList = new List<KeyValueItem>();
            try
            {
                // A null or empty advertiser list returns the empty list without calling Tools.
                if (advertiserList == null || advertiserList.Count <= 0)
                {
                    return nameList;
                }
                foreach (var item in advertiserList)
                {
                    // The advertiser id goes both as the first argument and as AccountId in the
                    // request, together with the requested text type.
                    var infoReturn = Tools.ListToolsPromotionCard(item, new ToolsPromotionCardList
                    {
                        AccountId = item,
                        TextType = eTextType
                    });
                    // A response adds nothing unless it is non-null, has Code 0, has Data and has
                    // at least one text.
                    if (infoReturn != null && infoReturn.Code == 0 && infoReturn.Data != null && infoReturn.Data.list.Count() > 0)
                    {
                        foreach (var x in infoReturn.Data.list)
                        {
                            nameList.Add(new KeyValueItem
                            {
                                Key = x,
                                Value = x
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any advertiser stops the loop. Texts gathered from earlier
                // advertisers are still returned.
                AyxLMgijV.Error("get_promotion_card_all", ex);
            }
            return nameList;
        }
    }
}
