using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService
namespace Prilarix.HuiChuan.Bll
{
    using System.Collections.Generic;
    using System;
    using QuaveNor.Ellanix;
    using Prilarix.HuiChuan.Common;
    using Prilarix.Common;
    using EPlatform = Prilarix.Common.EPlatform;
    using System.Linq;
    using Prilarix.Data.V3;
    using QuaveNor;
    using static Prilarix.Data.V3.HuiChuan;
    using Table = Prilarix.Data.V3.HuiChuan;
    using System.Threading.Tasks;
    using System.Threading;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using AdIdeaData;
    using Diagnostics;

    public partial class BSEMSeniorAndroid
    {
        /// <summary>
        /// Returns the Title parameter from the array when present, else the given title. The
        /// literal text null in either case becomes empty.
        /// </summary>
        static string GetParameterValue(string title, ParameterArray array)
        {
            var newTitle = title;
            var titlePara = array.ToArray().Find(w => w.Key == SEMSeniorAndroidEditor.Title);
            if (titlePara != null)
            {
                // Only the first value of the Title parameter is used.
                newTitle = titlePara.Values[0].ToString();
            }
            // Only the exact spellings "null" and "NULL" are cleared. Other casings are kept as
            // text.
            if (newTitle.Equals("null") || newTitle.Equals("NULL"))
            {
                newTitle = string.Empty;
            }
            return newTitle;
        }

        /// <summary>
        /// Builds a column list that starts with BaseColumns and adds each column of aList whose
        /// name is not yet present.
        /// </summary>
        static List<SqlColumn> DistinctColumns(List<SqlColumn> aList)
        {
            List<SqlColumn> result = new List<SqlColumn>();
            // BaseColumns go in first, so when names clash the base column is kept and the one
            // from aList is dropped.
            result.AddRange(BaseColumns);
            foreach (var item in aList)
            {
                if (result.Find(f => f.ColumnName == item.ColumnName) == null)
                {
                    result.Add(item);
                }
            }
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Returns the value of the given column from the array when present, else the given url.
        /// Only the first value is used.
        /// </summary>
        static string GetColumnParameterValue(string url, ParameterArray array, Column aColumn)
        {
            var result = url;
            var para = array.ToArray().Find(w => w.Key == aColumn);
            if (para != null)
            {
                result = para.Values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Inserts one new creative at once, together with its change tag and its base list row.
        /// </summary>
        static void InsertParametersWithTag(DBIndex aIndex, ParameterArray array, long aAccId, string editorTag, string matchScope, string aRef, long planId, long unitId)
        {
            var newIdeaId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);

            // 插入创意数据
            var insertPara = IdeaRepository.BuildIdeaParametersById(aIndex, aAccId, newIdeaId);

            var columns = array.ToArray().ToList();
            foreach (var item in insertPara)
            {
                // Values the caller put in the array win over the built defaults for the same key.
                // Defaults only fill keys that are missing.
                if (columns.Find(f => f.Key == item.Key) == null)
                {
                    columns.Add(item);
                }
            }

            SEMSeniorAndroidEditor.Insert(columns.ToArray()).ExecuteNonQuery(aIndex);

            // 插入修改记录
            BTag.InsertTag(aIndex, newIdeaId, planId, unitId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroid, aRef, StringResources.StringLookup.GetMessage(25322));
            // 插入创意基础数据
            BSEMIdeaList.Insert(aIndex, newIdeaId, unitId, planId, editorTag, matchScope, 10011);
        }

        /// <summary>
        /// Same as InsertParametersWithTag, but it only queues the three commands in order (row,
        /// tag, base row) for the caller to run later.
        /// </summary>
        static void BuildInsertCommands(long unitId, List<Command> commands, ParameterArray array, DataReaderItem reader, string editorTag, string referAddr, string matchScope)
        {
            var newIdeaId = AddMaterialID.GetAddID(unitId, ELocalMateriayType.Idea);

            // 插入创意数据
            var insertPara = IdeaRepository.BuildIdeaParameters(reader, newIdeaId, null, null);

            var columns = array.ToArray().ToList();
            foreach (var item in insertPara)
            {
                // Caller values take precedence over values built from the reader for the same
                // key.
                if (columns.Find(f => f.Key == item.Key) == null)
                {
                    columns.Add(item);
                }
            }

            commands.Add(SEMSeniorAndroidEditor.Insert(columns.ToArray()));

            // 插入修改记录
            commands.Add(IdeaRepository.InsertTag(newIdeaId, reader, ETagType.Add, matchScope));
            // 插入创意基础数据
            commands.Add(BSEMIdeaList.InsertCommand(newIdeaId, reader, editorTag));
        }

        /// <summary>
        /// 批量处理获取链接
        /// </summary>
        /// <returns>返回成功的记录条数</returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When the data link is not open for this account, every id is reported as handled
                // and no row is touched.
                if (!Per.IsOpenDataLink(EPlatform.MobileExtended, aAccID))
                {
                    return aIDs.Count;
                }

                // Ids are read in chunks of TaskCount, so each IN query stays bounded.
                var aSplitIDsList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var result = 0;
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var splitItem in aSplitIDsList)
                {
                    if (aProgress != null && aProgress.IsCancel) return result;

                    var reader = SelectColumns(splitItem).ExecuteDataReader(index);
                    var commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        // Cancelling here returns at once. Commands already queued for this chunk
                        // are not executed.
                        if (aProgress != null && aProgress.IsCancel) return result;

                        var xl = "";
                        // An empty target link is left empty. The parameter is only added to an
                        // existing link.
                        if (item[Table.SEMSeniorAndroidEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text is built from DefaultXLPara with the account id
                            // filled in.
                            var para = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            xl = BTag.AddUrlParam(urlParam.Position, (string)item[Table.SEMSeniorAndroidEditor.Targeturl], para);
                        }
                        var editorTag = (int)item[SEMSeniorAndroidEditor.EditorTag];
                        // An EditorTag of 0 is replaced by Cache, so the update never writes a
                        // zero tag back, and IdeaXLPara gets the replaced value too.
                        if (editorTag == 0) editorTag = (int)ETagType.Cache;
                        var update = SEMSeniorAndroidEditor.Update(Table.SEMSeniorAndroidEditor.Targeturl == xl, SEMSeniorAndroidEditor.EditorTag == editorTag);
                        update.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == (string)item[SEMSeniorAndroidEditor.IdeaId];

                        var id = (long)item[SEMSeniorAndroidEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorAndroidEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, update, id, item, (ETagType)editorTag, localStatus, IdeaRepository.InsertTag);
                        // Commands are flushed once the queue passes LargeTaskCount, which bounds
                        // memory for large chunks. The count passed along is half the queued
                        // commands.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, commands, aProgress, BatchTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // The rest of each chunk is flushed here. This also runs when nothing was
                    // queued.
                    BCommandHelper.ExCommand(index, commands, aProgress, BatchTag, commands.Count / 2);
                }
                return result;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("GetSEMSeniorAndroid", err);
                return 0;
            }
        }

