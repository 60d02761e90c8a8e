/*
 * Copies, moves, re-creates and removes the ideas of a plan together with their
 * SEMTagAbstractEditor editor rows and Tag log entries. Each method works on per-account database
 * indexes from DBKeyHelper. Each method first reads the affected rows with a Command built from
 * the shared static column lists. It then builds insert, restore or delete commands row by row,
 * drawing fresh idea IDs from AddMaterialID, and executes them, in some methods flushing a batch
 * once AppConfig.LargeTaskCount is exceeded. Rows are sorted by their EditorTag: rows tagged Add
 * are removed outright, while other rows are restored or marked as deleted. The re-add methods
 * insert the new copies before deleting the originals, and the copy, import and re-add methods log
 * exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Ellanix.Account;
using QuaveNor;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// Concatenated with EditorColumns to form the select list of the idea/editor reads in
        /// ImportEditorIdeas, ReAddIdeas and DeleteReAddIdea.
        /// </summary>
        private static List<SqlColumn> IdeaColumns;

        /// <summary>
        /// Select list of the IdeaList–editor inner join in PasteIdeasByParent; every editor column
        /// read from a row there must be included.
        /// </summary>
        private static List<SqlColumn> JoinColumns;

        /// <summary>
        /// Select list of the IdeaList–SEMTagAbstract left join in DeletePlanIdeas, whose rows are
        /// handed to RestoreCommand.
        /// </summary>
        private static List<SqlColumn> TagJoinColumns;

        /// <summary>
        /// Second half of the combined select list built with IdeaColumns.
        /// </summary>
        private static List<SqlColumn> EditorColumns;

        public static List<SqlColumn> mCopyColumn;

        private static List<SqlColumn> DefaultColumns;

        private static string ProgressText;
        private static string SecondaryText;
        private static string FirstLabel;
        private static string StatusLabel;
        private static string HeaderLabel;
        private static string CommandTag;


        public static readonly Dictionary<string, SqlColumn> DisplayColumn;

        public static List<SqlColumn> ColumnsReportDetails;

        public static readonly Dictionary<string, SqlColumn> ExportColumn;

        /// <summary>
        /// For every idea in a plan, editor rows tagged Add are deleted together with their idea
        /// rows. Rows with any other non-Default tag are rebuilt from the joined SEMTagAbstract
        /// data, and finally the Tag entries of all the plan's ideas are removed. Nothing happens
        /// if progress is already cancelled or the plan has no ideas. iCopyCount tallies deleted
        /// and restored rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long DBKey, long PlanID, Progress aProgress)
		{
			int iCopyCount = 0; 
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }

            // 创意信息
            DBIndex mIndex = DBKeyHelper.GetDBIndex(DBKey);
            Command mCommand = IdeaList.Select(IdeaList.IdeaId);
            mCommand.WhereBuilder = (IdeaList.PlanId == PlanID);
            DataReader mReader = mCommand.ExecuteDataReader(mIndex);
            List<long> list = new List<long>();
            foreach (var r in mReader.Read())
            {
                list.Add((long)r[IdeaList.IdeaId]);
            }
            // An empty plan returns here, before any editor query runs or any Tag entry is
            // deleted.
            if (list == null || list.Count == 0)
            {
                return;
            }

            // 编辑器推广创意
            List<long> list2 = new List<long>();
            List<long> list3 = new List<long>();
            Command mEditorCommand1 = SEMTagAbstractEditor.Select(SEMTagAbstractEditor.IdeaId, SEMTagAbstractEditor.EditorTag);
            mEditorCommand1.WhereBuilder = (SEMTagAbstractEditor.IdeaId == list.ToArray());
            DataReader mEditorReader1 = mEditorCommand1.ExecuteDataReader(mIndex);

            // 推广创意
            Command mOldCommand = IdeaList.Select(TagJoinColumns.ToArray());
            // Prepared up front, but it only receives its filter and runs when list3 has entries.
            mOldCommand.LeftJoin(SEMTagAbstract, new ColumnPair[]
            {
                        new ColumnPair(IdeaList.IdeaId, SEMTagAbstract.IdeaId),
            });

            foreach (var r in mEditorReader1.Read())
            {
                // Cancelling during this scan returns before anything is deleted or restored.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var editorTag = (int)r[SEMTagAbstractEditor.EditorTag];
                // Default rows are neither deleted nor restored, but their Tag entries are still
                // removed at the end because they remain in list.
                if (editorTag == (int)Prilarix.HuiChuan.ETagType.Default)
                {
                    continue;
                }

                // Add goes to list2 for outright deletion; any tag other than Default and Add goes
                // to list3 for restoring.
                if (editorTag == (int)Prilarix.HuiChuan.ETagType.Add)
                {
                    list2.Add((long)r[SEMTagAbstractEditor.IdeaId]);
                }
                else
                {
                    list3.Add((long)r[SEMTagAbstractEditor.IdeaId]);
                }
            }

            if (list2.Count > 0)
            {
                // A non-positive count is only logged; the idea rows are still deleted and n is
                // still added to the tally.
                int n = BSEMTagAbstractEditor.Delete(mIndex, list2);
                if (n <= 0)
                {
                    AppLogger.Logger.Error(1094.TID());
                }
                BSEMIdeaList.Delete(mIndex, list2);
                iCopyCount += n;
            }

            if (list3.Count > 0)
            {
                mOldCommand.WhereBuilder = (SEMTagAbstract.IdeaId == list3.ToArray());
                DataReader mDataReader = mOldCommand.ExecuteDataReader(mIndex);

                List<Command> listCommand = new List<Command>();
                foreach (var r in mDataReader.Read())
                {
                    // Cancelling here leaves the Add deletions already executed, while no restore
                    // command has run and no Tag entries have been removed.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A null result means no restore command for that row, so it is skipped and
                    // not counted.
                    Command mCommand2 = BSEMTagAbstractEditor.RestoreCommand(r, (long)r[SEMTagAbstract.IdeaId]);
                    if (mCommand2 != null)
                    {
                        listCommand.Add(mCommand2);
                        Interlocked.Increment(ref iCopyCount);
                    }
                }
                // All restore commands are sent together in a single ExecuteNonQuery call.
                if (listCommand.Count > 0) Operation.ExecuteNonQuery(mIndex, listCommand.ToArray());
            }

            // Runs for every idea ID of the plan, including those skipped as Default.
            BTag.DeleteTag(mIndex, list, ELocalMateriayType.SEMTagAbstract, true);
        }

        /// <summary>
        /// Copies every idea of a plan that has an editor row into a target account, plan and
        /// group, with each copy getting a new ID from the target account. Parameter decides how
        /// the three target URLs are rewritten. The values are validated against the target account
        /// and passed to IdeaPasteByParent. Any exception is logged and swallowed, so batches that
        /// were already executed stay in the target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PasteIdeasByParent(long OldDBKey, long OldPlanID, long targetDB, long targetPlan, long targetAG, ParameterOperat Parameter = ParameterOperat.None)
        {
            try
            {
                var oldIndex = DBKeyHelper.GetDBIndex(OldDBKey);
                var targetIndex = DBKeyHelper.GetDBIndex(targetDB);

                Command copyCommand = IdeaList.Select(JoinColumns.ToArray());
                // The inner join limits the copy to ideas that have an editor row.
                copyCommand.InnerJoin(SEMTagAbstractEditor, new ColumnPair[]
                {
                new ColumnPair(IdeaList.IdeaId, SEMTagAbstractEditor.IdeaId),
                });
                copyCommand.WhereBuilder = (IdeaList.PlanId == OldPlanID);
                DataReader mCopyReader = copyCommand.ExecuteDataReader(oldIndex);
                List<Command> listCopyCommand = new List<Command>();
                foreach (var c in mCopyReader.Read())
                {
                    var title = (string)c[SEMTagAbstractEditor.Title];
                    var targetUrl = (string)c[SEMTagAbstractEditor.TargetUrl];
                    var targetUrl1 = (string)c[SEMTagAbstractEditor.TargetUrl1];
                    var targetUrl2 = (string)c[SEMTagAbstractEditor.TargetUrl2];

                    // Yes appends a parameter formatted from DefaultXLPara with the target account
                    // key, No strips it, and None leaves all three URLs as read.
                    if (Parameter == ParameterOperat.Yes)
                    {
                        var strParam = string.Format(DefaultValueConfig.DefaultXLPara, targetDB);
                        targetUrl = BTag.GetAddXlParamNewUrl(targetUrl, strParam);
                        targetUrl1 = BTag.GetAddXlParamNewUrl(targetUrl1, strParam);
                        targetUrl2 = BTag.GetAddXlParamNewUrl(targetUrl2, strParam);
                    }
                    else if (Parameter == ParameterOperat.No)
                    {
                        targetUrl = BTag.GetDelXlParamNewUrl(targetUrl);
                        targetUrl1 = BTag.GetDelXlParamNewUrl(targetUrl1);
                        targetUrl2 = BTag.GetDelXlParamNewUrl(targetUrl2);
                    }

                    // Title and the other text fields come straight from the source row; only the
                    // three URL entries take the rewritten values.
                    var columnValues = new Dictionary<SqlColumn, object>();
                    columnValues.Add(SEMTagAbstractEditor.Title, c[SEMTagAbstractEditor.Title]);
                    columnValues.Add(SEMTagAbstractEditor.DescText, c[SEMTagAbstractEditor.DescText]);
                    columnValues.Add(SEMTagAbstractEditor.TargetUrl, targetUrl);
                    columnValues.Add(SEMTagAbstractEditor.ShowUrl, c[SEMTagAbstractEditor.ShowUrl]);
                    columnValues.Add(SEMTagAbstractEditor.Tag1H1, c[SEMTagAbstractEditor.Tag1H1]);
                    columnValues.Add(SEMTagAbstractEditor.Text1, c[SEMTagAbstractEditor.Text1]);
                    columnValues.Add(SEMTagAbstractEditor.TargetUrl1, targetUrl1);
                    columnValues.Add(SEMTagAbstractEditor.Tag2H1, c[SEMTagAbstractEditor.Tag2H1]);
                    columnValues.Add(SEMTagAbstractEditor.Text2, c[SEMTagAbstractEditor.Text2]);
                    columnValues.Add(SEMTagAbstractEditor.TargetUrl2, targetUrl2);

                    // Validation is checked against the target account, because that is where the
                    // copy will live.
                    var validResult = SEMTagAbstractValid.ValidColumns(columnValues, targetDB);

                    var newIdeaId = AddMaterialID.GetAddID(targetDB, ELocalMateriayType.Idea);

                    BCommandHelper.IdeaPasteByParent(listCopyCommand, newIdeaId, targetAG, targetPlan, c, columnValues, validResult, 
                        BSEMTagAbstractEditor.PasteCommand, BSEMTagAbstractEditor.InsertTagCommand, title, "", 10139);

                    // The list is flushed only after it passes the threshold. If LargeTaskCount
                    // were 500, a row pushing the list from 498 to 503 commands would trigger a
                    // flush of all 503.
                    if (listCopyCommand.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(targetIndex, listCopyCommand);
                        listCopyCommand.Clear();
                    }
                }
                // Sends whatever is left after the last threshold flush.
                BCommandHelper.ExCommandNoProgress(targetIndex, listCopyCommand);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(1084.TID(), ex);
            }
        }

        /// <summary>
        /// Moves a plan's ideas that have editor rows from one account into a plan and group of a
        /// target account. Each row is inserted into the target as editor, idea and Add-tagged Tag
        /// rows under a new ID. In the source, Add-tagged ideas are deleted along with their
        /// editor, Tag and idea rows. The other rows are passed to UpdateTag and get a Delete Tag
        /// entry. All target inserts run before any source change, so an exception in between
        /// leaves the copies in the target and the source unchanged. There is no cancellation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ImportEditorIdeas(long fromAccID, long PlanID, long GroupID, long toAccID, long addToPlanID, long addToGroupID)
        {
            var mParmModel = new MSeniorTagAbstract();
            try
            {
                // 获取背景信息
                var fromIndex = DBKeyHelper.GetDBIndex(fromAccID);
                var toIndex = DBKeyHelper.GetDBIndex(toAccID);

                // 组装Command
                List<SqlColumn> listColumn = new List<SqlColumn>();
                listColumn.AddRange(IdeaColumns);
                listColumn.AddRange(EditorColumns);
                Command logCommand = IdeaList.Select(listColumn.ToArray());
                logCommand.InnerJoin(SEMTagAbstractEditor, new ColumnPair[]
                {
                        new ColumnPair(IdeaList.IdeaId, SEMTagAbstractEditor.IdeaId),
                });
                logCommand.WhereBuilder = (IdeaList.PlanId == PlanID);
                DataReader mLogReader = logCommand.ExecuteDataReader(fromIndex);

                List<Parameters> listEditorAdd = new List<Parameters>();
                List<Parameters> listIdeaAdd = new List<Parameters>();
                List<Parameters> listTagLogAdd = new List<Parameters>();
                List<Parameters> listTagLogDelete = new List<Parameters>();
                List<long> listDelete = new List<long>();
                List<long> listDeleteEditor = new List<long>();
                foreach (var r in mLogReader.Read())
                {
                    var columnValues = new Dictionary<SqlColumn, object>()
                    {
                        {SEMTagAbstractEditor.Title, r[SEMTagAbstractEditor.Title]},
                        {SEMTagAbstractEditor.DescText, r[SEMTagAbstractEditor.DescText]},
                        {SEMTagAbstractEditor.TargetUrl, r[SEMTagAbstractEditor.TargetUrl]},
                        {SEMTagAbstractEditor.ShowUrl, r[SEMTagAbstractEditor.ShowUrl]},
                        {SEMTagAbstractEditor.Tag1H1, r[SEMTagAbstractEditor.Tag1H1]},
                        {SEMTagAbstractEditor.Text1, r[SEMTagAbstractEditor.Text1]},
                        {SEMTagAbstractEditor.TargetUrl1, r[SEMTagAbstractEditor.TargetUrl1]},
                        {SEMTagAbstractEditor.Tag2H1, r[SEMTagAbstractEditor.Tag2H1]},
                        {SEMTagAbstractEditor.Text2, r[SEMTagAbstractEditor.Text2]},
                        {SEMTagAbstractEditor.TargetUrl2, r[SEMTagAbstractEditor.TargetUrl2]},
                    };
                    // Validation is checked against the destination account, and the result is
                    // stored with the new editor row.
                    var validResult = SEMTagAbstractValid.ValidColumns(columnValues, toAccID);

                    var newIdeaId = AddMaterialID.GetAddID(toAccID, ELocalMateriayType.Idea);

                    // Add-tagged ideas are removed from the source outright; all others are kept
                    // and marked through UpdateTag and a Delete Tag entry.
                    if ((int)r[SEMTagAbstractEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Add)
                    {
                        listDeleteEditor.Add((long)r[SEMTagAbstractEditor.IdeaId]);
                    }
                    else
                    {
                        listDelete.Add((long)r[SEMTagAbstractEditor.IdeaId]);
                        // The Delete Tag entry uses the source GroupID and PlanID and carries over
                        // the row's LocalStatus and RepeatTag.
                        listTagLogDelete.Add(BTag.GetParameter((long)r[SEMTagAbstractEditor.IdeaId], GroupID, PlanID, ETagType.Delete, ELocalMateriayType.SEMTagAbstract,
                            (string)r[SEMTagAbstractEditor.LocalStatus], (string)r[SEMTagAbstractEditor.RepeatTag]));
                    }

                    // Whatever the tag, every row produces one editor, one idea and one Tag insert
                    // for the target.
                    listEditorAdd.Add(BSEMTagAbstractEditor.GetEditorInsertParameter(r, newIdeaId, validResult, null));
                    listIdeaAdd.Add(BSEMIdeaList.GetParameter(newIdeaId, addToGroupID, addToPlanID,
                        (string)r[SEMTagAbstractEditor.Title], (string)r[SEMTagAbstractEditor.DescText], 10139));
                    listTagLogAdd.Add(BTag.GetParameter(newIdeaId, addToGroupID, addToPlanID, ETagType.Add, ELocalMateriayType.SEMTagAbstract,
                        (string)r[SEMTagAbstractEditor.LocalStatus], (string)r[SEMTagAbstractEditor.RepeatTag]));
                }

                // 新增推广创意编辑器、新增推广创意
                SEMTagAbstractEditor.Insert(listEditorAdd.ToArray()).ExecuteNonQuery(toIndex);
                IdeaList.Insert(listIdeaAdd.ToArray()).ExecuteNonQuery(toIndex);
                Tag.Insert(listTagLogAdd.ToArray()).ExecuteNonQuery(toIndex);

                // 更新编辑器状态、删除推广创意编辑器、删除推广创意
                if (listDelete.Count > 0)
                {
                    // Source rows that are kept are updated first; their Delete Tag entries are
                    // then inserted in a single statement.
                    BSEMTagAbstractEditor.UpdateTag(fromIndex, listDelete);
                    Tag.Insert(listTagLogDelete.ToArray()).ExecuteNonQuery(fromIndex);
                }

                if (listDeleteEditor.Count > 0)
                {
                    // Source editor rows, Tag entries and idea rows of the Add-tagged ideas are
                    // removed in that order.
                    BSEMTagAbstractEditor.Delete(fromIndex, listDeleteEditor);
                    BTag.DeleteTag(fromIndex, listDeleteEditor, ELocalMateriayType.SEMTagAbstract, true);
                    BIdeaList.Delete(fromIndex, listDeleteEditor);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(1084.TID(), ex);
            }
        }

        /// <summary>
        /// Re-creates every idea of a plan that has an editor row under new IDs in the same
        /// account, targeting addToGroupID and addToPlanID, and then deletes the originals through
        /// DeleteIdea. New rows are committed before any deletion, so a cancel between the two
        /// steps leaves both copies in place. A cancel during the scan drops only the commands not
        /// yet flushed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReAddIdeas(long DBKey, long PlanID, long addToGroupID, long addToPlanID, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // 获取背景信息
                var fromIndex = DBKeyHelper.GetDBIndex(DBKey);

                // 组装Command
                List<SqlColumn> listColumn = new List<SqlColumn>();
                listColumn.AddRange(IdeaColumns);
                listColumn.AddRange(EditorColumns);
                Command logCommand = IdeaList.Select(listColumn.ToArray());
                logCommand.InnerJoin(SEMTagAbstractEditor, new ColumnPair[]
                {
                    new ColumnPair(IdeaList.IdeaId, SEMTagAbstractEditor.IdeaId),
                });
                logCommand.WhereBuilder = (IdeaList.PlanId == PlanID);
                List<long> listDeleteId = new List<long>();
                DataReader mLogReader = logCommand.ExecuteDataReader(fromIndex);
                List<Command> listAdd = new List<Command>();
                foreach (var r in mLogReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Original IDs are collected here so they can be deleted once all copies are
                    // committed.
                    listDeleteId.Add((long)r[SEMTagAbstractEditor.IdeaId]);

                    // New IDs come from the same account that the rows are read from.
                    var newIdeaId = AddMaterialID.GetAddID(DBKey, ELocalMateriayType.Idea);
                    var title = (string)r[SEMTagAbstractEditor.Title];
                    BCommandHelper.IdeaDeleteAddByParent(listAdd, newIdeaId, addToGroupID, addToPlanID, r,
                        BSEMTagAbstractEditor.InsertCommand, BSEMTagAbstractEditor.InsertTagCommand, title, 10139);

                    if (listAdd.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(fromIndex, listAdd);
                        listAdd.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(fromIndex, listAdd);
                // SetUUID runs once, after every insert batch and before the originals are
                // deleted.
                AddMaterialID.SetUUID(DBKey);

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DeleteIdea(DBKey, listDeleteId);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(1084.TID(), ex);
            }
        }


        /// <summary>
        /// Renders one column of a row as text. The Pause column, matched by name, is turned into
        /// its description by GetPauseDesc; every other column uses ToString of its raw value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            if (a.Name == SEMTagAbstractEditor.Pause.Name)
            {
                return SDK.CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }

        /// <summary>
        /// Re-creates the given ideas under new IDs and deletes the originals, returning the sum of
        /// the counts from DeleteIdea. The IDs are split into batches of AppConfig.TaskCount and
        /// processed in parallel. For example, 250 IDs with a TaskCount of 100 give batches of 100,
        /// 100 and 50. Only IDs found in SEMTagAbstractEditor are processed. The account key is
        /// passed as both the group and plan argument. On an exception, the error is logged and the
        /// count reached so far is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            int iSuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return iSuccessCount;
                }
                var listSplit = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var mNeedColumns = new List<SqlColumn>();
                mNeedColumns.AddRange(IdeaColumns);
                mNeedColumns.AddRange(EditorColumns);

                // Each batch independently reads its rows, inserts the copies, calls SetUUID and
                // deletes its originals, so batches can finish in any order.
                System.Threading.Tasks.Parallel.ForEach(listSplit, delegate (List<long> batchList)
               {
                    var mCommand = SEMTagAbstractEditor.Select(mNeedColumns.ToArray());
                   mCommand.WhereBuilder = (SEMTagAbstractEditor.IdeaId == batchList.ToArray());
                   var mReader = mCommand.ExecuteDataReader(Index);
                   var listCommand = new List<Command>();
                   var ListId = new List<long>();
                   foreach (var item in mReader.Read())
                   {
                       ListId.Add((long)item[SEMTagAbstractEditor.IdeaId]);
                       var title = (string)item[SEMTagAbstractEditor.Title];
                       BCommandHelper.IdeaDeleteAddByParent(listCommand, AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea), acc, acc, item,
                               BSEMTagAbstractEditor.InsertCommand, BSEMTagAbstractEditor.InsertTagCommand, title, 10139);

                       if (listCommand.Count > AppConfig.LargeTaskCount)
                       {
                           BCommandHelper.ExCommandNoProgress(Index, listCommand);
                           listCommand.Clear();
                       }
                   }
                   BCommandHelper.ExCommandNoProgress(Index, listCommand);
                   AddMaterialID.SetUUID(acc);

                   // This return only ends the current batch. Other batches still insert their
                   // copies and check cancellation on their own, so a cancel skips only the
                   // deletes of the batches that reach this check after it.
                   if (aProgress != null && aProgress.IsCancel)
                   {
                       return;
                   }
                   iSuccessCount += DeleteIdea(acc, ListId);
               });
                return iSuccessCount;
            }
            catch (Exception ex)
            {
                // Exceptions from inside Parallel.ForEach arrive wrapped in an AggregateException
                // and are caught here.
                AppLogger.Logger.Error(1082.TID(), ex);
                return iSuccessCount;
            }
        }
    }
}
