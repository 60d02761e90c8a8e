/*
 * Rewrites, copies and moves SEM sub-chain editor rows (ideas) between account databases, using
 * each account id to pick its database via DBKeyHelper.GetDBIndex. Every public entry point splits
 * the given idea ids with ListSplitHelper by AppConfig.TaskCount and then reads or updates rows
 * chunk by chunk. Work is built up as lists of Command objects and run in batches through
 * BCommandHelper.ExCommand. Paste dispatches to CopyPaste or CutPlans, and both of those call
 * InsertSubChainIdeas to fan each source row out to every target ad group. CutPlans also runs
 * follow-up updates and deletes on the source database after all chunks finish, and every method
 * checks Progress.IsCancel between steps so a caller can stop it early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Threading;
using Prilarix.Common;
using QuaveNor.Ellanix;
using Prilarix.Data.V3.Ellanix;
using System.Threading.Tasks;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using SemSeniorEditorQueries;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 智能子链
    /// </summary>
    public partial class BSEMSubChain
    {
        #region 删除
        /// <summary>
        /// Rewrites the four URL columns of the given ideas through DefaultValueConfig.GetDelNewUrl
        /// and returns how many rows needed no change. Rows that did change get an update command,
        /// which BCommandHelper.IdeaXLPara adds to the pending list. When the account's data link
        /// is not open it reports every id as done without touching the database, and any exception
        /// is logged and turns the result into 0, whatever was already written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeletePara(long aAccID, System.Collections.Generic.List<long> aIDs, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // The permission gate comes first so that no database index is resolved and no
                // query runs for accounts without an open data link.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.SEMSubChain, aAccID))
                {
                    return aIDs.Count;
                }
                // The ids are split by AppConfig.TaskCount, and each chunk is read with one query
                // and flushed on its own, so no single select covers the full id list.
                List<List<long>> splitList = Prilarix.Common.ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                int successNumber = 0;

                Prilarix.Data.V3.DBIndex aDBIndex = Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(aAccID);
                foreach (List<long> itemIDs in splitList)
                {
                    // On cancel the count so far is returned, and commands already queued for the
                    // current chunk are dropped because the flush after the inner loop is skipped.
                    if (aProgress != null && aProgress.IsCancel) return successNumber;
                    Prilarix.Data.V3.DataReader reader;
                    reader = SelectEditorIdeaColumns(itemIDs).ExecuteDataReader(aDBIndex);
                    List<Prilarix.Data.V3.Command> commandlist = new List<Prilarix.Data.V3.Command>();
                    foreach (Prilarix.Data.V3.DataReaderItem sourceRow in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return successNumber;

                        // Each URL column is passed through GetDelNewUrl on its own, and the row
                        // is compared against the raw stored values below to decide whether
                        // anything has to be written.
                        string targetUrl = Prilarix.HuiChuan.Common.DefaultValueConfig.GetDelNewUrl((System.String)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.TargetUrl]);

                        string target1 = Prilarix.HuiChuan.Common.DefaultValueConfig.GetDelNewUrl((string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target1]);
                        string target2 = Prilarix.HuiChuan.Common.DefaultValueConfig.GetDelNewUrl((string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target2]);
                        string target3 = Prilarix.HuiChuan.Common.DefaultValueConfig.GetDelNewUrl((string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target3]);
                        // When all four rewritten URLs equal the stored ones, the row is counted
                        // as a success and no update or tag command is built for it. Rows that do
                        // change are not counted in the return value.
                        if (targetUrl.Equals((System.String)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.TargetUrl]) &&
                            target1.Equals((string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target1]) &&
                            target2.Equals((string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target2]) && target3.Equals((string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target3]))
                        {
                            System.Threading.Interlocked.Increment(ref successNumber);
                            continue;
                        }

                        // The current editor tag is carried into the update. A Solation value is
                        // remapped to the 删除 status, and any other value is written back
                        // unchanged.
                        int eTag = (int)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.EditorTag];

                        if (eTag == (int)Prilarix.Data.V3.Huichuan.ESolationStatus.Solation)
                        {
                            eTag = (int)Prilarix.HuiChuan.Model.EEditorStaus.删除;
                        }

                        // One update sets the four rewritten URLs and the editor tag together, so
                        // the URL change and the status change land in the same statement.
                        Prilarix.Data.V3.Command subCommand = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Update(
                             Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.TargetUrl == targetUrl,
                             Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target1 == target1,
                             Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target2 == target2,
                             Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target3 == target3, Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.EditorTag == eTag
                         );

                        subCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId == (String)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId];
                        long ideaID = (Int64)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId];

                        string localStatus = (string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.LocalStatus];

                        // IdeaXLPara receives the update together with the row, id, tag and local
                        // status and adds the commands for this idea to commandlist, using
                        // InsertTagFromReader to build tag rows from the reader.
                        BCommandHelper.IdeaXLPara(commandlist, subCommand, ideaID, sourceRow, (ETagType)eTag, localStatus,
                            SemSeniorEditorCommands.InsertTagFromReader);

                        // The list is flushed as soon as it grows past AppConfig.LargeTaskCount,
                        // so one chunk with many rows is sent as several batches instead of one
                        // large one.
                        if (commandlist.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(aDBIndex, commandlist, aProgress, ExecuteTag, commandlist.Count / 2);
                            commandlist.Clear();
                        }

                    }
                    // Runs whatever is left after the chunk's rows are exhausted, so each chunk
                    // ends with its commands executed before the next chunk is read.
                    BCommandHelper.ExCommand(aDBIndex, commandlist, aProgress, ExecuteTag, commandlist.Count / 2);
                }

                return successNumber;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported as 0 successes, even when earlier chunks have
                // already been written.
                AppLogger.Logger.Error(ELogName.删除失败 + "15:20", ex);
                return 0;
            }
        }
        #endregion
        #region 高级账户方案无效恢复
        /// <summary>
        /// Resets Target1, Target2 and Target3 to TargetUrl for the given ideas, processing id
        /// chunks in parallel. The returned count adds the full size of each finished chunk, not
        /// the number of entities whose targets differed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Int32 RestoreSeniorSubChain(Int64 acc, List<Int64> list, Progress aProgress = null)
        {
            Int32 _SuccessCount = 0;
            try
            {
                // Cancellation is checked only once, before any work starts; the parallel chunks
                // below do not check it again.
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                // Chunks run concurrently, so the shared counter is updated with Interlocked.Add
                // rather than a plain addition.
                Parallel.ForEach(ListSplitHelper<Int64>.SplitByCount(list, AppConfig.TaskCount), (item) =>
                {
                    // OperationList loads the SEMSubChainEntity rows for the chunk and calls the
                    // lambda once per entity. The lambda returns true only after it has
                    // overwritten the three targets because at least one differed from TargetUrl,
                    // and false when the entity is already consistent.
                    EMSubChainTools.OperationList<SEMSubChainEntity>(item, _Index, (entity) =>
                    {
                        //记录实际有修改的记录
                        if (String.Compare(entity.Target1, entity.TargetUrl) != 0 ||
                           String.Compare(entity.Target2, entity.TargetUrl) != 0 ||
                           String.Compare(entity.Target3, entity.TargetUrl) != 0)
                        {
                            entity.Target1 = entity.TargetUrl;
                            entity.Target2 = entity.TargetUrl;
                            entity.Target3 = entity.TargetUrl;
                            return true;
                        }

                        return false;
                    });
                    // The chunk size is added only after OperationList returns, so a chunk that
                    // throws contributes nothing to the count.
                    Interlocked.Add(ref _SuccessCount, item.Count);
                });

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ELogName.SEM_智能子链_复制_物料验证 + "15:18", ex);

                // On failure the method returns the partial count built up by the chunks that had
                // already finished.
                return _SuccessCount;
            }
        }
        #endregion
        #region 物料复制粘贴
        /// <summary>
        /// Entry point for pasting copied or cut ideas into the target account. targetPlans maps
        /// plan ids to target ad group ids, and sourceDic maps source account ids to the idea ids
        /// taken from them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(Int64 aTargetAcc, Dictionary<Int64, List<Int64>> targetPlans, CopyCutPasteType editType,
            Dictionary<Int64, List<long>> sourceDic, Progress aProgress)
        {
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPaste(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                // Any other paste type is ignored, and the method returns without touching either
                // database.
                default:
                    break;
            }
        }

        /// <summary>
        /// For every source account, reads the listed ideas from that account's database in
        /// parallel chunks and inserts one copy of each into every target ad group. The source rows
        /// are left as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyPaste(Int64 aTargetAcc, Dictionary<Int64, List<Int64>> targetPlans, Dictionary<Int64, List<long>> sourceDic,
            Progress aProgress)
        {
            try
            {
                // The target index is resolved once, and every chunk of every source account
                // writes through it.
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                // Each key of sourceDic is a source account, so each one gets its own DBIndex and
                // reads from its own database.
                foreach (long item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(item);
                    // A return inside this lambda only ends the current chunk; the other parallel
                    // chunks go on until they check Progress themselves.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), (ideaIds) =>
                    {
                        // The column list is rebuilt inside each chunk, so concurrent chunks never
                        // share one mutable list.
                        List<Prilarix.Data.V3.SqlColumn> columns = new List<Prilarix.Data.V3.SqlColumn>();
                        columns.AddRange(ideaColumns);
                        columns.AddRange(ColumnsCounts);

                        var selectCommand = SemSeniorEditorCommands.BuildIdeaSelect(columns);

                        selectCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId == ideaIds.ToArray();

                        DataReader dr = selectCommand.ExecuteDataReader(sourceIndex);

                        List<Command> commandList = new List<Command>();

                        foreach (DataReaderItem sourceRow in dr.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;

                            InsertSubChainIdeas(aTargetAcc, sourceRow, targetPlans, commandList, aProgress);
                        }
                        // Each chunk executes its own command list against the target. The last
                        // argument is one third of the command count, since every placement adds
                        // three commands.
                        BCommandHelper.ExCommand(targetIndex, commandList, aProgress, "", commandList.Count / 3);
                        commandList.Clear();
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ELogName.移动失败 + "15:20", ex);
            }
        }

        /// <summary>
        /// Builds the insert commands that copy one source idea row into every target ad group. For
        /// each plan with groups it allocates a new idea id and adds three commands: the editor
        /// row, the idea list row and an Add tag. For example, two plans with three and two groups
        /// produce five new ids and fifteen commands for one source row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertSubChainIdeas(Int64 targetAcc, Prilarix.Data.V3.DataReaderItem sourceRow, Dictionary<Int64, List<Int64>> targetPlans, List<Prilarix.Data.V3.Command> commandList, Prilarix.Common.Progress aProgress)
        {
            // Title and description are read once here for the idea list inserts below, in
            // addition to being copied into the items dictionary.
            string title = (string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Title];
            string desctext = (string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.DescText];
            // The items dictionary holds the copied text, URL and heading columns. It is validated
            // once here, and the same dictionary is passed to every editor insert built for this
            // row.
            Dictionary<Prilarix.Data.V3.SqlColumn, Object> items = new Dictionary<Prilarix.Data.V3.SqlColumn, Object>();
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Title, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Title]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.DescText, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.DescText]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.TargetUrl, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.TargetUrl]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.ShowUrl, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.ShowUrl]);

            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.H11, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.H11]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text1, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text1]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target1, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target1]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.H21, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.H21]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text2, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text2]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target2, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target2]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.H31, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.H31]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text3, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Text3]);
            items.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target3, sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Target3]);

            // The validation result is computed once per source row, and every copy of the row and
            // every Add tag below receive the same value.
            string invQS = SEMSubChainValid.ValidColumns(items, targetAcc);
            try
            {

                DBIndex targetIndex = DBKeyHelper.GetDBIndex(targetAcc);

                foreach (long planId in targetPlans.Keys)//目標agid
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    // Plans with a null or empty ad group list are skipped, so they get no copies
                    // at all.
                    if (targetPlans[planId] == null || targetPlans[planId].Count == 0) continue;

                    foreach (long adGroupId in targetPlans[planId])//目標推廣組
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // A fresh id is allocated for each ad group, so the copies of one source
                        // row never share an idea id.
                        long ideaID = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);//sourceRow是一行的数据加一个targetIdeaID 
                        // The editor insert is built from the source row plus the new id, the
                        // validation result and the items dictionary; the idea list row is then
                        // added with the plan and ad group ids.
                        commandList.Add(SemSeniorEditorCommands.BuildInsertCommand(sourceRow, ideaID, invQS, items));
                        commandList.Add(BSEMIdeaList.InsertCommand(ideaID, planId, adGroupId, title, desctext, 10144));
                        //修改過的標籤會更新成新增的物料
                        commandList.Add(BTag.InsertTagCommand(ideaID, adGroupId, planId, ETagType.Add, ELocalMateriayType.SEMSubChain, invQS, (string)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.RepeatTag]));

                        // commandList belongs to the calling chunk, so this mid-way flush also
                        // sends commands that earlier source rows of the same chunk added, and the
                        // caller only runs what is left over.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(targetIndex, commandList, aProgress, CompletedStatus, commandList.Count / 3);
                            commandList.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ELogName.复制失败 + "15:51", ex);
            }
        }

        /// <summary>
        /// Moves ideas: like CopyPaste it inserts copies into the target ad groups, and it also
        /// looks up each idea id in the target database. When a match is found, UpdatePasteItem
        /// queues target-side updates and returns Flag and Tag, which decide whether the source
        /// idea is later marked 重复 with new tag rows (Tag 1) or deleted from the source (Tag 2).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CutPlans(Int64 targetAcc, Dictionary<Int64, List<Int64>> targetPlans,
            Dictionary<Int64, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(targetAcc);

                #region 列

                // Unlike CopyPaste, the column list is built once and shared by every chunk; the
                // chunks only read from it.
                List<Prilarix.Data.V3.SqlColumn> columns = new List<Prilarix.Data.V3.SqlColumn>();
                columns.AddRange(ideaColumns);
                columns.AddRange(ColumnsCounts);

                #endregion
                foreach (long item in sourceDic.Keys)
                {
                    #region 初始
                    if (aProgress != null && aProgress.IsCancel) return;

                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);

                    // These three lists are created per source account and only filled by the
                    // parallel chunks. They are applied to the source database after the chunks
                    // for that account have all finished.
                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();
                    #endregion

                    // Each chunk selects its ideas from both the source and the target database
                    // using the same select command.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), (ideaIds) =>
                    {

                        if (aProgress != null && aProgress.IsCancel) return;

                        Command chunkSelect = SemSeniorEditorCommands.BuildIdeaSelect(columns);
                        chunkSelect.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId == ideaIds.ToArray();

                        DataReader dr = chunkSelect.ExecuteDataReader(_SourceIndex);
                        // The second reader runs the same id filter against the target database,
                        // to find ideas that already exist there under the same id.
                        DataReader OldChangeDr = chunkSelect.ExecuteDataReader(_TargetIndex);

                        List<Command> InCommandList = new List<Command>();
                        List<Command> UpCommandList = new List<Command>();

                        foreach (DataReaderItem sourceRow in dr.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;

                            // DataReaderItem is cast to a nullable type so that a missing match
                            // yields null instead of a default item, which lets the null check
                            // below tell the two cases apart.
                            var foundRow = OldChangeDr.Read().Where(r => (Int64)r[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId] == (Int64)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId]).Cast<DataReaderItem?>().FirstOrDefault();

                            // The copy into the target ad groups is queued for every source row,
                            // whether or not a matching target row exists.
                            InsertSubChainIdeas(targetAcc, sourceRow, targetPlans, InCommandList, aProgress);

                            if (foundRow != null)
                            {
                                var result = UpdatePasteItem(targetAcc, sourceRow, foundRow.Value, _TargetIndex, UpCommandList, aProgress);

                                if (result.Flag)
                                {
                                    // The lock on _UpdateId also guards _UpdateTags and
                                    // _DeleteAddId, because parallel chunks append to all three
                                    // lists.
                                    lock (_UpdateId)
                                    {
                                        // Tag 1 queues the idea for the 重复 status update and a new
                                        // Tag row, Tag 2 queues it for deletion, and any other tag
                                        // value queues nothing.
                                        switch (result.Tag)
                                        {
                                            case 1:
                                                _UpdateId.Add((Int64)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId]);
                                                _UpdateTags.Add(new Parameters(Prilarix.Data.V3.HuiChuan.Tag.IdeaId == (Int64)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId]));
                                                break;
                                            case 2:
                                                _DeleteAddId.Add((Int64)sourceRow[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId]);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Inserts run before the target-side updates from UpdatePasteItem, and
                        // both lists are per chunk, so chunks do not share pending commands.
                        BCommandHelper.ExCommand(_TargetIndex, InCommandList, aProgress, "", InCommandList.Count / 3);
                        BCommandHelper.ExCommand(_TargetIndex, UpCommandList, aProgress, "", UpCommandList.Count / 3);

                        InCommandList.Clear();
                        UpCommandList.Clear();
                    });

                    #region 修改

                    // A single update sets EditorTag to 重复 for all collected ids in the source
                    // database, followed by one insert of the matching Tag rows.
                    if (_UpdateId.Count > 0)
                    {
                        var comm = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Update(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.EditorTag == (int)ESolehEditorType.重复);
                        comm.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId == _UpdateId.ToArray();
                        comm.ExecuteNonQuery(_SourceIndex);

                        Prilarix.Data.V3.HuiChuan.Tag.Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    #endregion

                    #region 删除
                    // Tag 2 ideas are removed from the source database in three steps: the editor
                    // rows, then their SEMSubChain tags, then the idea list entries.
                    if (_DeleteAddId.Count > 0)
                    {
                        SemSeniorEditorCommands.DeleteByIds(_SourceIndex, _DeleteAddId);

                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, Model.ELocalMateriayType.SEMSubChain, true, null);//删除
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // One exception ends the move for every remaining source account, and it is only
                // logged, not passed to the caller.
                AppLogger.Logger.Error(ELogName.移动失败 + "15:20", ex);
            }
        }
        #endregion


        #region 编辑      
        #endregion
    }

}