        /// <summary>
        /// 批量处理撤销获取链接
        /// </summary>
        /// <returns>返回成功的记录条数</returns>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // Same rule as in AddPara: with the data link closed, all ids count as handled and
                // nothing changes.
                if (!Per.IsOpenDataLink(EPlatform.MobileExtended, aAccID))
                {
                    return aIDs.Count;
                }

                var aSplitIDsList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var result = 0;
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var splitItem in aSplitIDsList)
                {
                    if (aProgress != null && aProgress.IsCancel) return result;

                    var reader = SelectColumns(splitItem).ExecuteDataReader(index);
                    var commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        // Cancelling mid-chunk drops the commands queued so far for this chunk.
                        if(aProgress != null && aProgress.IsCancel) return result;

                        var xl = DefaultValueConfig.GetDelNewUrl((string)item[Table.SEMSeniorAndroidEditor.Targeturl]);
                        // GetDelNewUrl gave back the same link, so there is no parameter to
                        // remove. The row counts as done and no command is queued for it.
                        if (xl.Equals((string)item[Table.SEMSeniorAndroidEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref result);
                            continue;
                        }
                        var editorTag = (int)item[SEMSeniorAndroidEditor.EditorTag];
                        // Same rule as in AddPara: a zero EditorTag is stored and passed on as
                        // Cache.
                        if (editorTag == 0) editorTag = (int)ETagType.Cache;
                        var update = SEMSeniorAndroidEditor.Update(Table.SEMSeniorAndroidEditor.Targeturl == xl, SEMSeniorAndroidEditor.EditorTag == editorTag);
                        update.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == (string)item[SEMSeniorAndroidEditor.IdeaId];
                        var id = (long)item[SEMSeniorAndroidEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorAndroidEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, update, id, item, (ETagType)editorTag, localStatus, IdeaRepository.InsertTag);
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, commands, aProgress, BatchTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(index, commands, aProgress, BatchTag, commands.Count / 2);
                }
                return result;
            }
            catch (Exception err)
            {
                AppLogger.Logger.Error("GetSEMSeniorAndroid", err);
                return 0;
            }
        }

        /// <summary>
        /// Copies each creative's New* values back onto its live columns and marks the row Old.
        /// Returns how many rows were restored.
        /// </summary>
        public static int ResotreSEMSeniorAndroid(long acc, List<long> list, Progress aProgress = null)
        {
            var _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // Chunks run in parallel, so the success count is updated with Interlocked.
                Parallel.ForEach(_Lists, ids =>
                {
                    var reader = TableEditor.Select(Table.SEMSeniorAndroidEditor.All).From(Table.SEMSeniorAndroidEditor).Where(Table.SEMSeniorAndroidEditor.IdeaId.In(ids)).ExecuteDataReader(_Index);
                    foreach (var item in reader.Read())
                    {
                        // This break stops only the current chunk. Other chunks end on their own
                        // cancel check.
                        if (aProgress != null && aProgress.IsCancel) break;

                        var editNew = TableEditor.Select(Table.SEMSeniorAndroidEditor.IdeaId,
                                        Table.SEMSeniorAndroidEditor.NewAdversitingtext,
                                        Table.SEMSeniorAndroidEditor.NewCreativeState,
                                        Table.SEMSeniorAndroidEditor.NewTargeturl,
                                        Table.SEMSeniorAndroidEditor.NewKeywordFilter,
                                        Table.SEMSeniorAndroidEditor.NewMobileurl,
                                        Table.SEMSeniorAndroidEditor.NewCreativestyleid,
                                        Table.SEMSeniorAndroidEditor.NewTitle,
                                        Table.SEMSeniorAndroidEditor.NewDescription,
                                        Table.SEMSeniorAndroidEditor.NewImageLink,
                                        Table.SEMSeniorAndroidEditor.NewImageUsage,
                                        Table.SEMSeniorAndroidEditor.NewDynamicImageUrl,
                                        Table.SEMSeniorAndroidEditor.NewDynamicImageStatus,
                                        Table.SEMSeniorAndroidEditor.NewIconIDList,
                                        Table.SEMSeniorAndroidEditor.NewLandingPageImageUrl,
                                        Table.SEMSeniorAndroidEditor.NewLandingPageImageStatus,
                                        Table.SEMSeniorAndroidEditor.NewHotspotImages,
                                        Table.SEMSeniorAndroidEditor.NewDownloadUrl,
                                        Table.SEMSeniorAndroidEditor.NewLabel,
                                        Table.SEMSeniorAndroidEditor.NewWebUrl,
                                        Table.SEMSeniorAndroidEditor.NewAppPackageName,
                                        Table.SEMSeniorAndroidEditor.NewNegtiveKeywords)
                                        .From(Table.SEMSeniorAndroidEditor)
                                        .Where(Table.SEMSeniorAndroidEditor.IdeaId == (long)item[SEMSeniorAndroidEditor.IdeaId])
                                        .Limit(1).ExecuteDataReader();

                        var newCreativeState = item[SEMSeniorAndroidEditor.NewCreativeState];
                        // The boxed state may be a long or an int depending on the reader, and
                        // unboxing must use the exact boxed type, so it is tested before the cast.
                        // Casting straight to int would throw on a long.
                        var newStatus = newCreativeState is long ? (long)newCreativeState : (int)newCreativeState;
                        // A row whose saved state is already Normal is skipped. It is neither
                        // rewritten nor counted.
                        if (newStatus == (int)Prilarix.Common.ECreativeStatus.Normal)
                            continue;
                        // Only a creative whose row is found again is restored and counted.
                        if (editNew.Any())
                        {
                            // Live columns and New* columns both take the saved New* values, and
                            // MatchScope is kept from the first read. The EditorTag of Old marks
                            // the creative as unchanged.
                            var restoreResult = TableEditor.Update(
                                                   Table.SEMSeniorAndroidEditor.Adversitingtext == (string)editNew[0]["NewAdversitingtext"],
                                                   Table.SEMSeniorAndroidEditor.CreativeState == (int)editNew[0]["NewCreativeState"],
                                                   Table.SEMSeniorAndroidEditor.Targeturl == (string)editNew[0]["NewTargeturl"],
                                                   Table.SEMSeniorAndroidEditor.KeywordFilter == (string)editNew[0]["NewKeywordFilter"],
                                                   Table.SEMSeniorAndroidEditor.Mobileurl == (string)editNew[0]["NewMobileurl"],
                                                   Table.SEMSeniorAndroidEditor.Creativestyleid == (string)editNew[0]["NewCreativestyleid"],
                                                   Table.SEMSeniorAndroidEditor.Title == (string)editNew[0]["NewTitle"],
                                                   Table.SEMSeniorAndroidEditor.Description == (string)editNew[0]["NewDescription"],
                                                   Table.SEMSeniorAndroidEditor.ImageLink == (string)editNew[0]["NewImageLink"],
                                                   Table.SEMSeniorAndroidEditor.ImageUsage == (string)editNew[0]["NewImageUsage"],
                                                   Table.SEMSeniorAndroidEditor.DynamicImageUrl == (string)editNew[0]["NewDynamicImageUrl"],
                                                   Table.SEMSeniorAndroidEditor.DynamicImageStatus == (int)editNew[0]["NewDynamicImageStatus"],
                                                   Table.SEMSeniorAndroidEditor.IconIDList == editNew[0]["NewIconIDList"],
                                                   Table.SEMSeniorAndroidEditor.LandingPageImageUrl == (string)editNew[0]["NewLandingPageImageUrl"],
                                                   Table.SEMSeniorAndroidEditor.LandingPageImageStatus == (int)editNew[0]["NewLandingPageImageStatus"],
                                                   Table.SEMSeniorAndroidEditor.HotspotImages == editNew[0]["NewHotspotImages"],
                                                   Table.SEMSeniorAndroidEditor.DownloadUrl == (string)editNew[0]["NewDownloadUrl"],
                                                   Table.SEMSeniorAndroidEditor.Label == (string)editNew[0]["NewLabel"],
                                                   Table.SEMSeniorAndroidEditor.WebUrl == (string)editNew[0]["NewWebUrl"],
                                                   Table.SEMSeniorAndroidEditor.AppPackageName == (string)editNew[0]["NewAppPackageName"],
                                                   Table.SEMSeniorAndroidEditor.NegtiveKeywords == (string)editNew[0]["NewNegtiveKeywords"],
                                                   Table.SEMSeniorAndroidEditor.NewAdversitingtext == (string)editNew[0]["NewAdversitingtext"],
                                                   Table.SEMSeniorAndroidEditor.NewCreativeState == (int)editNew[0]["NewCreativeState"],
                                                   Table.SEMSeniorAndroidEditor.NewTargeturl == (string)editNew[0]["NewTargeturl"],
                                                   Table.SEMSeniorAndroidEditor.NewKeywordFilter == (string)editNew[0]["NewKeywordFilter"],
                                                   Table.SEMSeniorAndroidEditor.NewMobileurl == (string)editNew[0]["NewMobileurl"],
                                                   Table.SEMSeniorAndroidEditor.NewCreativestyleid == (string)editNew[0]["NewCreativestyleid"],
                                                   Table.SEMSeniorAndroidEditor.NewTitle == (string)editNew[0]["NewTitle"],
                                                   Table.SEMSeniorAndroidEditor.NewDescription == (string)editNew[0]["NewDescription"],
                                                   Table.SEMSeniorAndroidEditor.NewImageLink == (string)editNew[0]["NewImageLink"],
                                                   Table.SEMSeniorAndroidEditor.NewImageUsage == (string)editNew[0]["NewImageUsage"],
                                                   Table.SEMSeniorAndroidEditor.NewDynamicImageUrl == (string)editNew[0]["NewDynamicImageUrl"],
                                                   Table.SEMSeniorAndroidEditor.NewDynamicImageStatus == (int)editNew[0]["NewDynamicImageStatus"],
                                                   Table.SEMSeniorAndroidEditor.NewIconIDList == editNew[0]["NewIconIDList"],
                                                   Table.SEMSeniorAndroidEditor.NewLandingPageImageUrl == (string)editNew[0]["NewLandingPageImageUrl"],
                                                   Table.SEMSeniorAndroidEditor.NewLandingPageImageStatus == (int)editNew[0]["NewLandingPageImageStatus"],
                                                   Table.SEMSeniorAndroidEditor.NewHotspotImages == editNew[0]["NewHotspotImages"],
                                                   Table.SEMSeniorAndroidEditor.NewDownloadUrl == (string)editNew[0]["NewDownloadUrl"],
                                                   Table.SEMSeniorAndroidEditor.NewLabel == (string)editNew[0]["NewLabel"],
                                                   Table.SEMSeniorAndroidEditor.NewWebUrl == (string)editNew[0]["NewWebUrl"],
                                                   Table.SEMSeniorAndroidEditor.NewAppPackageName == (string)editNew[0]["NewAppPackageName"],
                                                   Table.SEMSeniorAndroidEditor.NewNegtiveKeywords == (string)editNew[0]["NewNegtiveKeywords"],
                                                   Table.SEMSeniorAndroidEditor.MatchScope == item[SEMSeniorAndroidEditor.MatchScope],
                                                   Table.SEMSeniorAndroidEditor.EditorTag == (int)ETagType.Old)
                                                .Where(Table.SEMSeniorAndroidEditor.IdeaId == (long)item[SEMSeniorAndroidEditor.IdeaId])
                                                .ExecuteNonQuery(_Index);
                            // Counted only after the update ran without throwing.
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ResotreSEMFluentResponsive", ex);
                return _SuccessCount;
            }
        }

        #region 【移动优选推广创意】批量复制

        /// <summary>
        /// Copy duplicates the source creatives into every target unit. Cut goes to
        /// ClearSeniorAndroidTargets, and any other type does nothing.
        /// </summary>
        public static void Paste(long aTargetAcc,
            Dictionary<long, List<long>> targetPlans,
            CopyCutPasteType editType,
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyParas(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    ClearSeniorAndroidTargets(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// For every source creative and every target plan and unit, creates the creative through
        /// the SDK and then records it locally.
        /// </summary>
        static void CopyParas(long aTargetAcc, 
            Dictionary<long, List<long>> targetPlans, 
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Cancel is checked once per source account. The parallel chunks below do not
                // check it.
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Rows are read from the source account's database. Writes go to the target
                    // account's database.
                    var sourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), ids =>
                    {
                        var reader = SelectColumns(ids).ExecuteDataReader(sourceIndex);

                        foreach (var re in reader.Read())
                        {
                            var unitId = (long)re[Table.SEMUnitSeniorAndroidEditor.UnitId];
                            var planId = (long)re[Table.SEMPlanEditor.PlanId];
                            foreach (var planItem in targetPlans.Keys)
                            {
                                var campaignFeedId = "";

                                var aIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aTargetAcc);
                                // The unit is looked up in the target account by the source unit
                                // id. If it is not found, the feed id stays empty.
                                var unitObj = Prilarix.SDKV3.Advance.Managers.Unit.Get(aTargetAcc.ToString(), aIndex, EPlatform.MobileExtended, unitId);

                                if (unitObj != null)
                                {
                                    campaignFeedId = unitObj.cfid;
                                }

                                foreach (var unitItem in targetPlans[planItem])
                                {
                                    var result = Prilarix.SDKV3.Advance.Managers.SemSeniorAndroidCreative.Copy(aIndex.UserId, aIndex.Account, aIndex, EPlatform.MobileExtended, aTargetAcc.ToString(), re, campaignFeedId, planItem, unitItem);

                                    // A null result from Copy writes nothing locally for that
                                    // target unit.
                                    if (result != null)
                                    {
                                        // The new local id is drawn from the target index, so it
                                        // belongs to the target account.
                                        var newIdeaId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);

                                        // 插入创意数据
                                        var insertPara = SEMSeniorAndroidEditor.GetCopyInsertPara(aIndex, aTargetAcc, newIdeaId, targetPlans[planItem].Find(f => f == unitItem), 
                                                                                                    planItem,  result, result.MatchScope, re[Table.SEMUnit.EditorTag]);

                                        SEMSeniorAndroidEditor.Insert(insertPara.ToArray()).ExecuteNonQuery(aIndex);

                                        // 插入修改记录
                                        for (var index = 1; index < 4; ++index)
                                        {
                                            // One Add tag is written for each material type whose
                                            // value is 1, 2 or 3.
                                            BTag.InsertTag(aIndex, newIdeaId, planItem, unitId, ETagType.Add, (ELocalMateriayType)index, "", "");
                                        }

                                        // 插入创意基础数据
                                        BSEMMobileOptimizeList.Insert(aIndex, newIdeaId, unitId, planId, insertPara.MatchScope, re[Table.SEMUnit.EditorTag], EOpenStatus.Open);
                                    }
                                }
                            }
                        }
                    });
                }

            }
            catch(Exception ex)
            { 
                // Any exception ends the whole paste, including the remaining source accounts. It
                // is logged and not rethrown.
                AppLogger.Logger.Error("BSEMSeniorAndroid#CopyCreative", ex);
            }
        }

        #endregion
    }
}
