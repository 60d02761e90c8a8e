/*
 * Runs batch work on one creative family's editor table: inserting new creatives with merged
 * default parameters, adding or stripping a tracking parameter on target URLs, restoring rows and
 * copying creatives across accounts. The URL methods share one shape: they split the IDs into
 * chunks of AppConfig.TaskCount, read the editor rows per chunk, turn each row into update and tag
 * commands, and run them through BCommandHelper.ExCommand on the account's database index.
 * Progress cancellation is polled between chunks and rows, and exceptions are logged rather than
 * thrown. Restore and copy hand chunk work to Parallel.ForEach, with context objects that hold the
 * shared state.
 */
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
        /// Returns the Title parameter's first value when the array carries one, else the given
        /// title. The literal text "null" or "NULL" becomes an empty string, so a parameter value
        /// "NULL" yields "" while "Spring" yields "Spring".
        /// </summary>
        static string GetParameterValue(string title, ParameterArray array)
        {
            var newTitle = title;
            var titlePara = array.ToArray().Find(w => w.Column.Name == SEMSeniorAndroidEditor.Title.Name);
            if (titlePara != null)
            {
                newTitle = titlePara.Values[0].ToString();
            }
            if (newTitle.Equals("null") || newTitle.Equals("NULL"))
            {
                newTitle = string.Empty;
            }
            return newTitle;
        }

        /// <summary>
        /// Starts from BaseColumns and appends each column of aList whose Name is not yet present,
        /// so BaseColumns keep their place and win on a name clash. The closing Distinct removes
        /// repeats only by the column type's own equality, not by name.
        /// </summary>
        static List<SqlColumn> DistinctColumns(List<SqlColumn> aList)
        {
            List<SqlColumn> result = new List<SqlColumn>();
            result.AddRange(BaseColumns);
            foreach (var item in aList)
            {
                if (result.Find(f => f.Name == item.Name) == null)
                {
                    result.Add(item);
                }
            }
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Works like GetParameterValue but for any column and without the "null" mapping: it
        /// returns the first value of aColumn's parameter, or url when the array has none.
        /// </summary>
        static string GetColumnParameterValue(string url, ParameterArray array, Column aColumn)
        {
            var result = url;
            var para = array.ToArray().Find(w => w.Column.Name == aColumn.Name);
            if (para != null)
            {
                result = para.Values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Inserts one new creative at once rather than queuing commands. The new id is drawn from
        /// aIndex.ID, whereas BuildInsertCommands draws it from unitId.
        /// </summary>
        static void InsertParametersWithTag(DBIndex aIndex, ParameterArray array, long aAccId, string editorTag, string matchScope, string aRef, long planId, long unitId)
        {
            var newIdeaId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);

            // 插入创意数据
            var insertPara = IdeaRepository.BuildIdeaParametersById(aIndex, aAccId, newIdeaId);

            // Caller parameters take precedence, and a default is added only when no caller
            // parameter has the same column name. For example, a caller Title plus defaults Title
            // and Price gives the caller's Title and the default Price.
            var columns = array.ToArray().ToList();
            foreach (var item in insertPara)
            {
                if (columns.Find(f => f.Column.Name == item.Column.Name) == null)
                {
                    columns.Add(item);
                }
            }

            // Executes immediately against aIndex; the tag and list rows below are written only if
            // this insert does not throw.
            SEMSeniorAndroidEditor.Insert(columns.ToArray()).ExecuteNonQuery(aIndex);

            // 插入修改记录
            BTag.InsertTag(aIndex, newIdeaId, planId, unitId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroid, aRef, StringResources.StringLookup.GetMessage(25322));
            // 插入创意基础数据
            BSEMIdeaList.Insert(aIndex, newIdeaId, unitId, planId, editorTag, matchScope, 10011);
        }

        /// <summary>
        /// Queues the same three inserts as InsertParametersWithTag, in the same order, into
        /// commands and leaves execution to the caller. The defaults are built from the row already
        /// read into reader.
        /// </summary>
        static void BuildInsertCommands(long unitId, List<Command> commands, ParameterArray array, DataReaderItem reader, string editorTag, string referAddr, string matchScope)
        {
            var newIdeaId = AddMaterialID.GetAddID(unitId, ELocalMateriayType.Idea);

            // 插入创意数据
            var insertPara = IdeaRepository.BuildIdeaParameters(reader, newIdeaId, null, null);

            // Uses the same merge as above: caller columns come first, and defaults fill only
            // names that are not already present.
            var columns = array.ToArray().ToList();
            foreach (var item in insertPara)
            {
                if (columns.Find(f => f.Column.Name == item.Column.Name) == null)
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
                // Without the data link permission nothing is changed, yet the full ID count is
                // returned.
                if (!Per.IsOpenDataLink(EPlatform.MobileExtended, aAccID))
                {
                    return aIDs.Count;
                }

                var aSplitIDsList = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var result = 0;
                var index = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var splitItem in aSplitIDsList)
                {
                    // Cancellation is checked before each chunk and again before each row. On
                    // cancel it returns at once, and commands queued but not yet flushed for the
                    // current chunk are never executed.
                    if (aProgress != null && aProgress.IsCancel) return result;

                    var reader = BuildEditorListCommand(splitItem).ExecuteDataReader(index);
                    var commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return result;

                        // A row with an empty target URL keeps xl empty, so the update writes the
                        // empty URL back. Otherwise the parameter text, formatted with the account
                        // id, is added at urlParam.Position.
                        var xl = "";
                        if (item[Table.SEMSeniorAndroidEditor.Targeturl].ToString().Length > 0)
                        {
                            var para = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            xl = BTag.AddUrlParam(urlParam.Position, (string)item[Table.SEMSeniorAndroidEditor.Targeturl], para);
                        }
                        var editorTag = (int)item[SEMSeniorAndroidEditor.EditorTag];
                        // An EditorTag of 0 is replaced by Update (2, as the sibling families' AddPara
                        // writes), so the update never writes a zero tag back, and IdeaXLPara gets
                        // the replaced value too.
                        if (editorTag == 0) editorTag = (int)ETagType.Update;
                        var update = SEMSeniorAndroidEditor.Update(Table.SEMSeniorAndroidEditor.Targeturl == xl, SEMSeniorAndroidEditor.EditorTag == editorTag);
                        update.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == (string)item[SEMSeniorAndroidEditor.IdeaId];

                        var id = (long)item[SEMSeniorAndroidEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorAndroidEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, update, id, item, (ETagType)editorTag, localStatus, IdeaRepository.InsertTag);
                        // Flushes in the middle of a chunk once the queue exceeds
                        // AppConfig.LargeTaskCount, then clears the queue so no command runs
                        // twice.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(index, commands, aProgress, BatchTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                    // Runs whatever is left for the chunk, which may be an empty list.
                    BCommandHelper.ExCommand(index, commands, aProgress, BatchTag, commands.Count / 2);
                }
                return result;
            }
            catch (Exception err)
            {
                // On any exception the error is logged and 0 is returned, while batches flushed
                // before the failure stay applied.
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
                // Same permission gate as AddPara: nothing changes and every ID is reported.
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

                    var reader = BuildEditorListCommand(splitItem).ExecuteDataReader(index);
                    var commands = new List<Command>();
                    foreach (var item in reader.Read())
                    {
                        if(aProgress != null && aProgress.IsCancel) return result;

                        // The stored URL is compared with GetDelNewUrl's result; when they are
                        // equal, the row counts as done and no command is queued for it.
                        var xl = DefaultValueConfig.GetDelNewUrl((string)item[Table.SEMSeniorAndroidEditor.Targeturl]);
                        if (xl.Equals((string)item[Table.SEMSeniorAndroidEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref result);
                            continue;
                        }
                        var editorTag = (int)item[SEMSeniorAndroidEditor.EditorTag];
                        // Same rule as in AddPara: a zero EditorTag is stored and passed on as
                        // Update.
                        if (editorTag == 0) editorTag = (int)ETagType.Update;
                        var update = SEMSeniorAndroidEditor.Update(Table.SEMSeniorAndroidEditor.Targeturl == xl, SEMSeniorAndroidEditor.EditorTag == editorTag);
                        update.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == (string)item[SEMSeniorAndroidEditor.IdeaId];
                        var id = (long)item[SEMSeniorAndroidEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorAndroidEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(commands, update, id, item, (ETagType)editorTag, localStatus, IdeaRepository.InsertTag);
                        // Uses the same mid-chunk flush and clear as AddPara.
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
        /// Restores the creatives through DeleteContext2.DeleteEditorTags (BSEMSeniorAndroid.PasteWorkers).
        /// Returns how many rows were restored.
        /// </summary>
        public static int ResotreSEMSeniorAndroid(long acc, List<long> list, Progress aProgress = null)
        {
            var _SuccessCount = 0;
            try
            {
                // Cancellation is checked only once here; after that, stopping is left to the
                // chunk workers.
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Lists = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // Chunks run in parallel through DeleteContext2.DeleteEditorTags (BSEMSeniorAndroid.PasteWorkers),
                // which keeps the shared count.
                DeleteContext2 _Context = new DeleteContext2 { aProgress = aProgress, _Index = _Index };
                // Parallel.ForEach returns only after every chunk finishes, so the context's count
                // is read once all workers are done.
                Parallel.ForEach(_Lists, _Context.DeleteEditorTags);
                _SuccessCount = _Context._SuccessCount;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ResotreSEMFluentResponsive", ex);
                // If any chunk throws, Parallel.ForEach rethrows after the loop and the count is
                // never copied from the context. The 0 set at the start is then returned, even
                // when other chunks finished.
                return _SuccessCount;
            }
        }

        #region 【移动优选推广创意】批量复制

        /// <summary>
        /// Dispatches on editType: Copy duplicates creatives into the target plans, Cut goes to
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
        /// For every source creative and every target plan, queues its copy through
        /// CopyBatch.CopyIdeas (BSEMSeniorAndroid.PasteWorkers) and runs it on the target account.
        /// </summary>
        static void CopyParas(long aTargetAcc, 
            Dictionary<long, List<long>> targetPlans, 
            Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // One context holds the target index, plans and progress for every source account,
                // so all batches write into the same target database.
                CopyContext _Context = new CopyContext { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = targetIndex };

                foreach (var item in sourceDic.Keys)
                {
                    // Each key is a source account whose database index is looked up separately.
                    // Cancellation is checked only between accounts, so an account's running
                    // parallel batches are not stopped here.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    var sourceIndex = DBKeyHelper.GetDBIndex(item);
                    CopyBatch _Batch = new CopyBatch { item = item, _SourceIndex = sourceIndex, Context = _Context };
                    // That account's creative IDs are split into chunks of AppConfig.TaskCount and
                    // copied in parallel, and the next account starts only after all its chunks
                    // finish.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), _Batch.CopyIdeas);
                }

            }
            catch(Exception ex)
            { 
                // Errors are logged and swallowed, so the caller cannot tell a partial copy from a
                // full one.
                AppLogger.Logger.Error("BSEMSeniorAndroid#CopyCreative", ex);
            }
        }

        #endregion
    }
}
