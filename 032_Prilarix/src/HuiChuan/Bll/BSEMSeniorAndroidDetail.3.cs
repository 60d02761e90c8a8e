using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using SemAndroidDetailSync;
using System.Threading.Tasks;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// Builds the three commands that create one new Android-detail creative in plan aPlanID:
        /// the detail row, its Add tag, and its idea-list entry, all under one freshly allocated
        /// local ID.
        /// </summary>
        private static void BuildAddParaCommands(
            long aPlanID,
            List<Command> commands,
            ParameterArray paras,
            DataReaderItem item,
            string _PriceID,
            string _PriceType,
            string aKeyWord)
        {
            long id = AddMaterialID.GetAddID(aPlanID, ELocalMateriayType.Idea);

            var xlpara = SemAndroidDetailQueries.BuildDetailParameters(item, id, null, null);
            // Parameters already in paras go in first, so when a generated parameter equals one
            // already present (by Equals), the caller's version is kept and the duplicate is
            // dropped.
            List<Parameter> intersection = paras.ToArray().ToList();
            foreach (var para in xlpara)
            {
                var existItem = intersection.Find(p => p.Equals(para));
                if (existItem == null)
                {
                    intersection.Add(para);
                }
            }

            // The detail row is queued before the tag and idea-list rows, and all three share the
            // same id.
            commands.Add(HuiChuan.SEMSeniorAndroidDetailEditor.Insert(intersection.ToArray()));
            commands.Add(SemAndroidDetailQueries.CreateTagInsertFromReader(id, item, ETagType.Add, aKeyWord));
            commands.Add(BSEMIdeaList.InsertCommand(id, item, _PriceID));
        }

        /// <summary>
        /// Appends the account's tracking parameter to the landing URL of every creative in aIDs,
        /// at urlParam.Position. When the account's data link is off, nothing is changed and every
        /// ID is reported as done.
        /// </summary>
        public static int AddPara(
             long aAccID,
             List<long> aIDs,
             MUrlParam urlParam,
             Progress aProgress)
        {
            try
            {
                bool IsOpenDataLink = Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID);
                if (!IsOpenDataLink)
                {
                    // Counted as success without touching the database, so callers see no failures
                    // for accounts with no data link.
                    return aIDs.Count;
                }
                // IDs are processed in chunks of AppConfig.TaskCount so each select stays bounded.
                List<List<long>> planIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // Every chunk reads and writes through this account's database.
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in planIDs)
                {
                    // Cancellation is checked before each chunk and before each row; commands
                    // queued but not yet executed are dropped on return.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return _SuccessCount;
                    }
                    DataReader reader = BuildEditorSelectQuery(item).ExecuteDataReader(dbIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var cItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }
                        string url = String.Empty;
                        if (cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter value is derived from the account ID through
                            // DefaultValueConfig.DefaultXLPara.
                            string paraValue = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            url = BTag.AddUrlParam(urlParam.Position, cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl].ToString(), paraValue);
                        }

                        int editType = (int)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag];
                        // A stored tag of 0 is treated as Edit, so an untagged row is marked as
                        // edited once its URL changes.
                        if (editType == 0) editType = (int)ETagType.Edit;

                        Command cmd = HuiChuan.SEMSeniorAndroidDetailEditor.Update(
                              HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl == url,
                              HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag == editType
                              );
                        cmd.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == (string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);

                        long ideaId = (long)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId];
                        string localStatus = (String)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(
                            commands,
                            cmd,
                            ideaId,
                            cItem,
                            (ETagType)editType,
                            localStatus,
                            SemAndroidDetailQueries.CreateTagInsertFromReader
                            );
                        // Once the queue grows past AppConfig.LargeTaskCount it is executed and
                        // cleared, which caps memory for large chunks.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Runs whatever is left of the chunk, including an empty list when every row
                    // was flushed already.
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                // Any failure is logged, and the method reports 0 even if some chunks were already
                // written.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                return 0;
            }
        }

        /// <summary>
        /// Strips the tracking parameter from the landing URLs of the creatives in aIDs. It has the
        /// same data-link shortcut, chunking, cancellation and flushing rules as AddPara.
        /// </summary>
        public static int DeletePara(
            long aAccID,
            List<long> aIDs,
            Prilarix.Common.Progress aProgress)
        {
            try
            {
                bool IsOpenDataLink = Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID);
                if (!IsOpenDataLink)
                {
                    return aIDs.Count;
                }
                List<List<long>> planIDs = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int _SuccessCount = 0;
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var item in planIDs)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return _SuccessCount;
                    }
                    DataReader reader = BuildEditorSelectQuery(item).ExecuteDataReader(dbIndex);
                    List<Command> commands = new List<Command>();
                    foreach (var cItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return _SuccessCount;
                        }

                        string url = DefaultValueConfig.GetDelNewUrl((string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl]);
                        // An unchanged URL after stripping means there was no parameter. The row
                        // counts as a success and gets no update.
                        if (url.Equals((string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl]))
                        {
                            // 没有参数不用删除
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }

                        // A stored tag of 0 becomes Edit, the same as in AddPara.
                        int editType = (int)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag];
                        if (editType == 0) editType = (int)ETagType.Edit;

                        Command cmd = HuiChuan.SEMSeniorAndroidDetailEditor.Update(
                              HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl == url,
                              HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag == editType
                              );
                        cmd.WhereBuilder = (HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId == (string)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId]);

                        long ideaId = (long)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId];
                        string localStatus = (String)cItem[HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(
                            commands,
                            cmd,
                            ideaId,
                            cItem,
                            (ETagType)editType,
                            localStatus,
                            SemAndroidDetailQueries.CreateTagInsertFromReader
                            );
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    BCommandHelper.ExCommand(dbIndex, commands, aProgress, DefaultName, commands.Count / 2);
                }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                return 0;
            }
        }

        /// <summary>
        /// Restores creatives whose parameter was removed, including their region settings. Chunks
        /// run in parallel, each with its own command list and flushes, so no list is shared
        /// between threads.
        /// </summary>
        public static int RestoreSeniorAndroidDetail(
            long acc,
            List<long> list,
            Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                // Cancellation is checked only once, before any work starts; it is not rechecked
                // inside the parallel loop.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), item =>
                {
                    var commands = new List<Command>();

                    #region 获取删除后的地址
                    // Reads the current URL and tag for every idea in this chunk.
                    var delUrlData = HuiChuan.SEMLeadseekEditor.Reader(reader => reader
                            .Read(HuiChuan.SEMLeadseekEditor.IdeaId, HuiChuan.SEMLeadseekEditor.TargetUrl,HuiChuan.SEMSeniorEditor.EditorTag)
                            .WhereIn(HuiChuan.SEMLeadseekEditor.IdeaId, item)).Execute(_Index);
                    #endregion

                    // A creative is skipped when its tag says it was never changed, or when
                    // stripping the parameter leaves the URL as it is.
                    foreach (var temp in delUrlData)
                    {
                        long ideaId = temp.IdeaId;
                        var url = temp.TargetUrl;
                        var editType = (int)temp.EditorTag;
                        if (editType == 0) editType = (int)ETagType.Edit;

                        // 没有改过不处理
                        if (editType == (int)ETagType.Unchanged)
                        {
                            continue;
                        }

                        // 没有参数
                        string DelUrl = DefaultValueConfig.GetDelNewUrl(url);
                        if ((DelUrl == url))
                        {
                            continue;
                        }

                        // 还原区域 获取当前状态 还原后 points数组如果为空需要还原至复制后的状态
                        var model = new SEMSeniormodel();
                        var regionalData = HuiChuan.SEMSeniorIdeaSourceEditor.Reader(reader => reader
                            .Read(
                                HuiChuan.SEMSeniorIdeaSourceEditor.IdeaId,
                                HuiChuan.SEMSeniorIdeaSourceEditor.DeviceLocationRequirement,
                                HuiChuan.SEMSeniorIdeaSourceEditor.SourceDeviceLocationRequirement,
                                HuiChuan.SEMSeniorIdeaSourceEditor.SourceGeographicalTargetCount)
                            .WhereEqualTo(HuiChuan.SEMSeniorIdeaSourceEditor.IdeaId, ideaId)).ExecuteFirstOrDefault(_Index);
                        // With no region row, the model keeps its defaults and the creative is
                        // treated as having no regions.
                        if (regionalData != null)
                        {
                            var deviceLocation = regionalData.DeviceLocationRequirement; // 现有的设备区域设置方式
                            var sourceDeviceLocation = regionalData.SourceDeviceLocationRequirement; // 原来的设备区域设置方式
                            int sourceCount = regionalData.SourceGeographicalTargetCount;
                            // The device-location mode always falls back to the source value.
                            model.DeviceLocationRequirement = deviceLocation.Equals(sourceDeviceLocation) ? deviceLocation : sourceDeviceLocation;
                            // Restriction starts off unless the mode is empty or
                            // "location_dynamic".
                            model.GeoRestricted = string.IsNullOrEmpty(deviceLocation) || deviceLocation == "location_dynamic";  //默认关闭状态          
                            var regionalList = HuiChuan.SEMSeniorIdeaSourceMAEditor.Reader(reader =>
                                reader.Read(HuiChuan.SEMSeniorIdeaSourceMAEditor.IdeaId, HuiChuan.SEMSeniorIdeaSourceMAEditor.GeographicalTargetId)
                                .WhereEqualTo(HuiChuan.SEMSeniorIdeaSourceMAEditor.IdeaId, ideaId)).Execute(_Index);
                            // Only target IDs above 0 count as real regions. When any exist,
                            // restriction turns on and the source region count is kept.
                            if (regionalList != null && regionalList.Any(p => p.GeographicalTargetId > 0))
                            {
                                model.GeoRestricted = true;
                                model.RegionCount = sourceCount;
                                List<Points> points =
                                    regionalList.Where(p => p.GeographicalTargetId > 0).Select(p => new Points()
                                    {
                                        Type = 0,
                                        Id = p.GeographicalTargetId
                                    }).ToList();
                                model.ExcludedRegion.Points = points;
                            }
                        }
                        // 还原完成
                        BSELCategory.RestoreAndroidDetailRegional(model, ideaId, commands);

                        // No region points after the restore means the creative goes back to its
                        // state before deletion: source region fields are copied back, region
                        // mappings are deleted, and the URL and tag are rewritten.
                        if (model.ExcludedRegion.Points.Count < 1)
                        {
                            // 需要恢复至删除前的状态
                            long id = ideaId;
                            //删除基础区域表字段信息
                            HuiChuan.SEMSeniorIdeaSourceEditor.Update(new Parameter[] {HuiChuan.SEMSeniorIdeaSourceEditor.DeviceLocationRequirement == HuiChuan.SEMSeniorIdeaSourceEditor.SourceDeviceLocationRequirement,
                                HuiChuan.SEMSeniorIdeaSourceEditor.GeographicalTargetCount == HuiChuan.SEMSeniorIdeaSourceEditor.SourceGeographicalTargetCount})
                                .WhereEqualTo(HuiChuan.SEMSeniorIdeaSourceEditor.IdeaId, id)
                                .ExecuteNonQueryIfAny(_Index, commands);
                            HuiChuan.SEMLeadseekIdeaSourceMAEditor.DeleteBy(HuiChuan.SEMLeadseekIdeaSourceMAEditor.IdeaId == id, commands);
                            // 详情页
                            string DelUrl2 = DefaultValueConfig.GetDelNewUrl(url);
                            // Creatives tagged Add keep their full URL; all others get the
                            // stripped URL.
                            string url2 = editType == (int)ETagType.Add ? url :DelUrl;
                            HuiChuan.AndroidDetailEditor.Update(
                                HuiChuan.SEMLeadseekEditor.TargetUrl == url2,
                                HuiChuan.SEMSeniorIdeaSourceEditor.SourceDeviceLocationRequirement == URLConstant.NoLimit,
                                HuiChuan.SEMSeniorIdeaSourceEditor.SourceGeographicalTargetCount == 1)
                                        .WhereEqualTo(HuiChuan.SEMLeadseekEditor.IdeaId, id)
                                        .ExecuteNonQueryIfAny(_Index, commands);

                            // 还原后额外处理URL参数以及EditTag
                            
                            // 如果之前是更改过200的url则需要去除
                            if (DelUrl.Equals(DelUrl2))
                            {
                                SEMSeniorEditTagHelper.EditTagHasChanged(id, commands, ETagType.Add);
                            }
                            else
                            {
                                string KeyWordEx = HuiChuan.SEMSeniorEditor.FirstKeyWord(id);
                                var linkPar = PARLinkHelper.SaveLinkParChangeCMD(id, ETagType.Edit, KeyWordEx);
                                commands.Add(linkPar);
                                string OperaLog = BThreadWriteHelper.CreateLogID(((EditLog)linkPar).Content + @" 删除时 请查询当前状态 和 LocalStatus ");
                                commands.Add(BThreadWriteHelper.FinishModify(id, HuiChuan.SEMLeadseekEditor.TableName, OperaLog));
                                // 此情况是直接点击了删除链接 需要更改url 和editTag
                                HuiChuan.AndroidDetailEditor.Update(HuiChuan.SEMLeadseekEditor.TargetUrl == url,HuiChuan.AndroidDetailEditor.EditorTag == (int)ETagType.Delete)
                                      .WhereEqualTo(HuiChuan.SEMLeadseekEditor.IdeaId, id)
                                      .ExecuteNonQueryIfAny(_Index, commands);
                            }


                            // The per-chunk queue is flushed once it passes
                            // AppConfig.LargeTaskCount.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                OperationDB.ExecuteNonQueryAll(commands, _Index);
                                commands.Clear();
                            }
                        }
                    }
                    // Executes whatever is left of this chunk.
                    if (commands.Count > 0)
                    {
                        OperationDB.ExecuteNonQueryAll(commands, _Index);
                        commands.Clear();
                    }
                });
                return _SuccessCount;
            }
            catch (Exception e)
            {
                // The error is logged; the count returned is whatever had been reached when the
                // failure happened.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137730), e);
                return _SuccessCount;
            }
        }

        #region 复制粘贴

        // 从创意设定处粘贴过来的
        public static void Paste(
          long aTargetAcc,
          Dictionary<long, List<long>> targetPlans,
          CopyCutPasteType editType,
          Dictionary<long, List<long>> sourceDic,
          Progress aProgress)
        {
            // Only Copy and Cut do anything; any other paste type returns without changes.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    SyncTargetPlanIdeas(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }
        }

        /// <summary>
        /// Copies every source creative into every target plan of the target account. Each copy
        /// gets a new local ID per target plan, so one source idea across N plans yields N
        /// creatives.
        /// </summary>
        private static void CopyPlans(
            long aTargetAcc,
            Dictionary<long, List<long>> targetPlans,
            Dictionary<long, List<long>> sourceDic,
            Progress aProgress)
        {

            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Source accounts are handled one after another; the ideas of each are split into
                // TaskCount chunks that run in parallel.
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), cTarget =>
                    {
                        // 源数据取出
                        var sourceParai = HuiChuan.SEMSeniorAndroidDetailEditor.Reader(reader => reader
                            .WhereIn(HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId, cTarget)).Execute(_SourceIndex);


                        foreach (var cParai in sourceParai)
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                // This return only leaves the current chunk's delegate; other
                                // chunks stop at their own next check.
                                return;
                            }

                            foreach (var targetPlan in targetPlans.Keys)
                            {
                                // A new ID is allocated for each pair of source creative and
                                // target plan, so no two copies share a key.
                                var cAdd = AddMaterialID.GetAddID(targetPlan, ELocalMateriayType.Idea);

                                var commands = new List<Command>();


                                var x = HuiChuan.SEMSeniorAndroidDetailEditor.GetClonePara(cParai, cAdd);

                                var cCommands = HuiChuan.SEMSeniorAndroidDetailEditor.InsertOrReplaceCommand(
                                    HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId==(long)cParai[HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId],
                                    x);
                                commands.AddRange(cCommands);

                                // The copy keeps the source's PriceId for both its idea-list entry
                                // and its unit setting.
                                var priceId = (string)cParai[HuiChuan.SEMSeniorAndroidDetailEditor.PriceId];
                                var priceType = BSEMIdeaList.InsertCommand(cAdd, priceId);
                                commands.Add(priceType);
                                commands.Add(AdIdeaUnitSettingInsertHandler.New(cAdd, priceId));

                                // Each copy runs as its own batch, so a later failure does not
                                // undo copies that already went through.
                                BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, DefaultName);
                            }
                        }
                    });
                }

            }
            catch (Exception e)
            {
                // Exceptions from the parallel chunks arrive here wrapped in an AggregateException
                // and are logged. Copies written before the failure stay in place.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), e);
            }
        }
        #endregion
    }
}
