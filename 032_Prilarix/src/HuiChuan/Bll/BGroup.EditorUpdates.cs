/*
 * Bulk-edits rows of the GroupEditor table for one account's database and answers a few lookups on
 * it. Each public Update/Edit method follows the same sequence: it fills a per-call context
 * object, validates the value where needed, and selects the rows matched by
 * GetSelectKeyHelper.GetExWhere. It then streams those rows through a callback on the context,
 * runs the commands collected in the context with BCommandHelper.ExCommand, and copies the
 * context's group ids to the out list. The private helpers build the select commands, merge
 * negative-word lists into JSON, maintain the LocalStatus JSON and assemble update parameters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;

using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// Selects the caller's column plus GroupId, LocalStatus and EditorTag from GroupEditor
        /// only, with no join, under the given filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildDeliveryModeCommand(Column a, WhereBuilder b)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            list.Add(a);
            list.Add(GroupEditor.GroupId);
            list.Add(GroupEditor.LocalStatus);
            list.Add(GroupEditor.EditorTag);
            Command command = GroupEditor.Select(list.ToArray());
            command.WhereBuilder = b;
            return command;
        }
        /// <summary>
        /// Builds a select of GroupEditor inner-joined to GroupList on GroupId, so rows without a
        /// matching GroupList entry are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildGroupEditorQuery(List<long> _ids, List<SqlColumn> list)
        {
            // A caller-supplied list is appended to, not copied, so after the call it also holds
            // the four standard columns.
            if (list == null)
            {
                list = new List<SqlColumn>();
            }
            list.Add(GroupEditor.LocalStatus);
            list.Add(GroupEditor.GroupId);
            list.Add(GroupEditor.EditorTag);
            list.Add(GroupEditor.RepeatTag);
            Command command = GroupEditor.Select(list.ToArray());
            command.InnerJoin(GroupEditor, GroupList, new ColumnPair(GroupEditor.GroupId, GroupList.GroupId));
            // A null or empty id list adds no filter at all, so the command then covers every
            // joined row rather than none.
            if (_ids != null && _ids.Count > 0)
            {
                command.WhereBuilder = GroupEditor.GroupId == _ids.ToArray();
            }
            return command;
        }
        /// <summary>
        /// Same joined select and appended columns as BuildGroupEditorQuery, but the filter is
        /// passed in whole and assigned even when it is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildJoinedQuery(WhereBuilder wBuild, List<SqlColumn> list)
        {
            if (list == null)
            {
                list = new List<SqlColumn>();
            }
            list.Add(GroupEditor.LocalStatus);
            list.Add(GroupEditor.GroupId);
            list.Add(GroupEditor.EditorTag);
            list.Add(GroupEditor.RepeatTag);
            Command command = GroupEditor.Select(list.ToArray());
            command.InnerJoin(GroupEditor, GroupList, new ColumnPair(GroupEditor.GroupId, GroupList.GroupId));
            command.WhereBuilder = wBuild;
            return command;
        }
        /// <summary>
        /// Checks, per database key, whether the listed groups all carry EditorTag 1. A null
        /// dictionary gives false, and an empty one gives true because the loop never runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAllAdd(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (long key in _ids.Keys)
                {
                    // Each key picks its own database, so the groups listed under one key are only
                    // looked up in that key's database.
                    DBIndex index = DBKeyHelper.GetDBIndex(key);
                    Command command = GroupEditor.Select(Array.Empty<SqlColumn>());
                    command.WhereBuilder = GroupEditor.GroupId == _ids[key].ToArray();
                    DataReader dataReader = command.ExecuteDataReader(index);
                    int num = (int)dataReader.Read().First()[GroupEditor.EditorTag];
                    foreach (DataReaderItem item_ in dataReader.Read())
                    {
                        // The first row whose EditorTag is not 1 ends the whole check with false,
                        // and the remaining keys are not queried.
                        if (1 != (int)item_[GroupEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast of EditorTag to int, is logged and
                // reported as false.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144598), ex);
                return false;
            }
        }
        /// <summary>
        /// Finds a group by exact name in the account's database, returning its GroupId and
        /// ObjectiveType, or null when no row matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectIdByName(long accID, string groupName)
        {
            Command command = GroupEditor.Select(GroupEditor.GroupId, GroupEditor.ObjectiveType);
            command.WhereBuilder = GroupEditor.GroupName == groupName;
            // The EditorTag condition is combined with the name condition on the same builder, so
            // rows tagged 1 are never returned.
            command.WhereBuilder.And(GroupEditor.EditorTag != 1);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accID));
            // With several matches, only the first row read is returned.
            if (dataReader == null || dataReader.Count == 0)
            {
                return null;
            }
            return dataReader.Read().First();
        }
        /// <summary>
        /// Returns only the GroupId of the row found by SelectIdByName, or null when that lookup
        /// finds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long? SelectIdValueByName(long accID, string groupName)
        {
            DataReaderItem? dataReaderItem = SelectIdByName(accID, groupName);
            if (!dataReaderItem.HasValue)
            {
                return null;
            }
            return (long?)dataReaderItem.Value[GroupEditor.GroupId];
        }
        /// <summary>
        /// Sets one column to one value across the selected groups of an account. ProcessRow
        /// receives each selected row and works through the shared context; _UpdateCommands and
        /// groupIds are then read from that context after the query finishes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, GetExSelectedModel list, Column aColumn, object? aValue, out List<long> aGroupids, Progress? aProgress = null, ConcurrentDictionary<long, List<long>> aEditDic = null)
        {
            GroupColumnUpdater context = new GroupColumnUpdater();
            context.aProgress = aProgress;
            context.aColumn = aColumn;
            context.aValue = aValue;
            context.AccountId = accId;
            context.aEditDic = aEditDic;
            // The out list is assigned before the try, so callers always get a list, which stays
            // empty on early return or exception.
            aGroupids = new List<long>();
            try
            {
                // A cancel requested before the call starts stops the method before any query or
                // validation is run.
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                // The validation result is computed once from the column and value and stored in
                // the context for every row the callback handles.
                context._Valid = GroupValid.ValidColumn(context.aColumn, context.aValue);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                context.groupIds = new List<long>();
                // Besides the edited column, the select always carries GroupId, LocalStatus and
                // EditorTag for each row.
                Command command = GroupEditor.Select(GroupEditor.GroupId, GroupEditor.LocalStatus, GroupEditor.EditorTag, context.aColumn);
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(context.AccountId, GroupEditor.GroupId, list);
                context._progresscount = 0;
                context._AccIds = new ConcurrentBag<long>();
                context._UpdateCommands = new List<Command>();
                // Rows are passed one by one to context.ProcessRow, which works against the shared
                // context before anything is written.
                command.ExecuteDataReader(context._Index, new Func<DataReaderItem, bool>(context.ProcessRow), 10000, true);
                // Commands are executed only after the whole result set has been read, and the
                // collected progress count is passed along.
                BCommandHelper.ExCommand(context._Index, context._UpdateCommands, context.aProgress, CommandLabel, context._progresscount);
                int num = 0;
                // Cancelling during execution returns before aGroupids is filled, so a cancelled
                // call reports no group ids even if some commands ran.
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                // Only when the group name was edited is UpdateTagRepeat run, and only after the
                // name updates have been executed, so it sees the new names.
                if (context.aColumn.Name.Equals(GroupEditor.GroupName.Name))
                {
                    BGroupEditor.UpdateTagRepeat(context._Index);
                }
                aGroupids.AddRange(context.groupIds);
                // Every path of this method returns 0, so callers learn which groups were touched
                // only from aGroupids.
                return num;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }
        /// <summary>
        /// Edits DeliveryMode for the selected groups. aColumn is not read, and no validation
        /// result is stored, unlike UpdataEditor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateDeliveryModeEditor(long accId, GetExSelectedModel list, Column aColumn, object? aValue, out List<long> aGroupIds, Progress? aProgress = null)
        {
            DeliveryModeEditorState context = new DeliveryModeEditorState();
            context.aProgress = aProgress;
            context.aValue = aValue;
            aGroupIds = new List<long>();
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                context._Index = DBKeyHelper.GetDBIndex(accId);
                context._UpdateCommands = new List<Command>();
                // This select has no GroupList join, so groups missing from GroupList are still
                // processed.
                Command command = BuildDeliveryModeCommand(GroupEditor.DeliveryMode, GetSelectKeyHelper.GetExWhere(accId, GroupEditor.GroupId, list));
                context.progressCount = 0;
                context.groupIds = new List<long>();
                command.ExecuteDataReader(context._Index, new Func<DataReaderItem, bool>(context.ProcessRow), 10000, true);
                BCommandHelper.ExCommand(context._Index, context._UpdateCommands, context.aProgress, CommandLabel, context.progressCount);
                // Same cancel rule as UpdataEditor: a cancel here leaves aGroupIds empty.
                int num = 0;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                aGroupIds.AddRange(context.groupIds);
                return num;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144618), ex);
                return 0;
            }
        }
        /// <summary>
        /// Edits the schedule of the selected groups by reading Schedule, StartDate and EndDate
        /// through the GroupList join and handing each row to context.UpdateItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateScheduleEditor(long accId, GetExSelectedModel list, Column aColumn, object? aValue, out List<long> aGroupIds, Progress? aProgress = null)
        {
            ScheduleEditorState context = new ScheduleEditorState();
            context.aProgress = aProgress;
            context.aValue = aValue;
            aGroupIds = new List<long>();
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation is fixed to StartDate with an empty value, not to aColumn or aValue.
                context._Valid = GroupValid.ValidColumn(GroupEditor.StartDate, "");
                context._Index = DBKeyHelper.GetDBIndex(accId);
                context._UpdateCommands = new List<Command>();
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.Add(GroupEditor.Schedule);
                columns.Add(GroupEditor.StartDate);
                columns.Add(GroupEditor.EndDate);
                Command command = BuildJoinedQuery(GetSelectKeyHelper.GetExWhere(accId, GroupEditor.GroupId, list), columns);
                int num = 0;
                context._progresscount = 0;
                context.groupIds = new List<long>();
                command.ExecuteDataReader(context._Index, new Func<DataReaderItem, bool>(context.UpdateItem), 10000, true);
                BCommandHelper.ExCommand(context._Index, context._UpdateCommands, context.aProgress, CommandLabel, context._progresscount);
                // Unlike UpdataEditor, group ids are copied before the cancel check, so they are
                // reported even when the call ends cancelled and returns 0.
                aGroupIds.AddRange(context.groupIds);
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                return num;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }
        /// <summary>
        /// Edits Regions for the selected groups by the same sequence as UpdateScheduleEditor, with
        /// context.UpdateRegion as the row callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateRegionsEditor(long accId, GetExSelectedModel list, Column aColumn, object? aValue, out List<long> aGroupIds, Progress? aProgress = null)
        {
            RegionUpdater context = new RegionUpdater();
            context.aProgress = aProgress;
            context.aValue = aValue;
            aGroupIds = new List<long>();
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation is fixed to Regions with an empty value, so aColumn and aValue play
                // no part in it.
                context._Valid = GroupValid.ValidColumn(GroupEditor.Regions, "");
                context._Index = DBKeyHelper.GetDBIndex(accId);
                context.updataCommands = new List<Command>();
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.Add(GroupEditor.Regions);
                Command command = BuildJoinedQuery(GetSelectKeyHelper.GetExWhere(accId, GroupEditor.GroupId, list), columns);
                context.progressCount = 0;
                context.groupIds = new List<long>();
                command.ExecuteDataReader(context._Index, new Func<DataReaderItem, bool>(context.UpdateRegion), 10000, true);
                BCommandHelper.ExCommand(context._Index, context.updataCommands, context.aProgress, CommandLabel, context.progressCount);
                aGroupIds.AddRange(context.groupIds);
                int num = 0;
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                return num;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }
        /// <summary>
        /// Applies a negative-word edit to the selected groups. The edit must arrive as an
        /// MNegativeWords in aValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int EditNegativeWords(long accId, GetExSelectedModel list, Column aColumn, object? aValue, out List<long> aGroupIds, Progress? aProgress = null)
        {
            NegativeWordUpdater context = new NegativeWordUpdater();
            context.aProgress = aProgress;
            int num = 0;
            aGroupIds = new List<long>();
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                // Any other value type, or null, returns 0 before the database index is resolved
                // or any query is run.
                context.words = aValue as MNegativeWords;
                if (context.words == null)
                {
                    return num;
                }
                context._Index = DBKeyHelper.GetDBIndex(accId);
                // NegativeWords, NegativeQuerys and DeliveryMode are read for each row so that
                // context.ProcessItem can work from the stored values.
                Command command = BuildJoinedQuery(GetSelectKeyHelper.GetExWhere(accId, GroupEditor.GroupId, list), new List<SqlColumn>
            {
                GroupEditor.NegativeWords,
                GroupEditor.NegativeQuerys,
                GroupEditor.DeliveryMode
            });
                context._progresscount = 0;
                context._UpdateCommand = new List<Command>();
                context.groupIds = new List<long>();
                command.ExecuteDataReader(context._Index, new Func<DataReaderItem, bool>(context.ProcessItem), 10000, true);
                BCommandHelper.ExCommand(context._Index, context._UpdateCommand, context.aProgress, CommandLabel, context._progresscount);
                aGroupIds.AddRange(context.groupIds);
                if (context.aProgress != null && context.aProgress.IsCancel)
                {
                    return 0;
                }
                return num;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144658), ex);
                // An exception still returns 0, since num is never changed in this method.
                return num;
            }
        }
        /// <summary>
        /// Computes the new stored JSON for the two word lists of one group. Element 0 holds the
        /// negative words and element 1 the exact negative words, and total and exactnum give their
        /// counts. It returns null with both counts 0 on an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string[] BuildNegativeWordsJson(MNegativeWords words, string OldNW, string? OldEN, out int total, out int exactnum)
        {
            try
            {
                List<string> list = new List<string>();
                List<string> list2 = null;
                List<string> list3 = new List<string>(words.NegativeWords.NegativeWords);
                total = 0;
                exactnum = 0;
                List<string> list4 = new List<string>();
                // A null or empty stored value starts from an empty list. The deserializer is also
                // given an empty list to fall back on.
                if (!string.IsNullOrEmpty(OldNW))
                {
                    list4 = MyJson.Deserialize<List<string>>(OldNW, new List<string>());
                }
                // In single-group or replace mode the incoming list replaces the old one only when
                // the two differ in count or in contents.
                if (!words.IsMulti || words.IsNegativeWordReplace)
                {
                    // When they match, list2 stays null and the old list is serialized instead,
                    // which holds the same words.
                    if (list4.Count != list3.Count || !list4.All(list3.Contains))
                    {
                        list2 = list3;
                    }
                }
                else
                {
                    // In multi-group add mode the old list is merged with the incoming words,
                    // keeping count (old size) and num (size after the union) for the change test
                    // below.
                    int count = list4.Count;
                    int num = 0;
                    list4 = list4.Union(list3).ToList();
                    num = list4.Count;
                    // Words common to all selected groups that are missing from the incoming list
                    // are taken out of this group as well.
                    List<string> list5 = words.NegativeIntersection.Except(list3).ToList();
                    if (list5 != null && list5.Any())
                    {
                        foreach (string item in list5)
                        {
                            _ = list4.Remove(item);
                        }
                    }
                    // DeleteType 0 applies DeleteWords to the negative-word list; DeleteType 1
                    // below applies the same words to the exact list.
                    if (words.DeleteType.Contains(0) && words.DeleteWords.Any())
                    {
                        foreach (string deleteWord in words.DeleteWords)
                        {
                            if (list4.Contains(deleteWord))
                            {
                                _ = list4.Remove(deleteWord);
                            }
                        }
                    }
                    // Example: old [a,b], incoming [b,c], intersection [a,b]. The union gives
                    // [a,b,c], so num is 3; a is then removed, leaving [b,c]. The count 2 equals
                    // the old size but not 3, so the merged list is used and total is 2.
                    if (list4.Count != count || list4.Count != num)
                    {
                        list2 = list4;
                    }
                }
                // Either way a JSON string is added, so the result always has exactly two elements
                // when no exception occurs.
                if (list2 == null)
                {
                    total = list4.Count;
                    list.Add(MyJson.SerializeObject(list4, ""));
                }
                else
                {
                    total = list2.Count;
                    list.Add(MyJson.SerializeObject(list2, ""));
                }
                list2 = null;
                // The exact-match list repeats the same steps using ExactNegativeWords,
                // IsExactNegativeWordReplace, ExNegativeIntersection and OldEN.
                list3 = new List<string>(words.ExactNegativeWords.NegativeWords);
                list4 = new List<string>();
                if (!string.IsNullOrEmpty(OldEN))
                {
                    list4 = MyJson.Deserialize<List<string>>(OldEN, new List<string>());
                }
                if (!words.IsMulti || words.IsExactNegativeWordReplace)
                {
                    if (list4.Count != list3.Count || !list4.All(list3.Contains))
                    {
                        list2 = list3;
                    }
                }
                else
                {
                    int count2 = list4.Count;
                    int num2 = 0;
                    list4 = list4.Union(list3).ToList();
                    num2 = list4.Count;
                    List<string> list6 = words.ExNegativeIntersection.Except(list3).ToList();
                    if (list6 != null && list6.Any())
                    {
                        foreach (string item2 in list6)
                        {
                            _ = list4.Remove(item2);
                        }
                    }
                    if (words.DeleteType.Contains(1) && words.DeleteWords.Any())
                    {
                        foreach (string deleteWord2 in words.DeleteWords)
                        {
                            if (list4.Contains(deleteWord2))
                            {
                                _ = list4.Remove(deleteWord2);
                            }
                        }
                    }
                    if (list4.Count != count2 || list4.Count != num2)
                    {
                        list2 = list4;
                    }
                }
                if (list2 == null)
                {
                    list.Add(MyJson.SerializeObject(list4, ""));
                    exactnum = list4.Count;
                }
                else
                {
                    list.Add(MyJson.SerializeObject(list2, ""));
                    exactnum = list2.Count;
                }
                // Order matters to callers: index 0 is the negative-word JSON and index 1 the
                // exact negative-word JSON.
                return list.ToArray();
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(144696), ex);
                exactnum = 0;
                total = 0;
                return null;
            }
        }
        /// <summary>
        /// Returns true whenever the row's EditorTag is nonzero; the index argument is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEditorTagSet(DBIndex index, DataReaderItem item)
        {
            if ((int)item[GroupEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same test as IsEditorTagSet: true for any nonzero EditorTag, with the index argument not
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsEditorTagActive(DBIndex index, DataReaderItem item)
        {
            if ((int)item[GroupEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Merges validation errors into a row's status list and returns it as JSON, or an empty
        /// string when nothing remains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SerializeValidResults(List<ValidResult> results, List<LocalStatusModel> statuses)
        {
            if (results != null)
            {
                // A null status list starts fresh. An existing list first loses the entries each
                // ErrorFilter.MatchesError selects for every result, so each result is added once
                // without duplicates.
                if (statuses == null)
                {
                    statuses = new List<LocalStatusModel>();
                }
                else
                {
                    // The passed list is changed in place, so the caller's list reflects the merge
                    // too.
                    foreach (ValidResult error in results)
                    {
                        ErrorFilter filter = new ErrorFilter();
                        filter.error = error;
                        statuses.RemoveAll(filter.MatchesError);
                    }
                }
                foreach (ValidResult result in results)
                {
                    statuses.Add(new LocalStatusModel { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
                }
            }
            // A null results list leaves the status list untouched and only reserializes it.
            if (statuses == null || statuses.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(statuses, "");
        }
        /// <summary>
        /// Sets or clears the error recorded for one column. A non-null result replaces that
        /// column's entry with the new error code, while a null result removes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string UpdateLocalStatus(ValidResult result, List<LocalStatusModel> statuses, string validColumn)
        {
            ColumnMatcher matcher = new ColumnMatcher();
            matcher.ValidColumn = validColumn;
            if (result != null)
            {
                if (statuses == null)
                {
                    statuses = new List<LocalStatusModel>();
                }
                else
                {
                    // Existing entries selected by ColumnMatcher.MatchesColumn are dropped first,
                    // so the column ends with one entry carrying the new code.
                    statuses.RemoveAll(matcher.MatchesColumn);
                }
                statuses.Add(new LocalStatusModel { ColumnName = matcher.ValidColumn, ErrorCode = result.ErrorCode });
            }
            else if (statuses != null)
            {
                // With no result the entries selected by MatchesColumnName are removed. If the
                // list ends empty, an empty string is returned instead of "[]".
                statuses.RemoveAll(matcher.MatchesColumnName);
            }
            if (statuses == null || statuses.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(statuses, "");
        }
        /// <summary>
        /// Builds the update parameters for one row: the edited column's value, a repeat tag when
        /// the name changes, the editor tag and the LocalStatus text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Parameters BuildUpdateParameters(Column aColumn, object aValue, int aEditerTag, string? aldResult = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            BTag.GetParameter(aColumn, aValue, ref parameterArray, true);
            if (aColumn.Name.Equals(GroupEditor.GroupName.Name))
            {
                // For a name edit the repeat value is computed from aValue.ToString(), so a null
                // aValue here throws NullReferenceException.
                long? value = BTag.ComputeRepeatTag(aValue.ToString());
                parameterArray.Add(GroupEditor.Repeat, value, false);
            }
            // EditorTag is set to 2 only when the row's current tag is 0; a row that already has a
            // nonzero tag keeps it.
            if (aEditerTag == 0)
            {
                parameterArray.Add(GroupEditor.EditorTag, (int?)2, false);
            }
            // LocalStatus is always added, even when aldResult is null or empty.
            parameterArray.Add(GroupEditor.LocalStatus, aldResult, false);
            return parameterArray;
        }
    }
}
