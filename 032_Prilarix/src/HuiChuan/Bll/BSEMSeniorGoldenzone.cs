/*
 * Runs bulk operations on one account's creatives in the SEMSeniorGoldenzoneEditor table:
 * inserting under parent groups, reading a row, copying rows as tab-separated text, deleting,
 * deleting and re-adding, editing one column, and running word and URL edits. Most entry points
 * resolve the account's database with DBKeyHelper.GetDBIndex, return early when the Progress is
 * already cancelled, and log exceptions instead of rethrowing. The bulk paths split the ids with
 * ListSplitHelper.SplitByCount into groups of AppConfig.TaskCount. They run those groups through
 * Parallel.ForEach on one worker object, which carries the shared settings and the count read back
 * after the loop. The static column lists and captions are shared by these methods and by the
 * workers.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

/*
 * 尊龙优选
 */
namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorGoldenzone
    {
        static List<SqlColumn> detailColumns;
        static List<SqlColumn> ideaSelectColumns;
        /// <summary>
        /// baseColumns and editorSelectColumns form the column set read before a delete, a re-add
        /// or a copy by plan, so they must be filled before those run; AddRange on a null list
        /// throws, and the caller's catch then logs and returns its default.
        /// </summary>
        static List<SqlColumn> baseColumns;
        static List<SqlColumn> editorSelectColumns;

        /// <summary>
        /// Copy selects exactly these columns and writes them in this order, one tab-ended field
        /// each; if the list is null, Copy fails before appending and returns an empty builder.
        /// </summary>
        public static List<SqlColumn> mCopyColumn;
        static List<SqlColumn> BaseColumns;

        /// <summary>
        /// Caption handed to ExCommand for every batch AddNew executes.
        /// </summary>
        static string progressTitle = "添加尊龙优选";
        static string insertMessage = "北斗尊龙优选批量编辑";

        /// <summary>
        /// Caption reported once per row that Copy writes.
        /// </summary>
        static string progressMessage = "北斗尊龙优选复制";
        /// <summary>
        /// ProgressText below is set from this value by a static initializer, which runs in textual
        /// order, so this line must stay above it; a later assignment to deleteMessage does not
        /// reach ProgressText.
        /// </summary>
        static string deleteMessage = "北斗尊龙优选删除";
        // The caption the delete and re-add workers (BSEMSeniorGoldenzone.EditWorkers) report and lock under.
        static readonly string ProgressText = deleteMessage;
        static string updateMessage;
        static string CommandTag = "北斗尊龙优选重复加词";
        static string commandTag = "北斗尊龙优选通配符编辑";

        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
        };

        static SqlColumn[] columnArray = new SqlColumn[]
        {
        };
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
        };

        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
        };

        /// <summary>
        /// Inserts one creative per parent id under each parent group key, all with the same values
        /// from aColumnDic, and returns true only when the summed IdeaAdd results equal the rows
        /// tried. Example: groups holding 3 and 2 parents give count 5, and five results of 1 give
        /// true. An empty aParent returns true, and any exception logs and returns false.
        /// </summary>
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                // 进度计算
                int success = 0;

                // Validation runs once over the whole dictionary, and its status is stamped on
                // every row inserted.
                var LocalStatus = SEMSeniorGoldenzoneValid.ValidColumns(aColumnDic, AccId);
                var db = DBKeyHelper.GetDBIndex(AccId);

                int count = 0;
                var parameters = BuildParameters(aColumnDic);
                List<Command> commands = new List<Command>();
                foreach (var parentGroupId in aParent.Keys)
                {
                    foreach (var parentId in aParent[parentGroupId])
                    {
                        // Each row gets a fresh local id, so two parents never share an IdeaId.
                        var id = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        // 添加主表
                        var itemParameters = new List<Parameter>();
                        // The shared parameters are copied into a new list for each row, so the
                        // IdeaId, tag, state and status added below do not pile up in the shared
                        // set.
                        foreach (var item in parameters.ToArray())
                        {
                            itemParameters.Add(item);
                        }
                        // When BuildParameters yields nothing, the row is skipped and not counted;
                        // an empty column dictionary therefore inserts nothing and still returns
                        // true.
                        if (itemParameters != null && itemParameters.Count != 0)
                        {
                            itemParameters.Add(SEMSeniorGoldenzoneEditor.IdeaId == id);
                            // New rows are tagged as inserts and start enabled (0: GetPauseDesc shows
                            // 启用 for a false pause flag), whatever state the caller passed in.
                            itemParameters.Add(SEMSeniorGoldenzoneEditor.EditorTag == (short)ETagType.Insert);
                            itemParameters.Add(SEMSeniorGoldenzoneEditor.State == 0);
                            itemParameters.Add(SEMSeniorGoldenzoneEditor.LocalStatus == LocalStatus);
                            var SEMSeniorGoldenzoneAddCommand = SEMSeniorGoldenzoneEditor.Insert(itemParameters.ToArray());
                            string title = "";
                            bool hasTitle = false, hasDesc = false;
                            // Finds the title by column name, leaving it empty when absent, and
                            // stops once title and description are both seen; a null value here
                            // throws and makes AddNew return false.
                            foreach (var item1 in aColumnDic)
                            {
                                if (item1.Key.Column.Name == SEMSeniorGoldenzoneEditor.Title.Name)
                                {
                                    title = item1.Value.ToString();
                                    hasTitle = true;
                                }
                                if (item1.Key.Column.Name == SEMSeniorGoldenzoneEditor.Desctext.Name)
                                {
                                    var desc = item1.Value.ToString();
                                    hasDesc = true;
                                }

                                if (hasTitle && hasDesc)
                                {
                                    break;
                                }
                            }
                            // 添加 idea
                            var result = BCommandHelper.IdeaAdd(commands, id, parentGroupId, parentId, ETemplateType.SEMSeniorGoldenZone, title, LocalStatus, SEMSeniorGoldenzoneAddCommand, SemGoldenzoneSync.GoldenzoneIdeaQueries.InsertTag);

                            // Once the pending commands exceed LargeTaskCount they are executed
                            // and cleared, so a large parent set never builds one huge batch; the
                            // progress amount passed is a third of the pending command count.
                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(db, commands, _Progress, progressTitle, commands.Count / 3);
                                commands.Clear();
                            }
                            success += result;

                            count++;
                        }
                    }

                }
                // Flushes whatever is left, which may be an empty list when the last row triggered
                // a flush.
                BCommandHelper.ExCommand(db, commands, _Progress, progressTitle, commands.Count / 3);
                return success == count;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), e);
                return false;
            }

        }
        /// <summary>
        /// Turns each column/value pair into parameters through BTag.GetParameter, which receives
        /// the array by ref; the order follows the dictionary's enumeration.
        /// </summary>
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aPara)
        {
            ParameterArray parameters = new ParameterArray();
            foreach (var item in aPara)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref parameters);
            }
            return parameters;
        }
        /// <summary>
        /// Returns the first row whose IdeaId matches, or null when the reader yields null or no
        /// rows; this method has no catch, so database errors reach the caller.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aSeniorGoldenzoneId)
        {
            var db = DBKeyHelper.GetDBIndex(aAccId);
            var command = SEMSeniorGoldenzoneEditor.Select();
            command.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == aSeniorGoldenzoneId;
            var reader = command.ExecuteDataReader(db);
            var readerResult = reader.Read();
            if (readerResult != null)
            {
                var rows = readerResult.ToList();
                if (rows.Count > 0)
                {
                    return rows.First();
                }
            }
            return null;
        }
        /// <summary>
        /// Builds clipboard text in which each row starts with a new line, then the account name,
        /// then every mCopyColumn value followed by a tab. Example: with two columns a row becomes
        /// the line break, then "Acc\tv1\tv2\t". It returns an empty builder when cancelled before
        /// the query, null when cancelled while reading, and the partial text after an exception.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return sb; }
                var db = DBKeyHelper.GetDBIndex(acc);
                var command = SEMSeniorGoldenzoneEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == list.ToArray();
                var reader = command.ExecuteDataReader(db);
                // An account missing from AccountList gives a null name, and Append writes nothing
                // for it, so the row starts with the tab.
                var accName = AppConfig.AccountList.Find(p => p.AId == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return null; }
                    BCommandHelper.ReportProgress(aProgress, 1, progressMessage);
                    sb.AppendLine();
                    sb.Append(accName);
                    sb.Append("\t");
                    foreach (var _NeedColumn in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(_NeedColumn, item));
                        sb.Append("\t");
                    }
                }
                return sb;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), e);
                return sb;
            }
        }


        /// <summary>
        /// The column whose lower-cased name equals the looked-up message is rendered through
        /// GetPauseDesc, and every other value through ToString; a null value there throws, and
        /// Copy's catch ends the copy.
        /// </summary>
        static string FormatColumnValue(SqlColumn _NeedColumn, DataReaderItem item)
        {
            if (_NeedColumn.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(item[_NeedColumn.Name]);
            }
            return item[_NeedColumn.Name].ToString();
        }

        /// <summary>
        /// Deletes creatives in parallel groups of TaskCount ids through IdeaDeleteWorker
        /// (BSEMSeniorGoldenzone.EditWorkers) and returns the count the worker accumulated.
        /// </summary>
        public static int DeleteSeniorGoldenzone(long acc, List<long> list, Progress aProgress = null)
        {
            // Stays 0 unless the parallel run completes, so a failure in any group reports 0 even
            // when other groups already deleted rows.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return _SuccessCount; }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // The worker reads these four editor columns plus editorSelectColumns for each
                // creative it deletes.
                var _NeedColumns = new List<SqlColumn> {
                        SEMSeniorGoldenzoneEditor.EditorTag,
                        SEMSeniorGoldenzoneEditor.IdeaId,
                        SEMSeniorGoldenzoneEditor.LocalStatus,
                        SEMSeniorGoldenzoneEditor.RepeatTag
                        };
                _NeedColumns.AddRange(editorSelectColumns);
                var _Worker = new IdeaDeleteWorker { aProgress = aProgress, _NeedColumn = _NeedColumns, _Index = _Index };
                // One worker instance serves all groups at once, so whatever DeleteIdeas writes on
                // it is shared across threads.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteIdeas);
                _SuccessCount = _Worker._Count;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136268), e);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Deletes each creative and adds it again through IdeaAddWorker (BSEMSeniorGoldenzone.EditWorkers),
        /// processing ids in parallel groups of TaskCount.
        /// </summary>
        public static int DeleteReAddSeniorGoldenzone(long acc, List<long> list, Progress aProgress)
        {
            // As with the delete, the count is taken only after every group finishes; an exception
            // in any group returns 0.
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }

                var aListGroup = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _NeedColumns = new List<SqlColumn>();
                // The re-add reads baseColumns plus editorSelectColumns, the same set
                // DeleteIdeasByPlan reads, to rebuild each creative.
                _NeedColumns.AddRange(baseColumns);
                _NeedColumns.AddRange(editorSelectColumns);

                var _Worker = new IdeaAddWorker { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = _Index };
                Parallel.ForEach(aListGroup, _Worker.AddIdeas);
                _SuccessCount = _Worker._SuccessCount;
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136316), e);
                return _SuccessCount;
            }
        }
        /// <summary>
        /// Copies every creative of planId, found by joining IdeaList to the editor table on
        /// IdeaId, under the given parent group and parent with fresh ids, then deletes the
        /// originals. Commands are flushed in batches without progress, and the final delete also
        /// runs without progress; errors are only logged.
        /// </summary>
        internal static void DeleteIdeasByPlan(long accId, long planId, long parentGroupId, long parentId, Progress progress)
        {
            try
            {
                if (progress != null && progress.IsCancel)
                { return; }
                var db = DBKeyHelper.GetDBIndex(accId);

                var columns = new List<SqlColumn>();
                columns.AddRange(baseColumns);
                columns.AddRange(editorSelectColumns);
                var selectCommand = IdeaList.Select(columns.ToArray());
                selectCommand.InnerJoin(SEMSeniorGoldenzoneEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorGoldenzoneEditor.IdeaId));
                selectCommand.WhereBuilder = IdeaList.PlanId == planId;

                var sids = new List<long>();
                var reader = selectCommand.ExecuteDataReader(db);
                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (progress != null && progress.IsCancel)
                    { break; }
                    // The cast unboxes, so the IdeaId column must hold a boxed long; another
                    // numeric type throws and ends the method through its catch.
                    sids.Add((long)item[SEMSeniorGoldenzoneEditor.IdeaId]);
                    var id = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    var listTitle = (string)item[SEMSeniorGoldenzoneEditor.Title];
                    BCommandHelper.IdeaDeleteAddByParent(commands, id, parentGroupId, parentId, item, SemGoldenzoneSync.GoldenzoneIdeaQueries.InsertIdeaRow, SemGoldenzoneSync.GoldenzoneIdeaQueries.InsertTag, listTitle, 10014);

                    // Same LargeTaskCount batching as AddNew, but executed without progress
                    // reporting.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(db, commands);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(db, commands);
                // The id counter is saved only after all copies are flushed; a cancel inside the
                // loop stops reading, and the originals of the copies written are still deleted.
                AddMaterialID.SetUUID(accId);
                // Returns early only when cancelled with nothing read; without a cancel, an empty
                // plan still calls DeleteSeniorGoldenzone with an empty list.
                if (progress != null && progress.IsCancel && sids.Count == 0)
                { return; }
                DeleteSeniorGoldenzone(accId, sids, null);

            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), e);
            }
        }
        /// <summary>
        /// Validates the column and value once, then sets them on every id through one shared
        /// IdeaEditWorker. It returns 0 when cancelled before or after the parallel run, even if
        /// some groups already wrote their edits, and 0 on any exception.
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // 检验数据
                var valid = SEMSeniorGoldenzoneValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var _ListPage = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                var _Worker = new IdeaEditWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = valid };
                Parallel.ForEach(_ListPage, _Worker.EditIdeas);
                _SuccessCount = _Worker._SuccessCount;
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                return _SuccessCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), e);
                return 0;
            }
        }

        /// <summary>
        /// The cast uses as, so a model of another type becomes null; reading its Columns then
        /// throws and is only logged. The cast comes before the cancel check, but a wrong type is
        /// harmless until that read.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                MergeDistinctColumns(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListPage = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A ConcurrentBag because every group adds parent ids to it at the same time.
                var _ParentIds = new ConcurrentBag<long>();
                var _Worker = new WordCommonEditWorker { aProgress = aProgress, AccountId = acc, _Index = _Index, wordCommonEditModel = wordCommonEditModel, _ParentIds = _ParentIds };
                // At most four groups run at once, however many groups the split produced.
                Parallel.ForEach(_ListPage, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.EditWordCommon);
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), e);
            }

        }

        /// <summary>
        /// Same flow as WordEditCommon, with WordDeleteEditWorker.DeleteWords run for each group.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                MergeDistinctColumns(wordDeleteEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListPage = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                var _Worker = new WordDeleteEditWorker { aProgress = aProgress, AccountId = acc, _Index = _Index, wordDeleteEditModel = wordDeleteEditModel, _ParentIds = _ParentIds };
                Parallel.ForEach(_ListPage, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.DeleteWords);
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), e);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                MergeDistinctColumns(wordReplaceEditModel.Columns);
                // The search regex is built once from FindString and ROpt and shared read-only by
                // all groups.
                var aReg = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListPage = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                var _Worker = new WordReplaceEditWorker { aProgress = aProgress, AccountId = acc, _Index = _Index, wordReplaceEditModel = wordReplaceEditModel, _Regex = aReg, _ParentIds = _ParentIds };
                Parallel.ForEach(_ListPage, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ReplaceWords);
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), e);
            }
        }

        /// <summary>
        /// Same flow, with WordEditContext.BuildWordEdits run for each group.
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                MergeDistinctColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListPage = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                var _Worker = new WordEditContext { aProgress = aProgress, AccountId = acc, _Index = _Index, wordInsertEditModel = wordInsertEditModel, _ParentIds = _ParentIds };
                Parallel.ForEach(_ListPage, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.BuildWordEdits);
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), e);
            }
        }

        /// <summary>
        /// The merged column list is kept and handed to the worker as _Columns; a null model throws
        /// when Columns is read, and the catch only logs it.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids,
            URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                var UrlOpModel = aModel;
                var columns = MergeDistinctColumns(UrlOpModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _ListPage = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var _ParentIds = new ConcurrentBag<long>();
                var _Worker = new UrlEditContext { aProgress = aProgress, AccountId = acc, aModel = UrlOpModel, _Index = _Index, _Columns = columns, _ParentIds = _ParentIds };
                Parallel.ForEach(_ListPage, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.BuildUrlEdits);
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), e);
            }
        }
    }
}
