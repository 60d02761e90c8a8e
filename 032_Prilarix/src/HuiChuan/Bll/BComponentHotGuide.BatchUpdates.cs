/*
 * Applies batch edits to component hot-guide rows in the DB.DBHuichuan database and keeps each
 * row's tag record in step. Most edit methods split the given ids into blocks with BlockProcess
 * and check the progress object for cancellation. They then read the block's current rows, work
 * out which columns change, write those changes and either insert an Update tag or update the
 * existing one with a serialised local-status string. A written row whose EditorTag is 0 is moved
 * to the 编辑 status. Shared success counters and the progress value are changed under a lock on
 * ColumnNameKeyF or with Interlocked.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data;
using static Prilarix.Data.V3.HuiChuan;
using System.Web;
using System.Threading;
using System.Text.RegularExpressions;
using HotGuideData;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentHotGuide
    {
        /// <summary>
        /// Every read and write in this part of the class goes through this one database index, so
        /// changing it moves all batch edits together.
        /// </summary>
        static DBIndex GetDBIndex() { return DB.DBHuichuan; }

        /// <summary>
        /// Builds a confirm-success validity set from the account's confirm-rule filter list;
        /// callers use it to decide whether an edited column counts as valid in the local status.
        /// </summary>
        public static ValidResult GetDefault(long accID)
        {
            return ValidResult.CreateConfirmSuccessResults(BComponentConfirmRuleFilter.GetList(accID));
        }

        /// <summary>
        /// Applies the same set of values from fun to every id. fun is called once to learn the
        /// columns and again for each row read, so it must yield a fresh Parameters each time. If
        /// it yields anything that is not a Parameters, the as cast gives null and the foreach
        /// throws.
        /// </summary>
        public static void Update(List<long> ids,Prilarix.Common.Progress aProgress, Func<ParameterArray> fun)
        {
            var _Index = GetDBIndex();
            var vSqlColumns = new List<SqlColumn>();
            // Collects each distinct column named in fun's parameters so the reader selects only
            // what the update touches; for example, two entries for the same column name add that
            // column once.
            foreach (var item in fun() as Parameters)
            {
                if (item != null && item.Count > 0)
                {
                    foreach (var par in item)
                    {
                        if (!vSqlColumns.Exists(a => a.Name.Equals(par.Column.Name)))
                        {
                            vSqlColumns.Add(par.Column);
                        }
                    }
                }
            }
            // EditorTag and ComponentID are always read, because each row's tag state decides
            // whether 编辑 is added and its id forms the WHERE clause.
            vSqlColumns.Add(ComponentHotGuideEditor.EditorTag);
            vSqlColumns.Add(ComponentHotGuideEditor.ComponentID);
            var _SuccessCount = 0;
            // Each block gets its own column list, command list and reader; only _SuccessCount and
            // the progress object are shared between blocks.
            ids.BlockProcess(list =>
            {
                // Returning here ends only this block's delegate, so a cancel is seen at the start
                // of a block and again before each row.
                if (aProgress != null && aProgress.IsCancel) { return; }

                // These parameters carry columns with no values; CreateReader uses them only as
                // the select list.
                var parameters = new ParameterArray();
                vSqlColumns.ForEach(item =>
                {
                    var parameter = new Parameter();
                    parameter.Column = item;
                    parameters.Add(parameter);
                });

                var commands = new List<Command>();
                // Rows are turned into commands one at a time but are not executed until the whole
                // block has been read.
                foreach (var item in ComponentHotGuideEditor.CreateReader(_Index, list, parameters))
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var values = new ParameterArray();
                    // A fresh copy of fun's values is used for each row, so adding EditorTag for
                    // one row does not leak into the next row's update.
                    values.AddRange(fun() as Parameters);

                    // An EditorTag of 0 marks a row that has not been edited yet; writing it moves
                    // it to 编辑. Rows already carrying another status keep it.
                    if ((int)item[ComponentHotGuideEditor.EditorTag] == 0)
                    {
                        values.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                    }
                    commands.Add(ComponentHotGuideEditor.Update(values, ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID]));
                }
                // All updates of a block run in one ExecuteNonQuery call; an empty block skips the
                // database call altogether.
                if (commands.Count > 0)
                {
                    int SuccessCount = Operation.ExecuteNonQuery(_Index, commands.ToArray());
                    // The lock keeps concurrent block delegates from losing additions to the
                    // shared success counter.
                    lock (ColumnNameKeyF)
                    {
                        _SuccessCount += SuccessCount;
                    }
                }
                lock (ColumnNameKeyF)
                {
                    if (aProgress != null)
                    {
                        // The current progress value is read back through MyConvert.ToInt with a
                        // default of 0, so a value that does not convert restarts the count from 0
                        // before the addition.
                        int Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        Value += ids.Count;
                        aProgress.SetValue(Value);
                    }
                }
            });
        }

        /// <summary>
        /// Sets one column to one value for every id, writing one row at a time and skipping rows
        /// that already hold the value. Each written row also gets its local-status JSON updated
        /// for that column.
        /// </summary>
        public static void Update(List<long> ids,Prilarix.Common.Progress aProgress, Column aColumn, object aValue)
        {
            var _Index = GetDBIndex();
            // The validity set is built once for a fixed account id and shared by every block and
            // row, so each row's valid flag for aColumn is judged against the same rules.
            var _Valid = BComponentHotGuide.GetDefault(80);
            var _SuccessCount = 0;
            ids.BlockProcess(list =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // Only aColumn is requested here, yet the loop also reads LocalStatus, EditorTag
                // and ComponentID from each item, so BuildSelectCommand must return those as well.
                var reader = BuildSelectCommand(list, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One update command is reused for the whole block; its Parameters and
                // WhereBuilder are replaced before each execute.
                var command = ComponentHotGuideEditor.Update();
                foreach (var item in reader.Read())
                {
                    // Progress here advances by one per row read, not per block, with the
                    // read-increment-write done inside the lock.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel) { return; }
                        lock (ColumnNameKeyF)
                        {
                            int _Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                            System.Threading.Interlocked.Increment(ref _Value);
                            aProgress.SetValue(_Value);
                        }
                    }
                    var oldValue = item[aColumn];
                    // A row counts as done without a write only when both the stored and the new
                    // value are non-null and CheckValue treats them as equal; a null on either
                    // side always leads to a write.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }

                    // The stored LocalStatus JSON is turned into a list so the entry for aColumn
                    // can be set or added before it is serialised again.
                    var vList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentHotGuideEditor.LocalStatus]);
                    var vTagStatus = UpdateLocalStatus(_Valid, vList, aColumn.Name);
                    command.Parameters = new Parameters[] { BuildParameters(aColumn, aValue, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus) };
                    command.WhereBuilder = ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID];
                    // Only an update that reports at least one affected row is counted as a
                    // success; the tag is still written either way.
                    if (command.ExecuteNonQuery(_Index) > 0)
                    {
                        System.Threading.Interlocked.Increment(ref _SuccessCount);
                    }

                    // A row with no editor tag gets a new Update tag; otherwise its existing tag
                    // is updated with the row's current EditorTag and the new status.
                    if (LacksEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[ComponentHotGuideEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentHotGuide, vTagStatus, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus, 0);
                    }
                }
            });
        }

        /// <summary>
        /// Sets the component level and bindings together for every id. Row updates and tag
        /// commands are collected per block and run in two batches.
        /// </summary>
        public static void Update(List<long> ids, Prilarix.Common.Progress aProgress, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            var _Index = GetDBIndex();
            var _SuccessCount = 0;
            ids.BlockProcess(list =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // Level and bindings are read so rows already holding both target values can be
                // skipped without a write.
                var reader = BuildSelectCommand(list, new Column[] { ComponentHotGuideEditor.ComponentBindings, ComponentHotGuideEditor.ComponentLevel }).ExecuteDataReader(_Index);
                var commands = new List<Command>();
                var tagCommands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    var ComponentLevel = item[ComponentHotGuideEditor.ComponentLevel];

                    // A row is skipped only when both values already match. For example, if the
                    // level matches but the bindings differ, both the level and the bindings are
                    // written.
                    if (BTag.CheckValue(ComponentHotGuideEditor.ComponentLevel, ComponentLevel, (int)aBindLevel))
                    {
                        var ComponentBindings = item[ComponentHotGuideEditor.ComponentBindings];
                        if (BTag.CheckValue(ComponentHotGuideEditor.ComponentBindings, ComponentBindings, aBindIDs))
                        {
                            continue;
                        }
                    }
                    var parameters = new ParameterArray();
                    // Both columns are always written as a pair, even when only one of them
                    // differs.
                    BTag.GetParameter(ComponentHotGuideEditor.ComponentLevel, (int)aBindLevel, ref parameters, true);
                    BTag.GetParameter(ComponentHotGuideEditor.ComponentBindings, aBindIDs, ref parameters, true);
                    // The tag status is derived from the row's stored LocalStatus merged with the
                    // parameters about to be written, so it reflects this change.
                    var vTagStatus = GetParameterValue((string)item[ComponentHotGuideEditor.LocalStatus], parameters);
                    if ((int)item[ComponentHotGuideEditor.EditorTag] == 0)
                    {
                        parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                    }

                    commands.Add(ComponentHotGuideEditor.Update(parameters, ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID]));

                    // Whether the row lacks an editor tag is checked here, while building, because
                    // the tag commands run after the row updates.
                    var isNewTag = LacksEditorTag(_Index, item);
                    if (isNewTag)
                    {
                        tagCommands.Add(BTag.InsertTagCommand((long)item[ComponentHotGuideEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentHotGuide, vTagStatus, null));
                    }
                    else
                    {
                        tagCommands.Add(BTag.UpdateTagCommand((long)item[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus, 0));
                    }
                }
                // Row updates of the block run first and in one call; their affected-row count is
                // added to the shared total under the lock.
                if (commands.Count > 0)
                {
                    int SuccessCount = Operation.ExecuteNonQuery(_Index, commands.ToArray());
                    lock (ColumnNameKeyF)
                    {
                        _SuccessCount += SuccessCount;
                    }
                }
                // Tag commands run only after the row updates of the same block, and their result
                // is not counted.
                if (tagCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, tagCommands.ToArray());
                }
                lock (ColumnNameKeyF)
                {
                    if (aProgress != null)
                    {
                        int Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        // Progress advances by the block size once the whole block has been
                        // handled.
                        Value += list.Count;
                        aProgress.SetValue(Value);
                    }
                }
            });
        }

        /// <summary>
        /// Applies a URL edit model to each id; each changed row is updated and tagged immediately
        /// rather than batched per block.
        /// </summary>
        public static void Update(List<long> Ids,Prilarix.Common.Progress aProgress, long acc, URLEditModel aModel)
        {
            var _Index = GetDBIndex();
            // The columns read are exactly those the URL edit and tag handling need: local status,
            // update time, id, name, unit name, JSON content and editor tag.
            var _Columns = new List<SqlColumn>() { ComponentHotGuideEditor.LocalStatus, ComponentHotGuideEditor.UpdateTime, ComponentHotGuideEditor.ComponentID, ComponentHotGuideEditor.ComponentName, ComponentHotGuideEditor.UnitName, ComponentHotGuideEditor.JsonString, ComponentHotGuideEditor.EditorTag };
            Ids.BlockProcess(list =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // The reader is limited to the current block's ids through an IN-style comparison
                // on ComponentID.
                foreach (var item in HotGuideQueries.SelectEditorReader(_Index, _Columns.ToArray(), ComponentHotGuideEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();

                    //获取当前本地状态数据
                    var tagStatus = (string)item[ComponentHotGuideEditor.LocalStatus];
                    #region +++++++++++++++++++++++++++++++判断数据是否有修改

                    // ApplyUrlEdit fills parameters with the changed columns and returns false
                    // when nothing would change, so untouched rows get neither an update nor a
                    // tag.
                    if (!ApplyUrlEdit(acc, tagStatus, item, aModel, ref parameters))
                    {
                        continue;
                    }
                    #endregion

                    // The tag status is computed before EditorTag is added, so the editor status
                    // itself does not enter the local-status value.
                    var vTagStatus = GetParameterValue(tagStatus, parameters);

                    if ((int)item[ComponentHotGuideEditor.EditorTag] == 0)
                    {
                        parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                    }

                    // Each row is written by its own ExecuteUpdate call, one row at a time.
                    HotGuideQueries.ExecuteUpdate(_Index, ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID], new Parameters[] { parameters });

                    // The tag is created through BuildTagParameters when missing, otherwise
                    // updated with the row's current EditorTag and a Repeat value of 0.
                    if (LacksEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, HotGuideQueries.BuildTagParameters((long)item[ComponentHotGuideEditor.ComponentID], ETagType.Update, vTagStatus));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus, 0);
                    }
                }
                lock (ColumnNameKeyF)
                {
                    if (aProgress != null)
                    {
                        int Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        Value += Ids.Count;
                        aProgress.SetValue(Value);
                    }
                }
            });
        }

        /// <summary>
        /// Removes words from the name and unit-name fields of each id according to
        /// wordDeleteEditModel. With NeedBackup the edited values go through InsertParameters;
        /// otherwise the row is updated in place and tagged.
        /// </summary>
        public static void Delete(List<long> Ids, Prilarix.Common.Progress aProgress, long acc, WordDeleteEditModel wordDeleteEditModel)
        {
            var _Index = GetDBIndex();
            // Repeat is read as well as the edit columns, because the in-place path passes it to
            // UpdateTag.
            var _Columns = new List<SqlColumn>() { ComponentHotGuideEditor.LocalStatus, ComponentHotGuideEditor.UpdateTime, ComponentHotGuideEditor.ComponentID, ComponentHotGuideEditor.ComponentName, ComponentHotGuideEditor.UnitName, ComponentHotGuideEditor.JsonString, ComponentHotGuideEditor.EditorTag, ComponentHotGuideEditor.Repeat };
            Ids.BlockProcess(list =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                foreach (var item in HotGuideQueries.SelectEditorReader(_Index, _Columns.ToArray(), ComponentHotGuideEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();

                    //获取当前本地状态数据
                    var tagStatus = (string)item[ComponentHotGuideEditor.LocalStatus];

                    #region +++++++++++++++++++++++++++++++判断数据是否有修改

                    // Rows for which ApplyDeleteEdit produces no parameters are skipped entirely,
                    // on both the backup and the in-place path.
                    if (!ApplyDeleteEdit(tagStatus, item, wordDeleteEditModel, ref parameters))
                    {
                        continue;
                    }
                    #endregion

                    var vTagStatus = GetParameterValue(tagStatus, parameters);

                    // On the backup path EditorTag is not set on the parameters and no tag is
                    // written here; InsertParameters receives the computed tag status instead.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        InsertParameters(_Index, parameters, (long)item[ComponentHotGuideEditor.ComponentID], vTagStatus);
                    }
                    else
                    {
                        if ((int)item[ComponentHotGuideEditor.EditorTag] == 0)
                        {
                            parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                        }

                        HotGuideQueries.ExecuteUpdate(_Index, ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID], new Parameters[] { parameters });

                        if (LacksEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, HotGuideQueries.BuildTagParameters((long)item[ComponentHotGuideEditor.ComponentID], ETagType.Update, vTagStatus));
                        }
                        else
                        {
                            // Unlike the URL and replace paths, this update passes the row's
                            // stored Repeat value rather than 0.
                            BTag.UpdateTag(_Index, (long)item[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus, (long)item[ComponentHotGuideEditor.Repeat]);
                        }
                    }
                }
                lock (ColumnNameKeyF)
                {
                    if (aProgress != null)
                    {
                        int Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        Value += Ids.Count;
                        aProgress.SetValue(Value);
                    }
                }
            });
        }

        /// <summary>
        /// Replaces matches of wordReplaceEditModel.KeyWord in each id's text fields, with the same
        /// backup or in-place split as Delete.
        /// </summary>
        public static void Replace(List<long> Ids, Prilarix.Common.Progress aProgress, long acc, WordReplaceEditModel wordReplaceEditModel)
        {
            var _Index = GetDBIndex();
            var _Columns = new List<SqlColumn>() { ComponentHotGuideEditor.LocalStatus, ComponentHotGuideEditor.UpdateTime, ComponentHotGuideEditor.ComponentID, ComponentHotGuideEditor.ComponentName, ComponentHotGuideEditor.UnitName, ComponentHotGuideEditor.JsonString, ComponentHotGuideEditor.EditorTag, ComponentHotGuideEditor.Repeat };
            // KeyWord is used as a regular-expression pattern, so "a.c" also matches "abc". The
            // Regex is built once before any block runs, and a pattern that does not parse throws
            // before any row is touched.
            var _Regex = new Regex(wordReplaceEditModel.KeyWord);
            Ids.BlockProcess(list =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                foreach (var item in HotGuideQueries.SelectEditorReader(_Index, _Columns.ToArray(), ComponentHotGuideEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();

                    //获取当前本地状态数据
                    var tagStatus = (string)item[ComponentHotGuideEditor.LocalStatus];

                    #region +++++++++++++++++++++++++++++++判断数据是否有修改

                    // ApplyWordReplace uses the shared Regex and returns false when no match
                    // changes anything, leaving the row untouched.
                    if (!ApplyWordReplace(acc, tagStatus, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        continue;
                    }
                    #endregion

                    var vTagStatus = GetParameterValue((string)item[ComponentHotGuideEditor.LocalStatus], parameters);

                    if (wordReplaceEditModel.NeedBackup)
                    {
                        InsertParameters(_Index, parameters, (long)item[ComponentHotGuideEditor.ComponentID], vTagStatus);
                    }
                    else
                    {
                        if ((int)item[ComponentHotGuideEditor.EditorTag] == 0)
                        {
                            parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                        }

                        HotGuideQueries.ExecuteUpdate(_Index, ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID], new Parameters[] { parameters });

                        if (LacksEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, HotGuideQueries.BuildTagParameters((long)item[ComponentHotGuideEditor.ComponentID], ETagType.Update, vTagStatus));
                        }
                        else
                        {
                            // The replace path passes a Repeat value of 0 to UpdateTag even though
                            // Repeat is read for each row.
                            BTag.UpdateTag(_Index, (long)item[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus, 0);
                        }
                    }
                }
                lock (ColumnNameKeyF)
                {
                    if (aProgress != null)
                    {
                        int Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        Value += Ids.Count;
                        aProgress.SetValue(Value);
                    }
                }
            });
        }

        /// <summary>
        /// Inserts words into each id's text fields according to wordInsertEditModel, with the same
        /// backup or in-place split as Delete and Replace.
        /// </summary>
        public static void Insert(List<long> Ids, Prilarix.Common.Progress aProgress, long acc, WordInsertEditModel wordInsertEditModel)
        {
            var _Index = GetDBIndex();
            var _Columns = new List<SqlColumn>() { ComponentHotGuideEditor.LocalStatus, ComponentHotGuideEditor.UpdateTime, ComponentHotGuideEditor.ComponentID, ComponentHotGuideEditor.ComponentName, ComponentHotGuideEditor.UnitName, ComponentHotGuideEditor.JsonString, ComponentHotGuideEditor.EditorTag, ComponentHotGuideEditor.Repeat };
            Ids.BlockProcess(list =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                foreach (var item in HotGuideQueries.SelectEditorReader(_Index, _Columns.ToArray(), ComponentHotGuideEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();

                    //获取当前本地状态数据
                    var tagStatus = (string)item[ComponentHotGuideEditor.LocalStatus];
                    #region +++++++++++++++++++++++++++++++判断数据是否有修改

                    // ApplyWordInsert returns false when the insert leaves the row unchanged, so
                    // such rows are neither written nor tagged.
                    if (!ApplyWordInsert(acc, tagStatus, item, wordInsertEditModel, ref parameters))
                    {
                        continue;
                    }
                    #endregion

                    var vTagStatus = GetParameterValue((string)item[ComponentHotGuideEditor.LocalStatus], parameters);

                    // With NeedBackup the edited values go to InsertParameters together with the
                    // computed tag status, and no update runs on the row itself.
                    if (wordInsertEditModel.NeedBackup)
                    {
                        InsertParameters(_Index, parameters, (long)item[ComponentHotGuideEditor.ComponentID], vTagStatus);
                    }
                    else
                    {
                        if ((int)item[ComponentHotGuideEditor.EditorTag] == 0)
                        {
                            parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                        }

                        HotGuideQueries.ExecuteUpdate(_Index, ComponentHotGuideEditor.ComponentID == (string)item[ComponentHotGuideEditor.ComponentID], new Parameters[] { parameters });

                        if (LacksEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, HotGuideQueries.BuildTagParameters((long)item[ComponentHotGuideEditor.ComponentID], ETagType.Update, vTagStatus));
                        }
                        else
                        {
                            // As in Delete, the row's stored Repeat value is passed to UpdateTag.
                            BTag.UpdateTag(_Index, (long)item[ComponentHotGuideEditor.ComponentID], ELocalMateriayType.ComponentHotGuide, (int)item[ComponentHotGuideEditor.EditorTag], vTagStatus, (long)item[ComponentHotGuideEditor.Repeat]);
                        }
                    }
                }
                lock (ColumnNameKeyF)
                {
                    if (aProgress != null)
                    {
                        int Value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        Value += Ids.Count;
                        aProgress.SetValue(Value);
                    }
                }
            });
        }





        /// <summary>
        /// Moves the given rows to another account block by block and returns the combined result
        /// of DataSource.BlockProcess. A block whose update affects no rows or throws reports
        /// false.
        /// </summary>
        public static bool UpdateAccountID(List<long> BeComponentConfirmRuleIDs, long AccountID)
        {
            var _Index = GetDBIndex();
            return DataSource.BlockProcess(BeComponentConfirmRuleIDs, ids =>
            {
                var parameters = new ParameterArray();
                // AccountID is written only when the validity check accepts that column; otherwise
                // the update may carry only the EditorTag change or nothing.
                if (ValidResult.ContainsColumn(ComponentHotGuideEditor.AccountID.Name))
                {
                    parameters.Add(ComponentHotGuideEditor.AccountID, AccountID);
                }
                // A single EditorTag value is fetched for the whole block's ids and cast to int;
                // when it is 0, 编辑 is added for every row in the block.
                if ((int)BTag.GetObj(_Index, ComponentHotGuideEditor.EditorTag, ComponentHotGuideEditor.ComponentID == ids.ToArray()) == 0)
                {
                    parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.编辑);
                }
                try
                {
                    // No tag work happens for a block unless the update affects at least one row.
                    if (Operation.ExecuteNonQuery(_Index, ComponentHotGuideEditor.Update(ComponentHotGuideEditor.ComponentID == ids.ToArray(), parameters)) <= 0)
                    { return false; }

                    // The local mark is built from the rows matching the block's ids together with
                    // the parameters just written.
                    var vTagStatus = BTag.CreateLocalMarkBuilder().GetValue(ComponentHotGuideEditor, ComponentHotGuideEditor.ComponentID == ids.ToArray(), parameters);

                    // When UpdateRepeat reports true for this data source, the block's tags are
                    // deleted and replaced by a single insert; otherwise the existing tags are
                    // updated in place with the 编辑 status.
                    if (BTag.UpdateRepeat(ComponentConfirmRule.XiaolDataSourceID))
                    {
                        BTag.DeleteTag(_Index, ComponentHotGuideEditor.ComponentID == ids.ToArray());
                        BTag.InsertTag(_Index, BTag.InsertTagCommand(ComponentHotGuideEditor.ComponentID == ids.ToArray(), ETagType.Update, vTagStatus));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, ids.ToArray(), ELocalMateriayType.ComponentHotGuide, (int)ETagStatus.编辑, vTagStatus, 0);
                    }
                    return true;
                }
                catch
                {
                    // Any exception from the update or the tag writes is swallowed, and the block
                    // reports false.
                    return false;
                }
            });
        }


        /// <summary>
        /// Sets the valid flag for one column in a local-status list and returns the list as JSON.
        /// For a null list and column "X" the result is a one-entry list for "X" whose flag is
        /// _Valid.ContainsColumn("X").
        /// </summary>
        private static string UpdateLocalStatus(ValidResult _Valid, List<LocalStatusModel> vList, string aColumnName)
        {
            if (vList != null)
            {
                // Find returns the first entry with this column name, so only that one is updated
                // when the list holds duplicates.
                var vModel = vList.Find(e =>
                {
                    return e.ColumnName == aColumnName;
                });
                if (vModel != null)
                {
                    vModel.ValidStatus = _Valid.ContainsColumn(aColumnName);
                }
                else
                {
                    vList.Add(new LocalStatusModel(aColumnName, _Valid.ContainsColumn(aColumnName)));
                }
            }
            else
            {
                vList = new List<LocalStatusModel>
                    {
                        new LocalStatusModel(aColumnName, _Valid.ContainsColumn(aColumnName))
                    };
            }
            // Both branches end with a list holding an entry for aColumnName, so the returned JSON
            // always carries that column's status.
            return Prilarix.Common.MyJson.Serializer(vList);
        }

        /// <summary>
        /// Runs the repeat rule for this data source over all hot-guide rows and returns how many
        /// rows the follow-up command affected.
        /// </summary>
        public static int Repeat()
        {
            DBIndex _Index = GetDBIndex();
            int _SuccessCount = 0;
            DataSourceRule.Repeat(ComponentConfirmRule.XiaolDataSourceID, ComponentHotGuideEditor.Where(), (where, aProgress) =>
            {
                // The callback reads the rows matching the rule's condition, passing 255 to
                // ExecuteReaderByRepeat, and builds a follow-up command for each row by id.
                foreach (var item in ExecuteReaderByRepeat(where, 255).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var command = CreateRepeatAfterSql(ComponentHotGuideEditor, ComponentHotGuideEditor.ComponentID == (long)item[ComponentHotGuideEditor.ComponentID]);
                    if (command.Execute(_Index) <= 0)
                    {
                        continue;
                    }
                    // Only rows whose command reports a positive result are counted; a zero or
                    // negative result skips the count.
                    _SuccessCount++;
                }
            });
            return _SuccessCount;
        }

        /// <summary>
        /// Same as Repeat() but hands aProgress to DataSourceRule.Repeat, so the callback receives
        /// a progress object it can check for cancellation.
        /// </summary>
        public static int Repeat(Progress aProgress)
        {
            DBIndex _Index =GetDBIndex();
            int _SuccessCount = 0;
            DataSourceRule.Repeat(ComponentConfirmRule.XiaolDataSourceID, ComponentHotGuideEditor.Where(), (where, _aProgress) =>
            {
                foreach (var item in ExecuteReaderByRepeat(where, 255).Read())
                {
                    if (_aProgress != null && _aProgress.IsCancel) { return; }
                    var command = CreateRepeatAfterSql(ComponentHotGuideEditor, ComponentHotGuideEditor.ComponentID == (long)item[ComponentHotGuideEditor.ComponentID]);
                    if (command.Execute(_Index) <= 0)
                    {
                        continue;
                    }
                    _SuccessCount++;
                }
            }, aProgress);
            return _SuccessCount;
        }

        /// <summary>
        /// Writes the edited values as a new entry and leaves the source row as it is, then replaces all
        /// tags of the component with a single new-add tag.
        /// </summary>
        private static void CreateTask(DBIndex _Index, ParameterArray parameters, long aComponentHotGuideID,string aLocalMark)
        {
            // The tag reader returns at most one item for the component; a null item stops the
            // whole method before anything is inserted.
            var data = BTag
                .CreateTagReader(_Index, ComponentHotGuideEditor.ComponentID == aComponentHotGuideID)
                .Read();
            if (data == null)
            {
                return;
            }
            // Only a tag with status 0 or 已提交到本地 moves the new entry to 待新建; any other status
            // leaves EditorTag off the inserted parameters.
            if ((int)data[ComponentHotGuideEditor.EditorTag] == 0 || (int)data[ComponentHotGuideEditor.EditorTag] == (int)ETagStatus.已提交到本地)
            {
                parameters.Add(ComponentHotGuideEditor.EditorTag, (int)ETagStatus.待新建);
            }
            // The LocalStatus description text in the mark is swapped for the column name, so the
            // stored mark refers to the column by name.
            aLocalMark = aLocalMark.Replace(ComponentHotGuideEditor.LocalStatus.Description, ComponentHotGuideEditor.LocalStatus.Name);
            Operation.ExecuteNonQuery(_Index, ComponentHotGuideEditor.Insert(
                parameters.ToArray())
            );
            // Deleting before inserting leaves exactly the one NewAdd tag for this component.
            BTag.DeleteTag(_Index, ComponentHotGuideEditor.ComponentID == aComponentHotGuideID);
            BTag.InsertTag(_Index, BTag.InsertTagCommand(aComponentHotGuideID, ETagType.NewAdd, aLocalMark));
        }

        /// <summary>
        /// Collects the column changes for a word delete into parameters and returns whether any
        /// exist.
        /// </summary>
        private static bool ApplyDeleteEdit(string tagStatus, DataReaderItem item, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray parameters)
        {
            #region +++++++++++++++++++++++++++++++判断数据是否有修改
            //根据TagStatus获取有效性模型
            var ValidResult = BTag.CreateLocalValidResult(tagStatus);
            // Name and unit name are added together when either is both valid in the local status
            // and covered by the work range. For example, a valid ComponentName with a DataName
            // range adds both, while a valid ComponentName with only a DataRemark range adds
            // neither unless UnitName is also valid.
            if ((ValidResult.ContainsColumn(ComponentHotGuideEditor.ComponentName.Name) && wordDeleteEditModel.WorkRange.HasFlag(EWordWorkRange.DataName)) ||
                (ValidResult.ContainsColumn(ComponentHotGuideEditor.UnitName.Name) && wordDeleteEditModel.WorkRange.HasFlag(EWordWorkRange.DataRemark)))
            {
                //替换用户有效
                parameters.Add(ComponentHotGuideEditor.ComponentName, item[ComponentHotGuideEditor.ComponentName], true, false);
                parameters.Add(ComponentHotGuideEditor.UnitName, item[ComponentHotGuideEditor.UnitName], true, false);
            }

            // AutoUpdate may add further parameters from the item and the model, so the emptiness
            // check has to come after it.
            BTag.AutoUpdate(item, wordDeleteEditModel, ref parameters, false);
            //判断是否有修改
            if (parameters.Count == 0)
            {
                // An empty parameter set means the delete changes nothing, and the caller skips
                // the row.
                return false;
            }
            #endregion

            return true;
        }

    }
}
