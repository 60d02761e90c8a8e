/*
 * Handles pasting ideas between accounts and plans, and restoring edited ideas. Paste sends each
 * request to CopyPlans or CutPlans by edit type. Both walk the source accounts in sourceDic,
 * resolve each account's database index, split its idea ids by AppConfig.TaskCount and work on the
 * chunks in parallel. CopyPlans builds insert commands and runs them on the target account.
 * CutPlans rewrites the editor rows in the source database and, once an account's chunks finish,
 * batch-marks or deletes them. ResotreSEMSeniorSupreme restores editor rows in one account and
 * returns a count; every method logs exceptions and does not rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.Common;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 优选单元版 -- 数据层
    /// </summary>
    public partial class BSEMSeniorSupreme
    {
        /// <summary>
        /// [方法说明：复制粘贴]
        /// [功能说明：根据编辑方式，进行复制或者剪切]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            // Any editType other than Copy or Cut falls through and does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
                case CopyCutPasteType.Cut:
                    CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
                    break;
            }

        }
        /// <summary>
        /// [方法说明：转移到复制]
        /// [功能说明：复制单元及其下面的子项到指定计划中]
        /// </summary>
        /// <param name="aProgress">进度</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                // The target index is resolved once, because every pasted row goes to the same
                // account, aTargetAcc.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                // Each key of sourceDic is a source account id, used to resolve its database
                // index; its value is the list of idea ids taken from that account.
                foreach (long item in sourceDic.Keys)
                {
                    // Cancellation is checked before each source account; returning here keeps
                    // whatever earlier accounts already wrote.
                    if (null != aProgress && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // Each chunk gets its own command and column lists inside the delegate, so no
                    // list is shared between the parallel threads.
                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), delegate (List<long> itemList)
                    {
                        List<Command> execSql = new List<Command>();
                        List<SqlColumn> selectColumns = new List<SqlColumn>();
                        selectColumns.AddRange(ideaColumns);
                        selectColumns.AddRange(EditorColumns);
                        Command selectCommand = SemIdeaQueries.SelectIdeasJoined(selectColumns);
                        // Comparing with an array restricts the joined select to exactly this
                        // chunk's idea ids.
                        selectCommand.WhereBuilder = new Where((SEMSeniorSupremeEditor as SEMSeniorTable).IdeaId) == itemList.ToArray();
                        DataReader dataReader = selectCommand.ExecuteDataReader(_SourceIndex);
                        foreach (DataReaderItem drItem in dataReader.Read())
                        {
                            if (null != aProgress && aProgress.IsCancel)
                            {
                                // This return ends only the current chunk's delegate: other chunks
                                // keep running, and this chunk's queued commands are never
                                // executed because ExCommand is skipped.
                                return;
                            }
                            // BuildInsertCommands appends the commands for one source row to
                            // execSql, using targetPlans to place the copy under the target
                            // account.
                            BuildInsertCommands(aTargetAcc, item, drItem, targetPlans, execSql, aProgress);
                        }
                        // The last argument is the command count divided by three; for example, 30
                        // queued commands pass 10.
                        BCommandHelper.ExCommand(_TargetIndex, execSql, aProgress, SourceTextFour, execSql.Count / 3);
                    });
                }
            }
            catch (Exception aex)
            {
                // Exceptions from any chunk reach here wrapped by Parallel.ForEach in an
                // AggregateException; they are logged and swallowed, so the caller cannot tell a
                // failed paste from a finished one.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), aex);
            }
        }
        /// <summary>
        /// For each source account, rereads every idea once per plan listed for it, computes a new
        /// repeat tag, converts image paths, and writes the row back to the source database. Tag
        /// rows and the ids to mark or delete are then applied after all of that account's chunks
        /// finish.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> selectColumns = new List<SqlColumn>();
                selectColumns.AddRange(ideaColumns);
                selectColumns.AddRange(EditorColumns);
                // The joined select is built once; only its SelectBuilder is reused below, and
                // each query gets its own Where for a single idea.
                Command _SelectCommand = SemIdeaQueries.SelectIdeasJoined(selectColumns);

                foreach (long item in sourceDic.Keys)
                {
                    if (null != aProgress && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(item);
                    // These three lists are shared by every parallel chunk of one account and are
                    // filled only under lock(_UpdateId); they are recreated for each source
                    // account.
                    List<long> _DeleteAddId = new List<long>();
                    List<long> _UpdateId = new List<long>();
                    List<Parameters> _UpdateTags = new List<Parameters>();
                    System.Threading.Tasks.Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), delegate (List<long> itemList)
                    {
                        foreach (long items in itemList)
                        {
                            // The idea id is used as a key into targetPlans; a missing key throws,
                            // and the outer catch then ends the whole cut.
                            foreach (long planid in targetPlans[items])
                            {
                                // One query per idea per plan, so an idea listed under two plans
                                // is read, updated and tagged twice.
                                DataReader dr = new Command
                                {
                                    SelectBuilder = _SelectCommand.SelectBuilder,
                                    WhereBuilder =  new Where((SEMSeniorSupremeEditor as SEMSeniorTable).IdeaId) == items
                                }.ExecuteDataReader(_SourceIndex);
                                foreach (DataReaderItem dritem in dr.Read())
                                {
                                    string repeattag = (string)dritem[(SEMSeniorSupremeEditor as SEMSeniorTable).RepeatTag];
                                    // Scans targetPlans for the first entry whose list contains
                                    // this idea and uses its key to get a new repeat tag from the
                                    // target index; if no entry matches, the original tag is kept.
                                    System.Collections.IEnumerator be = targetPlans.GetEnumerator();
                                    while (be.MoveNext())
                                    {
                                        if (((KeyValuePair<long, List<long>>)be.Current).Value.Contains(items))
                                        {
                                            long planstidStr = ((KeyValuePair<long, List<long>>)be.Current).Key;
                                            repeattag = BIdeaList.GetNewRepeatTag(_TargetIndex, planstidStr, repeattag);
                                            break;
                                        }
                                    }
                                    string Pic1imgValue = (string)dritem[SEMSeniorSupremeEditor.Pic1img];
                                    string Pic2imgValue = (string)dritem[SEMSeniorSupremeEditor.Pic2img];
                                    string Pic3imgValue = (string)dritem[SEMSeniorSupremeEditor.Pic3img];
                                    string Pic4imgValue = (string)dritem[SEMSeniorSupremeEditor.Pic4img];
                                    // Image paths are converted only when the source account
                                    // differs from the target; pasting within one account keeps
                                    // them unchanged.
                                    if (item != aTargetAcc)
                                    {
                                        Pic1imgValue = BTag.ConvertImagePath(aTargetAcc, item, Pic1imgValue);
                                        Pic2imgValue = BTag.ConvertImagePath(aTargetAcc, item, Pic2imgValue);
                                        Pic3imgValue = BTag.ConvertImagePath(aTargetAcc, item, Pic3imgValue);
                                        Pic4imgValue = BTag.ConvertImagePath(aTargetAcc, item, Pic4imgValue);
                                    }
                                    // Collects the repeat tag, text, URL, product and image
                                    // columns; the update below writes them back to the row with
                                    // the same IdeaId.
                                    Dictionary<SqlColumn, Object> editUpdateArg = new Dictionary<SqlColumn, Object>();
                                    editUpdateArg.Add((SEMSeniorSupremeEditor as SEMSeniorTable).RepeatTag, repeattag);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Title, dritem[SEMSeniorSupremeEditor.Title]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Desctext, dritem[SEMSeniorSupremeEditor.Desctext]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Showurl, dritem[SEMSeniorSupremeEditor.Showurl]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Targeturl, dritem[SEMSeniorSupremeEditor.Targeturl]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Subtitleh1_1, dritem[SEMSeniorSupremeEditor.Subtitleh1_1]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Subtitleh1_2, dritem[SEMSeniorSupremeEditor.Subtitleh1_2]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Subtitleh1_3, dritem[SEMSeniorSupremeEditor.Subtitleh1_3]);

                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Producttitleh1_1, dritem[SEMSeniorSupremeEditor.Producttitleh1_1]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Productpriceh1_1, dritem[SEMSeniorSupremeEditor.Productpriceh1_1]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Producturl_1, dritem[SEMSeniorSupremeEditor.Producturl_1]);

                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Producttitleh1_2, dritem[SEMSeniorSupremeEditor.Producttitleh1_2]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Productpriceh1_2, dritem[SEMSeniorSupremeEditor.Productpriceh1_2]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Producturl_2, dritem[SEMSeniorSupremeEditor.Producturl_2]);

                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Subpathh1_3, dritem[SEMSeniorSupremeEditor.Subpathh1_3]);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Pic1img, Pic1imgValue);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Pic2img, Pic2imgValue);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Pic3img, Pic3imgValue);
                                    editUpdateArg.Add(SEMSeniorSupremeEditor.Pic4img, Pic4imgValue);

                                    // With EditorRevert on, rows whose EditorTag is Added are
                                    // queued for deletion and all others for the Modified update.
                                    // With it off, every row takes the update path.
                                    if (AppConfig.EditorRevert)
                                    {
                                        if ((int)dritem[(SEMSeniorSupremeEditor as SEMSeniorEditorTable).EditorTag] == (int)EditorTag.Added)
                                        {
                                            // The lock on _UpdateId guards all three shared lists,
                                            // not only _UpdateId.
                                            lock (_UpdateId)
                                            {
                                                _DeleteAddId.Add(items);
                                            }
                                        }
                                        else
                                        {
                                            lock (_UpdateId)
                                            {
                                                // Queues a Modify tag row for the idea, with a
                                                // ListID from BAnewEditor.AdjustNextTagListID, the
                                                // target as affiliated account, the source as
                                                // original account, the current time, IsNew yes and
                                                // IsComplete no.
                                                _UpdateTags.Add(new Parameters(Tag.ListID, BAnewEditor.AdjustNextTagListID(), Tag.UserID, UserAccValue.UserType.Value, Tag.Link, items, Tag.ListType, (int)ListType.Idea, Tag.Type, (int)ETagType.Modify, Tag.AffiliatedAccount, aTargetAcc, Tag.OriginalAccount, item, Tag.TagTime, DateTime.Now.ToString(Prilarix.Common.TimeFormatter.DATETIME_FORMAT), Tag.IsNew, (int)EBooleanType.Yes, Tag.IsComplete, (int)EBooleanType.No, Tag.Tags, "0"));
                                                _UpdateId.Add(items);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        lock (_UpdateId)
                                        {
                                            _UpdateTags.Add(new Parameters(Tag.ListID, BAnewEditor.AdjustNextTagListID(), Tag.UserID, UserAccValue.UserType.Value, Tag.Link, items, Tag.ListType, (int)ListType.Idea, Tag.Type, (int)ETagType.Modify, Tag.AffiliatedAccount, aTargetAcc, Tag.OriginalAccount, item, Tag.TagTime, DateTime.Now.ToString(Prilarix.Common.TimeFormatter.DATETIME_FORMAT), Tag.IsNew, (int)EBooleanType.Yes, Tag.IsComplete, (int)EBooleanType.No, Tag.Tags, "0"));
                                            _UpdateId.Add(items);
                                        }
                                    }

                                    (SEMSeniorSupremeEditor as SEMSeniorTable).UpdateCommand(editUpdateArg, new Where((SEMSeniorSupremeEditor as SEMSeniorTable).IdeaId) == items).ExecuteNonQuery(_SourceIndex);
                                    // The idea's existing tag for this material type is deleted in
                                    // the source database right after its row is updated.
                                    BTag.DeleteTag(_SourceIndex, items, ELocalMateriayType.SEMSeniorSupreme);
                                }
                            }
                        }
                    });
                    // After all chunks of this account have joined, the collected ids are set to
                    // EditorTag Modified in one update and the queued tag rows are inserted in one
                    // batch; an id appears once per plan it was processed under.
                    if (_UpdateId.Count > 0)
                    {
                        //UPDATE ... SET EditorTag=3 WHERE IdeaId IN (...)
                        Command g2Command = (SEMSeniorSupremeEditor as Table).Update(new Parameter[] { (SEMSeniorSupremeEditor as SEMSeniorEditorTable).EditorTag == (int)EditorTag.Modified });
                        g2Command.WhereBuilder = new Where((SEMSeniorSupremeEditor as SEMSeniorTable).IdeaId) == _UpdateId.ToArray();
                        g2Command.ExecuteNonQuery(_SourceIndex);
                        (Tag as Table).Insert(_UpdateTags.ToArray()).ExecuteNonQuery(_SourceIndex);
                    }
                    // Ideas that were still marked Added are removed from the idea table, their
                    // tags and the idea list in the source database.
                    if (_DeleteAddId.Count > 0)
                    {
                        SemIdeaQueries.DeleteByIds(_SourceIndex, _DeleteAddId);
                        BTag.DeleteTag(_SourceIndex, _DeleteAddId, ELocalMateriayType.SEMSeniorSupreme, true, null);
                        BSEMIdeaList.Delete(_SourceIndex, _DeleteAddId);
                    }
                }
            }
            catch (Exception aex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), aex);
            }
        }


        /// <summary>
        /// Restores the editor rows of the given ids in one account and returns the sum of the
        /// per-chunk counts whose transactions ran. On cancellation or error it returns the count
        /// gathered so far.
        /// </summary>
        public static int ResotreSEMSeniorSupreme(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;

            try
            {
                // A cancellation that is already set returns 0 before any database work.
                if (aProgress != null && aProgress.IsCancel) return _SuccessCount;

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var listIDs = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Each chunk keeps its own command list and its own counter, sus, so only the
                // shared total needs synchronizing.
                System.Threading.Tasks.Parallel.ForEach(listIDs, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    List<Command> coms_RestoreAccountEditor = new List<Command>();
                    // The select is built from this chunk's ids and read from the account's index.
                    var reader =
                        BuildRepeatTagSelect(ids)
                            .ExecuteDataReader(_Index);

                    reader.OnDispose();

                    int sus = 0;
                    foreach (var row in reader.Read())
                    {
                        // Returning here drops this chunk's queued commands and its count; rows
                        // restored earlier by RestoreIdeaEditor stay restored.
                        if (aProgress != null && aProgress.IsCancel) return;

                        // The column list is fetched from the index again for each row and does
                        // not depend on the row.
                        var items = ColumnAuxiliaryModel.GetList(_Index, BSEMSeniorSupremeEditorPara.GetRowColumns())
                            .ToArray();

                        // The editor id is read as an int and is the key for both restore calls
                        // below.
                        int id = (int) row[SEMSeniorSupremeEditor.SEMSeniorSupremeEditorId]; 

                        // RestoreIdeaEditor acts on each row right away, while
                        // RestoreAccountEditor only appends commands and raises sus by reference
                        // for the transaction below.
                        BEditorHelper.RestoreIdeaEditor(_Index, acc, id, items);

                        BEditorHelper.RestoreAccountEditor(ref sus, coms_RestoreAccountEditor,
                            DefaultValueConfig.GetRestoreIdea(), id);
                    }

                    // A chunk with no queued commands adds nothing to the total, even if it read
                    // rows.
                    if (coms_RestoreAccountEditor.Count > 0)
                    {
                        // Each chunk commits its own transaction, and its count is added with
                        // Interlocked.Add only after DoTransaction returns, because several
                        // threads update _SuccessCount.
                        _Index.DoTransaction(coms_RestoreAccountEditor);
                        Interlocked.Add(ref _SuccessCount, sus);
                    }
                });

                return _SuccessCount;
            }
            catch (Exception e)
            {
                // An exception from any chunk is logged here, and the method returns the partial
                // count instead of rethrowing.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142454), e);
                return _SuccessCount;
            }
        }
    }
}
