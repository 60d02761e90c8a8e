/*
 * Reads local data for the ad-account client and shapes it into list items for selection controls:
 * filtered accounts, ad groups, images, videos, creative words, industries and tags. Each
 * account-scoped query builds a WhereBuilder filter, runs a Select command against the database
 * index that DBKeyHelper returns for the account id, and maps each reader row to a key plus a
 * display string or info object. Every account-scoped method returns an empty list for an account
 * id of zero or less. Most methods catch and log failures, returning whatever was gathered so far,
 * but GetImages and GetIndustries let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.QianChuan.Client.Controls;
using Prilarix.QianChuan.Helper;
using KeyValueItem = Prilarix.Common.KeyValueItem;

namespace Prilarix.QianChuan.Client.Helpers
{
    class LocalDataQuery
    {
        /// <summary>
        /// Builds one item per configured account for which AppConfig.IsFilterAcc returns true,
        /// passing the platform as an int and the Aid converted to long. A missing or empty account
        /// list gives an empty result. The key is the Aid and the display value is "Aid_AName" plus
        /// a fixed suffix.
        /// </summary>
        internal static List<KeyValueItem> GetUnconnectedAccounts()
        {
            List<KeyValueItem> list = new List<KeyValueItem>();
            if (Prilarix.QianChuan.AppConfig.AccountList == null || Prilarix.QianChuan.AppConfig.AccountList.Count == 0)
            {
                return list;
            }
            foreach (QuaveNor.Ellanix.V4.Account.AccItem accountListItem in Prilarix.QianChuan.AppConfig.AccountList)
            {
                // MyConvert.ToLong is given 0 as its fallback, so an Aid that does not convert
                // reaches IsFilterAcc as 0.
                if (Prilarix.QianChuan.AppConfig.IsFilterAcc((int)accountListItem.Plat, Prilarix.Common.MyConvert.ToLong(accountListItem.Aid, 0L)))
                {
                    list.Add(new Prilarix.Common.KeyValueItem
                    {
                        Key = accountListItem.Aid.ToString(),
                        Value = accountListItem.Aid + "_" + accountListItem.AName + "(未接入)"
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the ad groups in the account's database that match both the marketing goal and
        /// the marketing scene. When gId holds ids, the result is narrowed to those groups as well.
        /// Each item's key is the group id, and its value is "id_name" plus the same suffix
        /// GetUnconnectedAccounts uses.
        /// </summary>
        internal static List<KeyValueItem> GetGroupsByMarketing(long accId, int marketingGoal, int marketingScene, List<long> gId = null)
        {
            List<KeyValueItem> list = new List<KeyValueItem>();
            try
            {
                if (accId <= 0L)
                {
                    return list;
                }
                // The goal and the scene are joined with &, so a row must match both of them.
                WhereBuilder whereBuilder = Prilarix.Data.V3.QianChuan.Group.MarketingGoal == (Value)marketingGoal & Prilarix.Data.V3.QianChuan.Group.MarketingScene == (Value)marketingScene;
                Command command = Prilarix.Data.V3.QianChuan.Group.Select(Prilarix.Data.V3.QianChuan.Group.GroupId, Prilarix.Data.V3.QianChuan.GroupList.GroupName);
                command.WhereBuilder = whereBuilder;
                // A null or empty gId list adds no id filter, so every group with a matching goal
                // and scene is returned.
                if (gId != null && gId.Count > 0)
                {
                    // The id filter is added to the same WhereBuilder that was assigned to the
                    // command. It is ANDed with the goal and scene conditions, not applied in
                    // their place.
                    command.WhereBuilder.And(Prilarix.Data.V3.QianChuan.Group.GroupId == gId.ToArray());
                }
                command.Sort = new Sort(Prilarix.Data.V3.QianChuan.Group.GroupId, false);
                // GetDBIndex(accId) chooses which database the query runs against, so the same
                // tables are read per account.
                foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(Prilarix.QianChuan.Helper.DBKeyHelper.GetDBIndex(accId)).Read())
                {
                    DataReaderValue dataReaderValue = dataReaderItem[Prilarix.Data.V3.QianChuan.Group.GroupId];
                    DataReaderValue dataReaderValue2 = dataReaderItem[Prilarix.Data.V3.QianChuan.GroupList.GroupName];
                    list.Add(new Prilarix.Common.KeyValueItem
                    {
                        Key = dataReaderValue.ToString(),
                        Value = dataReaderValue + "_" + dataReaderValue2 + "(未接入)"
                    });
                }
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("通过营销场景类型查询数据库qz_group_list数据失败：", ex);
            }
            return list;
        }

        /// <summary>
        /// Collects image records from each account's database into a single list, keeping only one
        /// image per MD5 value. There is no try/catch here, so a query failure for any account
        /// propagates to the caller and discards the images gathered so far.
        /// </summary>
        internal static List<Prilarix.QianChuan.Client.Controls.Material.TtImageInfo> GetImages(long[] accIds)
        {
            List<Prilarix.QianChuan.Client.Controls.Material.TtImageInfo> list = new List<Prilarix.QianChuan.Client.Controls.Material.TtImageInfo>();
            foreach (long accId in accIds)
            {
                // Ids of zero or less are skipped without querying, so the remaining ids in the
                // array are still processed.
                if (accId > 0L)
                {
                    // The selected columns come from both MaterialImage and ImagesMd5, and the row
                    // is read by each column's own identifier.
                    Command command = Prilarix.Data.V3.QianChuan.MaterialImage.Select(Prilarix.Data.V3.QianChuan.MaterialImage.Id, Prilarix.Data.V3.QianChuan.MaterialImage.Filename, Prilarix.Data.V3.QianChuan.ImagesMd5.MD5, Prilarix.Data.V3.QianChuan.ImagesMd5.Extension, Prilarix.Data.V3.QianChuan.MaterialImage.Width, Prilarix.Data.V3.QianChuan.MaterialImage.Height, Prilarix.Data.V3.QianChuan.MaterialImage.Url);
                    command.Sort = new Sort(Prilarix.Data.V3.QianChuan.MaterialImage.Id, false);
                    IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(Prilarix.QianChuan.Helper.DBKeyHelper.GetDBIndex(accId)).Read();
                    foreach (DataReaderItem dataReaderItem in enumerable)
                    {
                        Prilarix.QianChuan.Client.Controls.Material.TtImageInfo info = new Prilarix.QianChuan.Client.Controls.Material.TtImageInfo();
                        DataReaderValue dataReaderValue = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialImage.Id];
                        info.Id = dataReaderValue.ToString();
                        DataReaderValue dataReaderValue2 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialImage.Filename];
                        info.Title = dataReaderValue2.ToString();
                        DataReaderValue dataReaderValue3 = dataReaderItem[Prilarix.Data.V3.QianChuan.ImagesMd5.MD5];
                        info.Md5 = dataReaderValue3.ToString();
                        DataReaderValue dataReaderValue4 = dataReaderItem[Prilarix.Data.V3.QianChuan.ImagesMd5.Extension];
                        info.Extension = dataReaderValue4.ToString();
                        // The local file path is derived only when both the MD5 and the extension
                        // are present. Otherwise Path keeps its default value.
                        if (info.Md5 != null && info.Extension != null)
                        {
                            info.Path = Prilarix.QianChuan.Client.Controls.Material.TtImageInfo.FilePath(info.Md5, info.Extension);
                        }
                        DataReaderValue dataReaderValue5 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialImage.Width];
                        // Width and height are converted with 0 passed as the fallback, so a value
                        // that does not convert gives 0 for that dimension.
                        info.Width = Prilarix.Common.MyConvert.ToInt((string)dataReaderValue5, 0);
                        DataReaderValue dataReaderValue6 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialImage.Height];
                        info.Height = Prilarix.Common.MyConvert.ToInt((string)dataReaderValue6, 0);
                        DataReaderValue dataReaderValue7 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialImage.Url];
                        info.TtUrl = dataReaderValue7.ToString();
                        // Images are deduplicated by MD5 using a linear scan of the list. Accounts
                        // are processed in array order, so if two accounts hold the same MD5, the
                        // record from the earlier account is kept.
                        if (!list.Exists((Prilarix.QianChuan.Client.Controls.Material.TtImageInfo c) => c.Md5 == info.Md5))
                        {
                            list.Add(info);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns videos from the account's database that pass every size and resolution limit
        /// given. Each item's key is the video id, its value is a display text built from the
        /// resolution and the file name, and its Tag is the video URL.
        /// </summary>
        internal static List<KeyValueItem> GetVideos(long accId, double[] videoSize, System.Windows.Size[] limitMinSize, System.Windows.Size[] limitMaxSize)
        {
            List<KeyValueItem> list = new List<KeyValueItem>();
            try
            {
                if (accId <= 0L)
                {
                    return list;
                }
                // The conditions from all three arrays are ANDed together, so each extra entry
                // narrows the result further. Every entry in videoSize also requires a duration of
                // at least 4. If videoSize is empty, that duration rule is not applied at all.
                WhereBuilder whereBuilder = new WhereBuilder();
                foreach (double value in videoSize)
                {
                    // Several entries in videoSize amount to the smallest one. For example, limits
                    // 100 and 50 require that Size is less than 50.
                    WhereBuilder whereBuilder2 = Prilarix.Data.V3.QianChuan.MaterialVideo.Size < value & Prilarix.Data.V3.QianChuan.MaterialVideo.Duration >= 4;
                    whereBuilder.And(whereBuilder2);
                }
                foreach (System.Windows.Size size in limitMinSize)
                {
                    // Each minimum size requires both the width and the height to reach it. For a
                    // minimum of 720x1280, a 1080x1920 video passes but a 1280x720 video does not.
                    WhereBuilder whereBuilder3 = Prilarix.Data.V3.QianChuan.MaterialVideo.Width >= size.Width & Prilarix.Data.V3.QianChuan.MaterialVideo.Height >= size.Height;
                    whereBuilder.And(whereBuilder3);
                }
                foreach (System.Windows.Size size2 in limitMaxSize)
                {
                    // Each maximum size caps both the width and the height, with the bounds
                    // included.
                    WhereBuilder whereBuilder4 = Prilarix.Data.V3.QianChuan.MaterialVideo.Width <= size2.Width & Prilarix.Data.V3.QianChuan.MaterialVideo.Height <= size2.Height;
                    whereBuilder.And(whereBuilder4);
                }
                Command command = Prilarix.Data.V3.QianChuan.MaterialVideo.Select(Prilarix.Data.V3.QianChuan.MaterialVideo.Id, Prilarix.Data.V3.QianChuan.MaterialVideo.Filename, Prilarix.Data.V3.QianChuan.MaterialVideo.Duration, Prilarix.Data.V3.QianChuan.MaterialVideo.Width, Prilarix.Data.V3.QianChuan.MaterialVideo.Height, Prilarix.Data.V3.QianChuan.MaterialVideo.Url);
                command.WhereBuilder = whereBuilder;
                command.Sort = new Sort(Prilarix.Data.V3.QianChuan.MaterialVideo.Id, false);
                IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(Prilarix.QianChuan.Helper.DBKeyHelper.GetDBIndex(accId)).Read();
                foreach (DataReaderItem dataReaderItem in enumerable)
                {
                    DataReaderValue dataReaderValue = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialVideo.Id];
                    string text = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialVideo.Filename].ToString();
                    string text2 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialVideo.Width].ToString();
                    string text3 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialVideo.Height].ToString();
                    string text4 = dataReaderItem[Prilarix.Data.V3.QianChuan.MaterialVideo.Url].ToString();
                    // This is the display text. It shows the width and height as "WxH" followed by
                    // the file name.
                    string text5 = "分辨率: " + text2 + "x" + text3 + " 视频名称: " + text;
                    list.Add(new Prilarix.Common.KeyValueItem
                    {
                        Key = dataReaderValue.ToString(),
                        Value = text5,
                        Tag = text4
                    });
                }
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("通过素材类型查询素材库数据失败：", ex);
            }
            return list;
        }

        /// <summary>
        /// Loads creative-word records for one account and stamps each record with that account id.
        /// It parses the JSON word list, and joins the words into WordItem for display.
        /// </summary>
        internal static List<ToolsCreativeWordInfo> GetCreativeWords(long accId)
        {
            List<ToolsCreativeWordInfo> list = new List<ToolsCreativeWordInfo>();
            try
            {
                if (accId <= 0L)
                {
                    return list;
                }
                SqlColumn[] args = new SqlColumn[8]
                {
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.CreativeWordId,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.Name,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.DefaultWord,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.Words,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.ContentType,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.MaxWordLen,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.Status,
                    Prilarix.Data.V3.QianChuan.MaterialCreativeWords.UserRate
                };
                // No filter is set here, so every creative-word row in the account's database is
                // returned.
                DataReader val = Prilarix.Data.V3.QianChuan.MaterialCreativeWords.Select(args).ExecuteDataReader(Prilarix.QianChuan.Helper.DBKeyHelper.GetDBIndex(accId));
                IEnumerable<DataReaderItem> enumerable = val.Read();
                foreach (DataReaderItem item in enumerable)
                {
                    ToolsCreativeWordInfo toolsCreativeWordInfo = new ToolsCreativeWordInfo();
                    toolsCreativeWordInfo.AccountId = accId;
                    // The id is converted with 0 passed as the fallback, so a value that does not
                    // convert gives 0.
                    toolsCreativeWordInfo.CreativeWordId = Prilarix.Common.MyConvert.ToLong((string)item[Prilarix.Data.V3.QianChuan.MaterialCreativeWords.CreativeWordId], 0L);
                    toolsCreativeWordInfo.Name = item[Prilarix.Data.V3.QianChuan.MaterialCreativeWords.Name].ToString();
                    toolsCreativeWordInfo.DefaultWord = item[Prilarix.Data.V3.QianChuan.MaterialCreativeWords.DefaultWord].ToString();
                    // The Words column holds a JSON array of strings. The ?. means a null result
                    // from Deserialize leaves Words null instead of throwing.
                    toolsCreativeWordInfo.Words = Prilarix.Common.MyJson.Deserialize<List<string>>((string)item[Prilarix.Data.V3.QianChuan.MaterialCreativeWords.Words])?.ToArray();
                    if (toolsCreativeWordInfo.Words != null && toolsCreativeWordInfo.Words.Length != 0)
                    {
                        // WordItem starts out null, and C# treats a null string as empty when
                        // concatenating. Words ["a","b"] therefore give "a;b;", with a semicolon
                        // after every word, including the last.
                        string[] words = toolsCreativeWordInfo.Words;
                        foreach (string text in words)
                        {
                            toolsCreativeWordInfo.WordItem = toolsCreativeWordInfo.WordItem + text + ";";
                        }
                    }
                    else
                    {
                        // If the word list is null or empty, WordItem gets a fixed display text
                        // instead of being left empty.
                        toolsCreativeWordInfo.WordItem = "系统决定";
                    }
                    list.Add(toolsCreativeWordInfo);
                }
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("通过素材类型查询素材库数据失败：", ex);
            }
            return list;
        }

        /// <summary>
        /// Looks up a tag in the main database by exact name and returns its id together with the
        /// given name. If exceptId is set, that tag id is left out of the search. It returns null
        /// when no tag matches or when the query fails.
        /// </summary>
        internal static QuaveNor.Ellanix.V4.Tag.PatchModel FindTagByName(string name, long? exceptId = default(long?))
        {
            try
            {
                // This query runs on the main database index, not on a per-account database.
                Command command = Prilarix.Data.V3.MainDatabase.ArticleTag.Select(Prilarix.Data.V3.MainDatabase.ArticleTag.Id);
                WhereBuilder whereBuilder = Prilarix.Data.V3.MainDatabase.ArticleTag.Name == name;
                if (exceptId.HasValue)
                {
                    // Leaving out exceptId lets a caller check a tag's own name without that tag
                    // matching itself.
                    whereBuilder.And(Prilarix.Data.V3.MainDatabase.ArticleTag.Id != (Value)exceptId);
                }
                command.WhereBuilder = whereBuilder;
                IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(Prilarix.Data.V3.MainDatabase.GetDBIndex()).Read();
                if (enumerable != null && enumerable.Any())
                {
                    // If several tags share the name, the first row the reader returns is the one
                    // used.
                    DataReaderItem dataReader = enumerable.First();
                    return new QuaveNor.Ellanix.V4.Tag.PatchModel
                    {
                        TagId = (long)dataReader[Prilarix.Data.V3.MainDatabase.ArticleTag.Id],
                        TagName = name
                    };
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("获取和标签名称相同的标签数据失败：", ex);
                return null;
            }
        }

        /// <summary>
        /// Lists industries at a given level, 1 to 3, with an optional filter on the industry id.
        /// Each item carries the industry id as its key, the id one level up as its parent, and the
        /// names joined with " / " as its display value. There is no try/catch here, so query
        /// failures reach the caller.
        /// </summary>
        internal static List<KeyValueUnionItem> GetIndustries(long accId, long? parentId, int? level = 3)
        {
            List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
            if (accId <= 0L)
            {
                return list;
            }
            SqlColumn[] args = new SqlColumn[7]
            {
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.Level,
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.FirstIndustryId,
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.FirstIndustryName,
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.SecondIndustryName,
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.SecondIndustryId,
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryId,
                Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryName
            };
            WhereBuilder whereBuilder = new WhereBuilder();
            long? num = parentId;
            long num2 = 0L;
            // The filter applies only when parentId has a value of 0 or more, and it compares that
            // value against IndustryId. A null or negative parentId adds no condition.
            if (num.GetValueOrDefault() >= num2 && num.HasValue)
            {
                whereBuilder.And(Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryId == (Value)parentId);
            }
            num = level;
            // The level filter applies only for a level from 1 to 3. A null level or a level
            // outside that range adds no filter, but it also matches none of the branches below,
            // so the method returns an empty list after running the query.
            if (num.GetValueOrDefault() >= 1L && num.HasValue)
            {
                num = level;
                var num3 = 3L;
                if (num.GetValueOrDefault() <= num3 && num.HasValue)
                {
                    whereBuilder.And(Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.Level == (Value)level);
                }
            }
            Command command = Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.Select(args);
            command.WhereBuilder = whereBuilder;
            IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read();
            foreach (DataReaderItem item in enumerable)
            {
                KeyValueUnionItem keyValueUnionItem = new KeyValueUnionItem();
                num = level;
                var num4 = 3L;
                // At level 3 the parent is the second-level id and the value shows all three
                // names. For example, names A, B and C give "A / B / C".
                if (num.GetValueOrDefault() == num4 && num.HasValue)
                {
                    keyValueUnionItem.Key = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryId].ToString();
                    keyValueUnionItem.Parent = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.SecondIndustryId].ToString();
                    string text = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryName].ToString();
                    string text2 = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.SecondIndustryName].ToString();
                    string text3 = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.FirstIndustryName].ToString();
                    keyValueUnionItem.Value = text3 + " / " + text2 + " / " + text;
                    list.Add(keyValueUnionItem);
                    continue;
                }
                num = level;
                var num5 = 2L;
                // At level 2 the parent is the first-level id and the value shows two names, for
                // example "A / B".
                if (num.GetValueOrDefault() == num5 && num.HasValue)
                {
                    keyValueUnionItem.Key = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryId].ToString();
                    keyValueUnionItem.Parent = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.FirstIndustryId].ToString();
                    string text4 = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryName].ToString();
                    string text5 = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.FirstIndustryName].ToString();
                    keyValueUnionItem.Value = text5 + " / " + text4;
                    list.Add(keyValueUnionItem);
                    continue;
                }
                num = level;
                var num6 = 1L;
                // At level 1 there is no parent, so Parent is null and the value is just the
                // industry name.
                if (num.GetValueOrDefault() == num6 && num.HasValue)
                {
                    keyValueUnionItem.Key = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryId].ToString();
                    keyValueUnionItem.Parent = null;
                    string text6 = item[Prilarix.Data.V3.QianChuan.MaterialToolsIndustry.IndustryName].ToString();
                    keyValueUnionItem.Value = text6;
                    list.Add(keyValueUnionItem);
                }
            }
            return list;
        }
    }
}
