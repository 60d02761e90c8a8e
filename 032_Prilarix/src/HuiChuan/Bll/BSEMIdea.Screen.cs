using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    // The creative (推广想法) screen's entry points (033 SEMIdeaControl) that stood in BSEMIdea.InsertHelpers, which stays out on its
    // Table<SEMIdeaEditor> layer: moved word for word, with Table<SEMIdeaEditor>(.Field) naming the built
    // SEMIdeaEditor table, as BSEMIdea.Editor/.Plan do; .PasteEdits's and .WordEdits's entry points build as they stand, on the
    // members written here (the fixed column set, the senior replace row step, the copy paste).
    public partial class BSEMIdea
    {
        // The fixed columns MergeDistinctColumns starts from: what .WordEdits's per-row word/URL edits read besides the
        // edited columns (id, tag, local status and the group id), as the sibling families' base sets.
        private static List<SqlColumn> IdeaBaseColumns => new List<SqlColumn>() { SEMIdeaEditor.IdeaId, SEMIdeaEditor.EditorTag, SEMIdeaEditor.LocalStatus, IdeaList.GroupId };

        // The lock/progress text .PasteEdits's SeniorReplaceName passes to ExCommand, as its WordEditCommon passes at the same step.
        private static string SeniorReplaceLockText => ExportTemplate;

        /// <summary>
        /// 增加需要返回的Column（（Column）、其他Sql语句查询条件等）
        /// </summary>
        /// <param name="aColumns">原始储存返回Column的List</param>
        /// <returns>加入原始参数，并去重后的List</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> aColumns)
        {
            // The fixed base columns come first. Any caller column not already present is appended
            // after them, and Distinct is a last guard against duplicates inside the base set.
            List<SqlColumn> lstColumn = new();
            lstColumn.AddRange(IdeaBaseColumns);
            foreach (var item in aColumns)
            {
                if (lstColumn.Find(a => a.Equals(item)) == null)
                {
                    lstColumn.Add(item);
                }
            }

            return lstColumn.Distinct().ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteIdea(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            // Deletes a selection. Rows that the reader callback places in the delete list are
            // removed for good, and rows placed in the update list are only marked for deletion
            // and tagged.
            DeleteIdeaContext context = new DeleteIdeaContext();
            context.aProgress = aProgress;
            context._Count = 0;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return context._Count;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumn = new()
                    { SEMIdeaEditor.EditorTag, SEMIdeaEditor.IdeaId, SEMIdeaEditor.LocalStatus, SEMIdeaEditor.RepeatTag };
                Command dtCmd = SEMIdeaEditor.Select(_NeedColumn.ToArray());
                dtCmd.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, (SqlColumn)SEMIdeaEditor.IdeaId,
                      list);

                context._NeedDelteIds = new List<long>();
                context._UpdateIds = new List<long>();
                context._TagParameter = new List<Parameters>();
                // Rows are streamed in pages of 10000, and the callback fills both id lists and
                // the tag parameters.
                dtCmd.ExecuteDataReader(_Index, context.CollectDeleteIds, 10000, true);

                // Cancelling after the read or after the hard delete returns 0, even though
                // deletes that already ran are kept.
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }

                //删除
                if (context._NeedDelteIds != null && context._NeedDelteIds.Count > 0)
                {
                    // Editor rows are removed first, then list rows and tags with the same ids.
                    // The count reflects only editor rows actually removed.
                    var realCount = BSEMIdeaEditor.Delete(_Index, context._NeedDelteIds);
                    lock (CountLock)
                    {
                        context._Count += realCount;
                    }

                    BSEMIdeaList.Delete(_Index, context._NeedDelteIds);
                    BTag.DeleteTag(_Index, context._NeedDelteIds, ELocalMateriayType.SEMIdea);
                }

                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }

                //标记更新
                if (context._UpdateIds != null && context._UpdateIds.Count > 0)
                {
                    // Marked rows count toward the result, and a shortfall against the requested
                    // ids is logged but does not stop the tag insert.
                    var realCount = BSEMIdeaEditor.UpdateToDelete(_Index, context._UpdateIds);
                    lock (CountLock)
                    {
                        context._Count += realCount;
                    }

                    if (context._UpdateIds != null && realCount < context._UpdateIds.Count)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                    }

                    BTag.InsertTag(_Index, context._TagParameter);
                }

                //删除成功
                return context._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("EMIdeaList, 删除数据异常", ex);
                return context._Count;
            }
        }

        /// <summary>
        /// 复制推广创意，参数复制
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="urlParam"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AddPara(long aAccID, GetExSelectedModel aIDs, MUrlParam urlParam, Progress aProgress)
        {
            AddParaContext context = new AddParaContext();
            context.aProgress = aProgress;
            context.AccountId = aAccID;
            context.urlParam = urlParam;
            try
            {
                // Nothing runs unless the data link is open for this account on the platform.
                if (!Per.IsOpenDataLink(EPlatform.Xiaolu, context.AccountId))
                {
                    return 0;
                }

                int count = 0;
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<SqlColumn> _NeedSelectColumn = new()
                {
                    SEMIdeaEditor.IdeaId, SEMIdeaEditor.LocalStatus, SEMIdeaEditor.EditorTag,
                    SEMIdeaEditor.Title,
                    SEMIdeaEditor.Showurl, SEMIdeaEditor.Targeturl,
                    SEMIdeaEditor.Desctext, IdeaList.GroupId, IdeaList.PlanId,
                };

                Command dtcmd = BSEMIdeaEditor.GetJoinSelectCommand(_NeedSelectColumn);
                dtcmd.WhereBuilder =
                    GetSelectKeyHelper.GetExWhere(context.AccountId, (SqlColumn)SEMIdeaEditor.IdeaId, aIDs);
                context._Commands = new List<Command>();
                context.progressCount = 0;
                // The callback only queues commands and a progress total. All writes happen in the
                // single ExCommand call that follows.
                dtcmd.ExecuteDataReader(context._Index, context.ProcessUrlTag, 10000, true);

                BCommandHelper.ExCommand(context._Index, context._Commands, context.aProgress, ExportTemplate,
                    context.progressCount);
                // This returns the local count, which nothing in this method changes.
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMIdea, 复制创意异常", ex);
                return 0;
            }
        }

        /// <summary>
        /// 清空创意参数
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIDs"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, GetExSelectedModel aIDs, Progress aProgress)
        {
            DeleteParaContext context = new DeleteParaContext();
            context.aProgress = aProgress;
            try
            {
                if (!Per.IsOpenDataLink(EPlatform.Xiaolu, aAccID))
                {
                    return 0;
                }

                context._SuccessCount = 0;
                context._Index = DBKeyHelper.GetDBIndex(aAccID);
                // The column list is empty, so the select passes no explicit columns.
                List<SqlColumn> _NeedSelectColumn = new();

                Command dtcmd = SEMIdeaEditor.Select(_NeedSelectColumn.ToArray());
                dtcmd.WhereBuilder =
                    GetSelectKeyHelper.GetExWhere(aAccID, (SqlColumn)SEMIdeaEditor.IdeaId, aIDs);

                context._Commands = new List<Command>();
                context.progressCount = 0;
                dtcmd.ExecuteDataReader(context._Index, context.ProcessUrlTagSync, 10000, true);

                BCommandHelper.ExCommand(context._Index, context._Commands, context.aProgress, ExportTemplate,
                    context.progressCount);
                // The success count is set by the reader callback during the read.
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMIdea, 清空创意参数异常", ex);
                return 0;
            }
        }

        /// <summary>
        /// .PasteEdits's SeniorReplaceName row step: every chosen text column takes its senior replace (WordReplaceSeniorModel's
        /// find/replace pairs), is validated again into the local status, and a changed row gets one update by its id,
        /// as .PasteEdits's ApplyWordEdits does for the common edit. Returns false so that the reader goes on.
        /// </summary>
        private static bool SeniorReplaceFunc(DataReaderItem rdr, WordReplaceSeniorModel aEditModel, ref List<Command> aCommands)
        {
            var localstatus = MyJson.Deserialize<List<LocalStatusModel>>((string)rdr[SEMIdeaEditor.LocalStatus]);
            var editor = new ParameterArray();
            bool isHandle = false;
            foreach (SqlColumn column in aEditModel.Columns)
            {
                string oldValue = (string)rdr[column];
                string newValue = aEditModel.GetNewName(oldValue);
                if (string.IsNullOrEmpty(oldValue) || newValue == oldValue)
                {
                    continue;
                }
                editor.Add(column.Column, newValue, false);
                localstatus = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(column.Column, newValue), localstatus, column.Column.Name);
                isHandle = true;
            }
            if (isHandle)
            {
                editor.Add(SEMIdeaEditor.LocalStatus, MyJson.SerializeObject(localstatus), false);
                var updateCmd = SEMIdeaEditor.Update(editor.ToArray());
                updateCmd.WhereBuilder = SEMIdeaEditor.IdeaId == new long[] { (long)rdr[SEMIdeaEditor.IdeaId] };
                aCommands.Add(updateCmd);
            }
            return false;
        }

        /// <summary>
        /// 粘贴想法-复制: the source creatives are read with their list columns and written again under every target
        /// plan and group (CopyIdeaRow), as .PasteEdits's CutIdeas copies them; the sources stay as they are. (.PasteEdits's own copy
        /// stood on a BAccountBase batch-update layer that no part holds.)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyIdeas(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress _Progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(mAllColumn);
                columns.AddRange(extraColumns);
                var query = BSEMIdeaEditor.GetJoinSelectCommand(columns);
                foreach (var key in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(key);
                    foreach (var list in ListSplitHelper<long>.SplitByCount(sourceDic[key], AppConfig.TaskCount))
                    {
                        query.WhereBuilder = SEMIdeaEditor.IdeaId == list.ToArray();
                        List<Command> targetCommands = new List<Command>();
                        foreach (var rdrItem in query.ExecuteDataReader(_SourceIndex).Read())
                        {
                            if (_Progress != null && _Progress.IsCancel)
                            {
                                return;
                            }
                            CopyIdeaRow(aTargetAcc, rdrItem, targetPlans, targetCommands, _Progress);
                        }
                        if (targetCommands.Count > 0)
                        {
                            Operation.ExecuteNonQuery(_TargetIndex, targetCommands.ToArray());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(CopyIdeas)}粘贴想法-复制", ex);
            }
        }
    }
}
