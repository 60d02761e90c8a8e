/*
 * Reads, exports and bulk-edits rows of the Sem.CrownCommonKeyEditor table for one account at a
 * time. Each method resolves the account's DBIndex, builds a Command with a WhereBuilder and
 * streams rows through an ExecuteDataReader callback, where returning false stops the read. Update
 * or insert Commands are collected into a list and run in one batch through BTag.ExequteCommand
 * after the read ends, with progress reported through BTag.Report. The static column lists and
 * captions are only read here, so they must hold values before any method runs, and
 * Progress.IsCancel is checked before and after the main steps.
 */
#pragma warning disable CS8632
using CsvHelper;
using CsvHelper.Configuration.Attributes;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using static Prilarix.Editor.SogouSEM.Valid.CrownCommonKeyValid;
using EPlatform = Prilarix.Common.EPlatform;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {

        private static List<SqlColumn> mStatusColumns;

        private static List<SqlColumn> mParentColumns;



        private static List<SqlColumn> mGroupCopyColumns;

        private static List<Column> mNegativeColumns;

        private static string mPlatformCaption;

        private static string mExtensionInfoHasCaption;


        /// <summary>
        /// Header text that Copy puts in place of the ExtensionInfo column's own caption.
        /// </summary>
        private static string mExtensionInfoCaption;

        /// <summary>
        /// Header text that Copy puts in place of the NegativeExtensionInfo column's caption.
        /// </summary>
        private static string mNegativeExtensionInfoCaption;

        /// <summary>
        /// Header of the extra last column that Copy appends after all of mAllColumns, holding the
        /// repeat-status caption of each row.
        /// </summary>
        private static string mRepeatStatusCaption;



        /// <summary>
        /// Unlike the other methods, this one picks the table index from both the platform value
        /// and the key, which defaults to Sogou. It returns the open DataReader and leaves reading
        /// it to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Sogou)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex((int)aType, key);
            // Works on a copy so that adding Id below does not change the caller's list.
            List<SqlColumn> list = new List<SqlColumn>();
            list.AddRange(sqlColumns);
            list.Add(Sem.CrownCommonKeyEditor.Id);
            Command command = Sem.AdvancedStylesList.Select(list.ToArray());
            command.WhereBuilder = Sem.AdvancedStylesList.GroupId == group;
            return command.ExecuteDataReader(tableIndex);
        }

        /// <summary>
        /// Returns an empty builder when the read is already cancelled and null when any exception
        /// is thrown, so callers must handle both. The first line is an optional header, and each
        /// row becomes one tab-joined line in mAllColumns order plus a repeat caption. For example,
        /// with two columns and three ids, Title=true gives four lines of three fields each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Title = false)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return stringBuilder;
                }

                DBIndex tableIndex = DBKeyHelper.GetTableIndex(acc);
                // The query selects mCopyColumns, but each row is read by the names in mAllColumns
                // and by RepeatStatus, so mCopyColumns must cover all of those names.
                Command command = Sem.CrownCommonKeyEditor.Select(mCopyColumns.ToArray());
                command.WhereBuilder = Sem.CrownCommonKeyEditor.Id == list.ToArray();
                // If no configured account matches, the name is null and the progress message
                // shows empty brackets.
                string accountName = AppConfig.AccountList.Find((AccItem _) => _.Aid == acc.ToString())?.AName;
                if (Title)
                {
                    stringBuilder.AppendLine(string.Join("\t", mAllColumns.Select(delegate(SqlColumn _)
                    {
                        // A column that is a value in DisplayColumn takes that entry's key as its
                        // header, and any other column takes its Caption.
                        string item = DisplayColumn.ContainsValue(_) ? DisplayColumn.First((KeyValuePair<string, SqlColumn> d) => d.Value == _).Key : _.Caption;

                        if (Sem.CrownCommonKeyEditor.ExtensionInfo.Equals(_))
                        {
                            return mExtensionInfoCaption;
                        }

                        if (Sem.CrownCommonKeyEditor.NegativeExtensionInfo.Equals(_))
                        {
                            return mNegativeExtensionInfoCaption;
                        }

                        return item;
                    }).Append(mRepeatStatusCaption)));
                }

                // Counts the rows written so far and feeds the progress value.
                int i = 0;
                command.ExecuteDataReader(tableIndex, delegate(DataReaderItem a)
                                {
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        return false;
                                    }

                                    stringBuilder.AppendLine(string.Join("\t", mAllColumns.Select(delegate(SqlColumn b)
                                    {
                                        if (b.Name == Sem.CrownCommonKeyEditor.LocalStatus.Name)
                                        {
                                            // LocalStatus is read as a JSON string value and
                                            // serialized again, so the text in the output keeps
                                            // the same JSON form that the other JSON columns use.
                                            return MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<string>(a[b.Name], ""));
                                        }

                                        if (Sem.CrownCommonKeyEditor.ExtensionInfo.Equals(b))
                                        {
                                            return MyJson.SerializeObjectIgnoreNull(a[b.Name]);
                                        }

                                        if (Sem.CrownCommonKeyEditor.NegativeExtensionInfo.Equals(b))
                                        {
                                            return MyJson.SerializeObjectIgnoreNull(a[b.Name]);
                                        }

                                        return GetColumnText(b, a);
                                    }).Append(((int)a[Sem.CrownCommonKeyEditor.RepeatStatus] == 0) ? Sem.CrownCommonKeyEditor.Repeat0Caption : Sem.CrownCommonKeyEditor.Repeat1Caption)));
                                    i++;
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        return false;
                                    }

                                    if (aProgress != null)
                                    {
                                        string message = $"正在初始化[{accountName}][{Sem.CrownCommonKeyEditor.RealTableName}][{i}]";
                                        // The total is the number of requested ids, not the rows
                                        // found, so the bar can stop short when some ids no longer
                                        // exist.
                                        aProgress.SetTotalValue(list.Count);
                                        aProgress.SetValue(i, message);
                                        aProgress.SetValue(i, message);
                                    }

                                    return true;
                                }, 10000, true);
                return stringBuilder;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("AddOrUpdate", ex);
                return null;
            }
        }


        /// <summary>
        /// The result stays 0 on every path, so callers cannot learn from it how many rows were
        /// handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null, bool isBatch = false)
        {
            int result = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                // These are the columns the per-chunk delete reads: the tag JSON, the id, local
                // status and repeat status, plus the tag join columns.
                List<SqlColumn> _NeedColumn = new List<SqlColumn>
                {
                    Sem.CrownCommonKeyEditor.Tag,
                    Sem.CrownCommonKeyEditor.Id,
                    Sem.CrownCommonKeyEditor.LocalStatus,
                    Sem.CrownCommonKeyEditor.RepeatStatus
                };
                _NeedColumn.AddRange(mTagColumns);

                // The ids are split by AppConfig.TaskCount and each chunk runs on its own thread
                // against the same DBIndex and column list. An exception in any chunk comes out of
                // Parallel.ForEach as an AggregateException and is logged by the catch below.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), delegate(List<long> ss)
                {
                    BCrownCommonKeyEditor.Delete(_Index, ss, _NeedColumn, aProgress, isBatch);
                });

                return result;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("AddOrUpdate", ex);
                return result;
            }
        }

        /// <summary>
        /// Strips history tags from the selected rows and rewrites Tag, LocalStatus and
        /// RepeatStatus. It returns 1 on success and 0 when cancelled, when an exception is thrown,
        /// or when the account is neither in the selection nor covered by an except-selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                List<SqlColumn> columns = new List<SqlColumn>
                {
                    Sem.CrownCommonKeyEditor.Tag,
                    Sem.CrownCommonKeyEditor.Id,
                    Sem.CrownCommonKeyEditor.LocalStatus,
                    Sem.CrownCommonKeyEditor.RepeatStatus
                };
                columns.AddRange(mTagColumns);
                // The join select brings in the AdgroupId and AccId fields that the callback reads
                // along with the listed columns.
                Command joinSelectCommand = BCrownCommonKeyEditor.GetJoinSelectCommand(columns);
                joinSelectCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, list);
                List<Command> commands = new List<Command>();
                int i = 0;
                // The callback reads only and queues updates. The writes happen after the reader
                // has closed.
                joinSelectCommand.ExecuteDataReader(_Index, delegate(DataReaderItem s)
                {
                    i++;
                    long num = (long)s[Sem.CrownCommonKeyEditor.AdgroupId];
                    long num2 = (long)s[Sem.CrownCommonKeyEditor.AccId];
                    BTag.Report(aProgress, mTagCaption, ref i);
                    long num3 = (long)s[Sem.CrownCommonKeyEditor.Id];
                    // Contains on a List is linear, so this duplicate check costs more as the
                    // number of distinct values grows.
                    if (!planIds.Contains(num2))
                    {
                        planIds.Add(num2);
                    }

                    if (!groupIds.Contains(num))
                    {
                        groupIds.Add(num);
                    }

                    // Tag text that fails to parse falls back to an empty TabEditModel rather than
                    // stopping the read.
                    TabEditModel jsonTab = MyJson.Deserialize<TabEditModel>((string)s[Sem.CrownCommonKeyEditor.Tag], new TabEditModel());
                    ParameterArray tagArray = new ParameterArray();
                    BCrownCommonKeyEditor.DelHisTag(_Index, num2, num3, jsonTab, (string)s[Sem.CrownCommonKeyEditor.LocalStatus], out List<int> tabs, out string localStatus);
                    tagArray.Add(Sem.CrownCommonKeyEditor.Tag, MyJson.SerializeObjectIgnoreNull(tabs));
                    tagArray.Add(Sem.CrownCommonKeyEditor.LocalStatus, localStatus);
                    // RepeatStatus is worked out again from the tabs that remain after the history
                    // tags are removed, so it stays in step with the new Tag value.
                    tagArray.Add(Sem.CrownCommonKeyEditor.RepeatStatus, BCrownCommonKeyEditor.IsRepetition(tabs) ? 1 : 0);
                    Command command = Sem.CrownCommonKeyEditor.Update(tagArray);
                    command.WhereBuilder = Sem.CrownCommonKeyEditor.Id == num3;
                    commands.Add(command);

                    return true;
                });

                // All queued updates run in one batch here, after the read, so a cancel during the
                // read still writes the rows already queued.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mTagCaption, ref i);
                // A cancel seen at this point returns 0 even though the batch above has already
                // been applied.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return 1;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("AddOrUpdate", ex);
                return 0;
            }
        }

        /// <summary>
        /// Does the same tag cleanup as the selection-based Delete, but for every row whose
        /// AdvancedStylesList group is aSourceGroupId, and then recomputes the repeat state for
        /// that group. The result stays 0 on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteByParent(long acc, long aSourceGroupId, Progress aProgress = null)
        {
            int result = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> list = new List<SqlColumn>
                {
                    Sem.CrownCommonKeyEditor.Tag,
                    Sem.CrownCommonKeyEditor.Id,
                    Sem.CrownCommonKeyEditor.LocalStatus,
                    Sem.CrownCommonKeyEditor.RepeatStatus
                };
                list.AddRange(mTagColumns);
                Command joinSelectCommand = BCrownCommonKeyEditor.GetJoinSelectCommand(list);
                // Filters on the group id of the joined AdvancedStylesList rather than on a list
                // of ids.
                joinSelectCommand.WhereBuilder = Sem.AdvancedStylesList.GroupId == aSourceGroupId;

                List<Command> commands = new List<Command>();
                int i = 0;
                joinSelectCommand.ExecuteDataReader(_Index, delegate(DataReaderItem s)
                {
                    i++;
                    long num2 = (long)s[Sem.CrownCommonKeyEditor.AccId];
                    TabEditModel jsonTab = MyJson.Deserialize<TabEditModel>((string)s[Sem.CrownCommonKeyEditor.Tag], new TabEditModel());
                    ParameterArray tagArray = new ParameterArray();
                    BCrownCommonKeyEditor.DelHisTag(_Index, num2, (long)s[Sem.CrownCommonKeyEditor.Id], jsonTab, (string)s[Sem.CrownCommonKeyEditor.LocalStatus], out List<int> tabs, out string localStatus);

                    tagArray.Add(Sem.CrownCommonKeyEditor.Tag, MyJson.SerializeObjectIgnoreNull(tabs));
                    tagArray.Add(Sem.CrownCommonKeyEditor.LocalStatus, localStatus);
                    tagArray.Add(Sem.CrownCommonKeyEditor.RepeatStatus, BCrownCommonKeyEditor.IsRepetition(tabs) ? 1 : 0);
                    Command command = Sem.CrownCommonKeyEditor.Update(tagArray);
                    // Each update targets the single row it was built from, matched by id.
                    command.WhereBuilder = Sem.CrownCommonKeyEditor.Id == (long)s[Sem.CrownCommonKeyEditor.Id];

                    commands.Add(command);
                    BTag.Report(aProgress, mTagCaption, ref i);
                    return true;
                });
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mTagCaption, ref i);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return result;
                }

                // Runs only after the batch and only when not cancelled, so the group-wide repeat
                // check sees the rewritten tags.
                BCrownCommonKeyEditor.UpdateTagRepeat(_Index, aSourceGroupId);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("AddOrUpdate", ex);
                return result;
            }
        }

        /// <summary>
        /// oPlanIds is set before anything else, so the out value holds an empty list even on the
        /// early return and on the exception path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress = null)
        {
            oPlanIds = new List<long>();
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected))
                {
                    return 0;
                }

                List<long> planIds = new List<long>();
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<SqlColumn> list2 = new List<SqlColumn>();
                // All data columns and tag columns are selected, but the callback reads only
                // AccId.
                list2.AddRange(mAllColumns);
                list2.AddRange(mTagColumns);
                Command joinSelectCommand = BCrownCommonKeyEditor.GetJoinSelectCommand(list2);
                joinSelectCommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, list);
                List<Command> _Command = new List<Command>();
                int i = 0;

                // The callback only gathers distinct AccId values and queues no commands.
                joinSelectCommand.ExecuteDataReader(_Index, delegate(DataReaderItem s)
                {
                    i++;
                    long num2 = (long)s[Sem.CrownCommonKeyEditor.AccId];
                    BTag.Report(aProgress, mTagCaption, ref i);
                    if (!planIds.Contains(num2))
                    {
                        planIds.Add(num2);
                    }

                    return true;
                });
                BTag.ExequteCommand(_Command, _Index);
                BTag.Report(aProgress, mTagCaption, ref i);
                // AddMaterialID.SetUUID is called for the account after the batch, as MoveToGroup
                // also does.
                AddMaterialID.SetUUID(acc);
                // Distinct here is on top of the Contains check in the callback, and the result is
                // returned through oPlanIds.
                oPlanIds = planIds.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("删除重建", ex);
                return 0;
            }
        }

        /// <summary>
        /// Copies every row of a source group into a new plan and group, then hands the original
        /// ids to the list-based Delete. Inserting before deleting means a failure or cancel during
        /// the copy leaves the originals in place. Exceptions are logged and not rethrown, so
        /// callers cannot tell whether the move happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveToGroup(long aAccId, long aSourceGroupId, long aNewGroupId, long aNewPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(aAccId);
                // The first step finds the ids of all AdvancedStylesList rows in the source group.
                Command groupCommand = Sem.AdvancedStylesList.Select(new SqlColumn[0]);
                groupCommand.WhereBuilder = Sem.AdvancedStylesList.GroupId == aSourceGroupId;
                DataReader dataReader = groupCommand.ExecuteDataReader(_Index);
                List<long> list2 = new List<long>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    list2.Add((long)item[Sem.AdvancedStylesList.Id]);
                }

                Command command = Sem.CrownCommonKeyEditor.Select(new SqlColumn[0]);
                // Those same ids pick the CrownCommonKeyEditor rows to copy.
                command.WhereBuilder = Sem.CrownCommonKeyEditor.Id == list2.ToArray();
                List<Command> commands = new List<Command>();
                int i = 0;
                command.ExecuteDataReader(_Index, delegate(DataReaderItem b)
                                 {
                                     if (aProgress != null && aProgress.IsCancel)
                                     {
                                         return false;
                                     }

                                     i++;
                                     ParameterArray newValuesParameterArray = new ParameterArray();
                                     // SetNewIds fills the insert values from row b, using
                                     // aNewPlanId and aNewGroupId for the parent ids.
                                     SetNewIds(newValuesParameterArray, b, aNewPlanId, aNewGroupId);
                                     commands.Add(Sem.CrownCommonKeyEditor.Insert(newValuesParameterArray));
                                     BTag.Report(aProgress, mTagCaption, ref i);
                                     return true;
                                 }, 10000, true);

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mTagCaption, ref i);
                AddMaterialID.SetUUID(aAccId);
                // A cancel after the inserts skips the delete, which leaves both the copies and
                // the originals.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // No progress is passed here, so the delete step reports nothing and cannot be
                // cancelled.
                Delete(aAccId, list2, null, false);
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("WordEdit", ex);
            }
        }

        /// <summary>
        /// Sets one column to aValue on every selected row and returns 1 on success or 0 on cancel
        /// or exception. Through the out lists it gives the distinct AdgroupId and AccId values of
        /// the touched rows, which are empty whenever 0 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();

            try
            {
                List<long> planIds = new List<long>();
                List<long> groupIds = new List<long>();
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetTableIndex(accId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                List<SqlColumn> list = new List<SqlColumn>
                {
                    Sem.CrownCommonKeyEditor.Tag,
                    Sem.CrownCommonKeyEditor.Id,
                    Sem.CrownCommonKeyEditor.LocalStatus,
                    Sem.CrownCommonKeyEditor.RepeatStatus
                };
                list.AddRange(mTagColumns);
                list.Add((SqlColumn)aColumn);
                // Only a Pause edit keeps the short column list. Any other column replaces it with
                // all data columns plus tag columns.
                if (aColumn.Name != Sem.CrownCommonKeyEditor.Pause.Name)
                {
                    list = new List<SqlColumn>(mAllColumns);
                    list.AddRange(mTagColumns);
                }

                // This overload builds the join select and its where clause from the account and
                // the selection model together.
                Command joinSelectCommand = GetJoinSelectCommand(list, accId, isExselect);
                List<Command> commands = new List<Command>();
                int crownCommonKeyCounter = 0;
                int? status = null;
                // A Pause edit also sets PauseStatus: for example, aValue "0" converts to 0 and
                // gives 95, while "1" or any other non-zero value gives 97.
                if (aColumn.Name.Equals(Sem.CrownCommonKeyEditor.Pause.Name))
                {
                    if (MyConvert.ToShort(aValue) == 0)
                    {
                        status = 95;
                    }
                    else
                    {
                        status = 97;
                    }
                }

                joinSelectCommand.ExecuteDataReader(_Index, delegate(DataReaderItem _)
                {
                    crownCommonKeyCounter++;
                    long num = (long)_[Sem.CrownCommonKeyEditor.AdgroupId];
                    long num2 = (long)_[Sem.CrownCommonKeyEditor.AccId];
                    BTag.Report(aProgress, mTagCaption, ref crownCommonKeyCounter);
                    long id = (long)_[Sem.CrownCommonKeyEditor.Id];
                    if (!planIds.Contains(num2))
                    {
                        planIds.Add(num2);
                    }

                    if (!groupIds.Contains(num))
                    {
                        groupIds.Add(num);
                    }

                    ParameterArray parameterArray = new ParameterArray();
                    // The same column and value are written to every row. Only the id in the where
                    // clause changes from row to row.
                    parameterArray.Add(aColumn, aValue, false);
                    if (status.HasValue)
                    {
                        parameterArray.Add(Sem.CrownCommonKeyEditor.PauseStatus, status.Value, false);
                    }

                    Command command = Sem.CrownCommonKeyEditor.Update(parameterArray);
                    command.WhereBuilder = Sem.CrownCommonKeyEditor.Id == id;
                    commands.Add(command);
                    return true;
                });
                // The updates run as one batch after the read, in the order the rows were read.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, mTagCaption, ref crownCommonKeyCounter);
                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();
                return 1;
            }
            catch (Exception ex)
            {
                AppLog.Logger.Error("AddOrUpdate", ex);
                return 0;
            }
        }

        /// <summary>
        /// Combines the tab ids stored in aValue with aModel.Tabs according to aModel.EditMode.
        /// Text that fails to parse counts as an empty list. In modes 0 and 1 a null aModel.Tabs
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<int> MergeTabs(object aValue, TabEditModel aModel)
        {
            List<int> source = MyJson.Deserialize<List<int>>(aValue, new List<int>());
            List<int> tabs = aModel.Tabs;
            // Mode 3, or any EditMode outside 0 to 2, returns this list holding only 0.
            List<int> list = new List<int>
            {
                0
            };
            if (source == null)
            {
                source = new List<int>();
            }

            switch (aModel.EditMode)
            {
                // Mode 0 is a union with duplicates and zeros removed. For example, stored [0,3,5]
                // and tabs [5,7] give [0,3,5,5,7], then distinct [0,3,5,7], then [3,5,7].
                case 0:
                    source.AddRange(tabs);
                    list = source.Distinct().ToList();
                    list.RemoveAll((int _) => _ == 0);
                    break;
                // Mode 1 removes one occurrence of each tab. For example, stored [3,5,5] minus [5]
                // gives [3,5], and tabs that are not stored are ignored.
                case 1:
                    {
                        foreach (int item in tabs)
                        {
                            source.Remove(item);
                        }

                        list = source;
                        break;
                    }
                // Mode 2 returns the model's own Tabs list, so later changes to the result also
                // change aModel.Tabs.
                case 2:
                    list = tabs;
                    break;
                case 3:
                    break;
            }

            return list;
        }

    }
}
#pragma warning restore CS8632
