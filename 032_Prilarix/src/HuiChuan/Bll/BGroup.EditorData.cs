/*
 * Batch-edits group names and reads group data, each call first mapping an account id to its
 * database index with DBKeyHelper.GetDBIndex. The edit paths select the chosen GroupEditor rows
 * and compute new values and validation status for each row inside the reader callback, using an
 * Apply helper or the replace model. They collect Update or Insert commands in a list and hand
 * that list to BCommandHelper.ExCommand only after the read, then refresh the repeat flags.
 * SeniorReplaceName (for rows with EditorTag 0) and BuildCopyCommands insert a copy under a new id
 * instead of updating in place. The remaining methods are read-only queries over GroupEditor,
 * GroupList, Group and GroupReport, and GetGroupName keeps names in Cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Text.RegularExpressions;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using App = Prilarix.Control.StringHelper;
    using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

    public partial class BGroup
    {
        /// <summary>
        /// Applies the replace pattern to one row's group name and appends the changed values to
        /// parameters; it returns true only when the name actually changed. Of the edit columns,
        /// only an entry whose lowercased name equals the group-name column's name is acted on; the
        /// rest are ignored. On success it adds the new name, its repeat tag from
        /// BTag.ComputeRepeatTag and, after the loop, the reserialized local status. Any exception
        /// is logged and yields false, so the caller skips the row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplace(string localStatus, DataReaderItem item, WordReplaceEditModel editModel, Regex regex, ref ParameterArray parameters)
        {
            try
            {
                // The stored local status JSON is parsed first so the group-name validation result
                // can be merged into it and written back.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool result = false;
                for (int i = 0; i < editModel.Columns.Count; i++)
                {
                    if (editModel.Columns[i].Name.ToLower() == HuiChuan.GroupEditor.GroupName.Name)
                    {
                        WordEditResult _ = WordEditHelper.WordEditReplace((string)item[HuiChuan.GroupEditor.GroupName], editModel.ReplaceString, regex);
                        // Result false means the replace left the name unchanged, so nothing is
                        // added for this row.
                        if (_.Result)
                        {
                            parameters.Add(HuiChuan.GroupEditor.GroupName, _.NewValue);
                            parameters.Add(HuiChuan.GroupEditor.Repeat, BTag.ComputeRepeatTag(_.NewValue));
                            // Validation of the new name replaces the group-name entry in the
                            // local status list, so the stored status matches the value being
                            // written.
                            localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(HuiChuan.GroupEditor.GroupName, _.NewValue), localStatusModels, HuiChuan.GroupEditor.GroupName.Name);
                            result = true;
                        }
                    }
                }
                // With no change, LocalStatus is not added either, and parameters stays as the
                // caller passed it.
                if (!result)
                {
                    return result;
                }
                localStatus = MyJson.SerializeObject(localStatusModels);
                parameters.Add(HuiChuan.GroupEditor.LocalStatus, localStatus);
                return result;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup._WordEditReplaceAction", exception);
                return false;
            }
        }

        /// <summary>批量在每个部分前后增加字符</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            // Inserts the model's string into the group name of each selected row of account acc
            // and writes the changes in one batch after the read. Rows are read with the merged
            // column list, ApplyWordInsert decides for each row, and only changed rows get an
            // Update command keyed by their GroupId. Any exception is logged, including the one
            // raised when aEditMode is not a WordInsertEditModel and the as-cast gives null; if it
            // is thrown before ExCommand, nothing is written.
            Progress aProgress2 = aProgress;

            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                // A cancel before the query returns without reading or writing anything.
                if (aProgress2 != null && aProgress2.IsCancel) { return; }
                // The callback reads LocalStatus, GroupId and GroupName from each row, so the
                // merged list of ReportColumnCache and the edit columns has to supply them.
                List<SqlColumn> sqlColumn = MergeColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var _Commands = new List<Command>();
                var selectCommand = HuiChuan.GroupEditor.Select(sqlColumn.ToArray());
                // GetExWhere limits the read to the groups chosen in Ids for this account.
                selectCommand.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.GroupEditor.GroupId, Ids);
                int progressCount = 0;


                selectCommand.ExecuteDataReader(_Index, _ =>
                {

                    ParameterArray parameters = new ParameterArray();
                    // parameters is filled only when the row changed; unchanged rows return before
                    // any command or progress step.
                    bool isUpdate = ApplyWordInsert(_.Value(HuiChuan.GroupEditor.LocalStatus), _, wordInsertEditModel, ref parameters);
                    if (isUpdate == false)
                        return false;
                    _Commands.Add(HuiChuan.GroupEditor.Update(parameters.ToArray()).Where(HuiChuan.GroupEditor.GroupId == _.Value(HuiChuan.GroupEditor.GroupId)));
                    if (aProgress2 != null)
                    {
                        if (aProgress2.IsCancel) { return false; }
                        // progressCount counts only rows that received an Update command, and its
                        // final value is passed to ExCommand.
                        System.Threading.Interlocked.Increment(ref progressCount);
                        aProgress2.SetValue(progressCount);
                    }

                    return false;
                }, 10000);



                // All collected updates are handed over here, after the reader has finished; the
                // call is made even when no row changed.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress2, CommandLabel, progressCount);
                // Repeat flags are recomputed only when the group-name column was among the edited
                // columns.
                if (wordInsertEditModel.Columns.Find(_ => _.Name == HuiChuan.GroupEditor.GroupName.Name) != null)
                {
                    BGroupEditor.UpdateTagRepeat(_Index);
                }

            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.WordEditInsert", exception);
            }
        }

        /// <summary>插入字符</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(string localStatus, DataReaderItem item, WordInsertEditModel editModel, ref ParameterArray parameters)
        {
            // Follows the same flow as ApplyWordReplace, but inserts editModel.InsertString,
            // passing editModel.Post through to WordEditHelper.WordEditInsert. When IsSkipNull is
            // set and the row's cell for the column is null or empty, the column is skipped, so an
            // empty name stays empty and, with no other change, the method returns false.
            // Validation here uses the edit column's own Column and Name rather than the
            // group-name constants.
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool result = false;
                for (int i = 0; i < editModel.Columns.Count; i++)
                {
                    string name = editModel.Columns[i].Name;

                    if (name.ToLower() == HuiChuan.GroupEditor.GroupName.Name)
                    {

                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[editModel.Columns[i]]))
                        {
                            //跳过空行，不插入字符
                            continue;
                        }
                        else
                        {
                            var wordInsertResult = WordEditHelper.WordEditInsert((string)item[HuiChuan.GroupEditor.GroupName], editModel.InsertString, editModel.Post);
                            if (wordInsertResult.Result)
                            {
                                parameters.Add(HuiChuan.GroupEditor.GroupName, wordInsertResult.NewValue);
                                parameters.Add(HuiChuan.GroupEditor.Repeat, BTag.ComputeRepeatTag(wordInsertResult.NewValue));
                                localStatusModels = ValidCommon.GetLocalStatusModel(GroupValid.ValidColumn(editModel.Columns[i].Column, wordInsertResult.NewValue), localStatusModels, name);
                                result = true;
                            }
                        }

                    }
                }
                // No change means no LocalStatus parameter and a false result, so the caller
                // queues no command for the row.
                if (result == false)
                {
                    return result;
                }
                localStatus = MyJson.SerializeObject(localStatusModels);
                parameters.Add(HuiChuan.GroupEditor.LocalStatus, localStatus);
                return result;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup._WordEditReplaceAction", exception);
                return false;
            }
        }

        /// <summary>敬请关注-批量替换名称</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<KeyValueItem> SeniorReplaceName(Progress aProgress, long aAccId, GetExSelectedModel aIds, WordReplaceSeniorModel aEditModel)
        {
            // Renames each selected group with aEditModel.GetNewName and returns name pairs for
            // display, or null when an exception was logged. How a row is written depends on its
            // EditorTag. Tag 2 or 3 gets an in-place Update and reports the new name, then the old
            // one. Tag 0 gets a copy inserted under a new id with EditorTag 1, plus a tag record
            // and a GroupList row, and reports only the old name. Any other tag gets no command
            // and adds nothing to the result.
            Progress aProgress2 = aProgress;
            try
            {
                var _Index = DBKeyHelper.GetDBIndex(aAccId);
                var _Result = new List<KeyValueItem>();
                var shColumns = new List<SqlColumn>(){
                    HuiChuan.GroupEditor.GroupId,HuiChuan.GroupEditor.GroupName,HuiChuan.GroupEditor.EditorTag,HuiChuan.GroupEditor.LocalStatus,
                };

                Command command = HuiChuan.GroupEditor.Select(shColumns.ToArray());
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(aAccId, HuiChuan.GroupEditor.GroupId, aIds);
                int progressCount = 0;
                List<Command> _Commands = new List<Command>();

                //处理数据
                command.ExecuteDataReader(_Index, _ =>
                {
                    // Unlike WordEditInsert, progress here counts every row read, whether or not
                    // it changes.
                    if (aProgress2 != null)
                    {
                        if (aProgress2.IsCancel) { return false; }
                        System.Threading.Interlocked.Increment(ref progressCount);
                        aProgress2.SetValue(progressCount);
                    }
                    var oldName = _.Value(HuiChuan.GroupEditor.GroupName);
                    var newName = aEditModel.GetNewName(oldName);
                    var oldValue = new KeyValueItem()
                    {
                        Key = "name",
                        Value = oldName
                    };
                    var newValue = new KeyValueItem()
                    {
                        Key = "name",
                        Value = newName
                    };
                    var validResult = GroupValid.ValidColumn(HuiChuan.GroupEditor.GroupName, newName);
                    // A failed check (State false) sets the reported new value back to the old
                    // name; a null result leaves it as it is.
                    if (validResult != null && validResult.State == false) { newValue.Value = oldName; }

                    var localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_.Value(HuiChuan.GroupEditor.LocalStatus));
                    // The validation result, pass or fail, is merged into the local status that is
                    // written with the row.
                    localStatusModels = ValidCommon.GetLocalStatusModel(validResult, localStatusModels, HuiChuan.GroupEditor.GroupName.Name);

                    ParameterArray parameters = new ParameterArray();
                    parameters.Add(HuiChuan.GroupEditor.GroupName, newName);
                    parameters.Add(HuiChuan.GroupEditor.LocalStatus, MyJson.SerializeObject(localStatusModels));
                    if (_.Value(HuiChuan.GroupEditor.EditorTag) == 2 || _.Value(HuiChuan.GroupEditor.EditorTag) == 3)
                    {
                        var wcf = HuiChuan.GroupEditor.Update(parameters.ToArray()).Where(HuiChuan.GroupEditor.GroupId == _.Value(HuiChuan.GroupEditor.GroupId));
                        _Commands.Add(wcf);
                        _Result.Add(newValue);
                        _Result.Add(oldValue);
                    }
                    if (_.Value(HuiChuan.GroupEditor.EditorTag) == 0)
                    {
                        parameters.Add(HuiChuan.GroupEditor.EditorTag, 1);
                        long addID = AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Group);
                        // The source row's remaining values come from BGroupEditor.Copy for the
                        // new id addID and are appended after the three parameters set above.
                        parameters.AddRange(BGroupEditor.Copy(_Index, _.Value(HuiChuan.GroupEditor.GroupId), addID));
                        _Commands.Add(HuiChuan.GroupEditor.Insert(parameters.ToArray()));
                        // The insert, its tag record and its GroupList entry are queued in that
                        // order for the same new id.
                        _Commands.Add(BGroupEditor.InsertTagCommand(addID, ETagType.Add, newName, $"批量替换分组名称【{oldName}】→【{newName}】"));
                        _Commands.Add(BGroupList.InsertCommand(aAccId, addID, newName));
                        _Result.Add(oldValue);
                    }
                    return false;
                }, 10000);


                // _Commands is run here; the repeat flags are then recomputed, and only when at
                // least one row produced a result.
                BCommandHelper.ExCommand(_Index, _Commands, aProgress2, CommandLabel, progressCount);
                if (_Result.Count > 0) { BGroupEditor.SetRepeat(_Index); }
                return _Result;
            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.SeniorReplaceName", exception);
            }
            // Reached only after a logged exception; callers must treat null separately from an
            // empty list.
            return null;
        }

        /// <summary>编辑素材所需字段</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeColumns(List<SqlColumn> columns)
        {
            // Builds the select list with every column of ReportColumnCache first, then each
            // requested column whose Name is not yet present. For example, cache columns A and B
            // with requested columns B and C give A, B, C. Distinct then removes entries that
            // compare equal, such as duplicates already inside the cache.
            List<SqlColumn> sqlColumn = new List<SqlColumn>();
            sqlColumn.AddRange(ReportColumnCache);
            foreach (var item in columns)
            {
                if (sqlColumn.Find(_ => _.Name == item.Name) == null)
                {
                    sqlColumn.Add(item);
                }
            }
            return sqlColumn.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the GroupName parameter in paras as a string, or value when
        /// paras has none. For a GroupName parameter holding "B" and value "A", it returns "B".
        /// Only Values[0] is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetParameterOrDefault(string value, ParameterArray paras)
        {
            string newValue = value;
            var column = paras.ToArray().Find(_ => _.Name == HuiChuan.GroupEditor.GroupName.Name);
            if (column != null)
            {
                newValue = column.Values[0].ToString();
            }
            return newValue;
        }

        /// <summary>
        /// Works like GetParameterOrDefault but for the FullName parameter, and turns the
        /// placeholders "--" and "--全网" into an empty string. Without a FullName parameter, value
        /// is used as it is and must not be null, because Equals is called on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetParameterOrEmpty(string value, ParameterArray paras)
        {
            string newValue = value;
            var column = paras.ToArray().Find(_ => _.Name == HuiChuan.GroupEditor.FullName.Name);
            if (column != null)
            {
                newValue = column.Values[0].ToString();
            }
            if (newValue.Equals("--") || newValue.Equals("--全网"))
            {
                newValue = string.Empty;
            }
            return newValue;
        }

        /// <summary>
        /// Creates the commands that store an edited row as a new group: a new id from
        /// AddMaterialID for index.ID, then an Insert, a tag record and a GroupList entry, in that
        /// order. EditorTag 1 is added to parameters before the merge. When a column occurs both in
        /// parameters and in the BGroupEditor.Copy result, the value from parameters is kept and
        /// the copied one is dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<Command> BuildCopyCommands(DBIndex index, ParameterArray parameters, long id, string name, string remark)
        {
            var commands = new List<Command>();
            var newID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Group);
            parameters.Add(HuiChuan.GroupEditor.EditorTag, 1);
            var array = BGroupEditor.Copy(index, id, newID);
            var list = parameters.ToArray().ToList();
            foreach (var para in array)
            {
                if (list.Find(_ => _.Name == para.Name) == null)
                {
                    list.Add(para);
                }
            }
            commands.Add(HuiChuan.GroupEditor.Insert(list.ToArray()));
            commands.Add(BGroupEditor.InsertTagCommand(newID, ETagType.Add, remark, App.Language("BGroup.Bgroup0411")));
            commands.Add(BGroupList.InsertCommand(index.ID, newID, name));
            return commands;
        }

        /// <summary>
        /// Writes the chosen columns of the given groups to _Builder as text, one line per row, for
        /// every account key in aDic. Each account's groups are read from that account's database,
        /// with GroupEditor joined to GroupList and Account, so a group id with no matching
        /// GroupList or Account row produces no line. Each value is followed by spltChar, so every
        /// line ends with a separator: two columns with '\t' give value, tab, value, tab, then a
        /// newline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref System.Text.StringBuilder _Builder)
        {
            try
            {
                List<long> keys = aDic.Keys.ToList();
                // progressCount runs across all accounts rather than restarting for each one.
                int progressCount = 0;
                for (int i = 0; i < keys.Count; i++)
                {
                    var accId = keys[i];
                    var index = DBKeyHelper.GetDBIndex(accId);
                    List<long> ids = aDic[accId];
                    var command = HuiChuan.GroupEditor.Select(sqlColumns.ToArray());
                    command.InnerJoin(HuiChuan.GroupList, new ColumnPair(HuiChuan.GroupEditor.GroupId, HuiChuan.GroupList.GroupId));
                    command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId));
                    command.WhereBuilder = HuiChuan.GroupEditor.GroupId == ids.ToArray();
                    foreach (var item in command.ExecuteDataReader(index).Read())
                    {
                        if (aProgress != null)
                        {
                            // A cancel returns at once and leaves the lines written so far in
                            // _Builder; a logged exception leaves them in the same way.
                            if (aProgress.IsCancel) { return; }
                            System.Threading.Interlocked.Increment(ref progressCount);
                            aProgress.SetValue(progressCount);
                        }
                        foreach (var column in sqlColumns)
                        {
                            _Builder.Append(GetColumnDisplayValue(column, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }

                }

            }
            catch (Exception exception)
            {
                AppLogger.Logger.Error("BGroup.PasteFromGrid", exception);

            }
        }

        /// <summary>获取推广目标类型</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetObjType(long accountId, long groupId)
        {
            // Reads the ObjectiveType column of the single group from the Group table in the
            // account's database and converts the scalar with MyConvert.ToInt.
            var command = HuiChuan.Group.Select(HuiChuan.Group.ObjectiveType);
            command.WhereBuilder = HuiChuan.Group.GroupId == groupId;
            var obj = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            return MyConvert.ToInt(obj);
        }

        /// <summary>获取单个推广组</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetGroup(long accId, long groupId)
        {
            // A zero account or group id returns null without querying.
            if (accId == 0 || groupId == 0)
                return null;
            var index = DBKeyHelper.GetDBIndex(accId);
            var command = HuiChuan.GroupEditor.Select();
            command.WhereBuilder = HuiChuan.GroupEditor.GroupId == groupId;
            var dataReader = command.ExecuteDataReader(index);
            // A null or empty reader gives null, so First below is reached only when the reader
            // reports rows.
            if (dataReader == null || dataReader.Count == 0)
                return null;
            var groups = dataReader.Read();
            return groups.First();
        }

        /// <summary>
        /// Reads the given columns from every GroupEditor row of the account's database, with no
        /// filter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {

            return HuiChuan.GroupEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Runs the same unfiltered GroupEditor query as Select(accId, columns).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {

            return HuiChuan.GroupEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Reads GroupList rows joined to Group by GroupId, keeps groups of the given objective
        /// type whose DeliveryMode is 2, and orders them by GroupId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, EObjectiveType objType, params SqlColumn[] groupColumns)
        {
            var command = HuiChuan.GroupList.Select(groupColumns);

            command.InnerJoin(HuiChuan.GroupList, HuiChuan.Group, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.Group.GroupId));

            command.WhereBuilder = HuiChuan.Group.ObjectiveType == (int)objType;
            command.WhereBuilder.And(HuiChuan.Group.DeliveryMode == 2);
            command.Sort = new Sort(HuiChuan.Group.GroupId);

            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// The inner joins from Group through PlanList to Plan keep only groups linked to at least
        /// one plan, and a group with several plans comes back once per plan. The filter and the
        /// order match SelectList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectNotNullGroup(long accId, EObjectiveType objType, params SqlColumn[] groupColumns)
        {
            var command = HuiChuan.Group.Select(groupColumns);

            command.InnerJoin(HuiChuan.Group, HuiChuan.PlanList, new ColumnPair(HuiChuan.Group.GroupId, HuiChuan.PlanList.GroupId));
            command.InnerJoin(HuiChuan.PlanList, HuiChuan.Plan, new ColumnPair(HuiChuan.PlanList.PlanId, HuiChuan.Plan.PlanId));

            command.WhereBuilder = HuiChuan.Group.ObjectiveType == (int)objType;
            command.WhereBuilder.And(HuiChuan.Group.DeliveryMode == 2);
            command.Sort = new Sort(HuiChuan.Group.GroupId);
            var sql = command.GetSqlText(DBKeyHelper.GetDBIndex(accId));
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>select推广组</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, List<long> groupIds, params SqlColumn[] columns)
        {
            var command = HuiChuan.GroupEditor.Select(columns);
            command.WhereBuilder = HuiChuan.GroupList.GroupId == groupIds.ToArray();
            // Null is returned both for a null reader and for a reader with no rows, so callers
            // test for null rather than Count.
            var dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader != null && dataReader.Count > 0)
            {
                return dataReader;
            }
            return null;
        }

        /// <summary>查询一条完整推广组</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            // Reads the ExportColumn columns for one group from GroupEditor and returns the rows
            // as the reader's Read sequence.
            var index = DBKeyHelper.GetDBIndex(accId);
            var cmd = HuiChuan.GroupEditor.Select(ExportColumn.Values.ToArray());
            cmd.WhereBuilder = HuiChuan.GroupEditor.GroupId == groupid;
            return cmd.ExecuteDataReader(index).Read();
        }

        /// <summary>
        /// Returns the first row found for the group, or null when the reader is null or has no
        /// rows; the loop exits on its first item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var cmd = HuiChuan.GroupEditor.Select(aColumn);
            cmd.WhereBuilder = HuiChuan.GroupEditor.GroupId == groupid;
            var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader != null)
            {
                var temp = dataReader.Read();
                foreach (var item in temp)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>查询推广组名称</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetGroupName(long accId, long groupId, bool isCache = true)
        {
            // Account id 0 returns an empty string without a lookup.
            if (accId == 0)
            {
                return string.Empty;
            }
            // The cache key joins the decimal account id, CommandLabel and the decimal group id,
            // so names are cached per account and group.
            string key = accId + CommandLabel + groupId;

            // Passing isCache as false only skips the cache read; a name fetched from the database
            // is still stored, which refreshes the cached entry.
            if (isCache)
            {
                var objc = Cache.Get(key);
                if (objc != null)
                {
                    return objc.ToString();
                }
            }

            var index = DBKeyHelper.GetDBIndex(accId);
            var command = HuiChuan.GroupList.Select(HuiChuan.GroupList.GroupName);
            command.WhereBuilder = HuiChuan.GroupList.GroupId == groupId;

            var obj = command.ExecuteScalar(index);
            // A missing name is not cached, so the next call queries the database again.
            if (obj != null)
            {
                // A sliding expiration of AppConfig.CacheTimeout seconds keeps the entry alive for
                // as long as it is read again within that span.
                Cache.Set(key, obj, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(AppConfig.CacheTimeout) });
                return obj.ToString();
            }
            return string.Empty;
        }

        /// <summary>查询推广组报表</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetGroupReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Returns null for a null or empty key list, before any query is made.
            if (searchKey.keys == null || searchKey.keys.Count <= 0) { return null; }
            // Both dates are turned into day numbers by DateTimeHelper.GetDay, and the filter
            // keeps report days from begin to end, both inclusive.
            int _begin = DateTimeHelper.GetDay(beginDate);
            int _end = DateTimeHelper.GetDay(endDate);

            // The ids are copied into a Value list for the IN condition on GroupList.GroupId.
            List<Value> ids = new List<Value>();
            foreach (var item in searchKey.keys)
            {
                ids.Add(item);
            }

            var command = HuiChuan.GroupList.Select(columns);
            command.InnerJoin(HuiChuan.GroupReport, new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupReport.GroupId));
            command.WhereBuilder = HuiChuan.GroupList.GroupId == ids.ToArray()
                & HuiChuan.GroupReport.Day >= _begin
                & HuiChuan.GroupReport.Day <= _end;
            // Every key is looked up in the database of searchKey.accId.
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        /// <summary>
        /// Builds, without running it, a GroupEditor select of the given column plus GroupId,
        /// LocalStatus and EditorTag. With null or empty aIds no filter is set, so the command
        /// would read every group in the database.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command BuildSelectByColumn(Column aName, List<long> aIds)
        {
            var columns = new List<SqlColumn>();
            columns.Add(aName);
            columns.Add(HuiChuan.GroupEditor.GroupId);
            columns.Add(HuiChuan.GroupEditor.LocalStatus);
            columns.Add(HuiChuan.GroupEditor.EditorTag);
            Command command = HuiChuan.GroupEditor.Select(columns.ToArray());
            if (aIds != null && aIds.Count > 0)
                command.WhereBuilder = HuiChuan.GroupEditor.GroupId == aIds.ToArray();
            return command;
        }

    }
}
