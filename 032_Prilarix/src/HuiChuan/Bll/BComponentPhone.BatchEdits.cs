/*
 * Applies batch edits to phone component rows: common-field edits, deletes, text replacement,
 * insertion, URL edits, single-column value setting and phone assignment. Most operations hand
 * DataBase.DataPortion the ComponentID key; its callback receives a batch of IDs, re-reads those
 * rows and asks an Apply* helper to fill a ParameterArray, skipping rows the helper rejects. A
 * kept row is either saved as a backup through SaveComponentPhone or updated in place, followed by
 * an Update tag being inserted or refreshed through BTag. Cancellation is checked before each
 * batch and each row, and progress is advanced under a lock on editKeyName. SetPhone only builds a
 * model and runs Update; SetValue follows its own per-row path and returns a ValidResult.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 手机组件
    /// </summary>
    public partial class BComponentPhone
    {
        #region 修改

        /// <summary>
        /// 修改（回调）
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="Account">操作人员</param>
        /// <param name="wordCommonEditModel">一般修改model</param>        
        public static void Update(Progress aProgress, long Account, WordCommonEditModel wordCommonEditModel)
        {
            // The callback gets one batch of component IDs at a time; passing null here, where
            // Delete passes LocalStatus, is the only difference in how the batches are requested.
            DataBase.DataPortion<ComponentPhoneEditor>(aProgress, null, ComponentPhoneEditor.ComponentID, option: new Option(aProgress) { Compare = DataPortionCompare.BaJiLessThen },
                dataAction: (list) =>
                {
                    // Returning ends only this batch's callback; because every later callback
                    // repeats this check, the remaining batches do no work once IsCancel is set. A
                    // cancelled batch also skips the progress update at the end.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // The batch is queried again with the full _Columns list, so every field read
                    // below, such as LocalStatus, EditorTag and Repeat, comes from this fresh
                    // read.
                    foreach (var item in new Prilarix.Data.V3.DataContext(_Index).Query(_Columns.ToArray(), ComponentPhoneEditor.ComponentID == list.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        // A new ParameterArray per row keeps one row's changes from being written
                        // to the next row.
                        ParameterArray pa = new ParameterArray();
                        string LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];

                        #region 过滤，构建备份
                        // ApplyCommonEdit fills pa through ref and returns false for rows that
                        // must be left alone; those rows get neither a backup, an update nor a
                        // tag.
                        if (!ApplyCommonEdit(Account, LocalStatus, item, wordCommonEditModel, ref pa)) continue;

                        // The status string used for both the backup and the tag is derived from
                        // the row's current LocalStatus combined with the parameters just built.
                        string ccLocalStatus = GetParameterValue(LocalStatus, pa);

                        #region 备份模式
                        // In backup mode the prepared changes are stored through
                        // SaveComponentPhone and the loop moves on, so the row itself, its
                        // EditorTag and its tags stay untouched.
                        if (wordCommonEditModel.NeedBackup == true)
                        {
                            SaveComponentPhone(_Index, pa, (long)item[ComponentPhoneEditor.ComponentID], ccLocalStatus);
                            continue;
                        }
                        #endregion
                        #endregion

                        #region 编辑模式
                        // A row whose EditorTag is 0 is written with EditorTag 2 in the same
                        // update; any other value is left as it is, for example 1 stays 1.
                        if ((int)item[ComponentPhoneEditor.EditorTag] == 0) pa.Add(ComponentPhoneEditor.EditorTag, 2);

                        new Prilarix.Data.V3.DataContext(_Index).Update(ComponentPhoneEditor.ComponentID == (string)item[ComponentPhoneEditor.ComponentID], pa);

                        #region 写标签
                        // The choice is made from the row as it was read before the update:
                        // IsEditorTagZero true creates a new Update tag, otherwise the existing
                        // tag is refreshed with the row's EditorTag and Repeat values.
                        if (IsEditorTagZero(_Index, item) == true)
                        {
                            BTag.InsertTag(_Index, BTag.Tag(item.ToLong(ComponentPhoneEditor.ComponentID), ETagType.Update, ccLocalStatus));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, (long)item[ComponentPhoneEditor.Repeat]);
                        }
                        #endregion
                        #endregion
                    }

                    // Progress grows by the whole batch size, counting skipped rows too, so a
                    // value of 200 after a batch of 100 IDs becomes 300. The lock keeps the read,
                    // add and write from interleaving if callbacks run on several threads, and
                    // ToInt(0) starts from 0 when the current value cannot be read.
                    if (aProgress != null)
                    {
                        lock (editKeyName)
                        {
                            int value = aProgress.Value.ToInt(0);
                            value += list.Count;
                            aProgress.SetValue(value);
                        }
                    }
                });
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="wordDeleteEditModel">删除参数</param>        
        public static void Delete(Progress aProgress, WordDeleteEditModel wordDeleteEditModel)
        {
            // Same flow as Update, but LocalStatus is passed to DataPortion, and the row filter
            // and parameters come from the delete model.
            DataBase.DataPortion<ComponentPhoneEditor>(aProgress, ComponentPhoneEditor.LocalStatus, ComponentPhoneEditor.ComponentID, new Option(aProgress) { Compare = DataPortionCompare.BaJiLessThen },
            dataAction: (Ids) =>
            {
                // Cancelling returns from this batch without advancing progress; each later batch
                // repeats the check.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (var item in new Prilarix.Data.V3.DataContext(_Index).Query(_Columns.ToArray(), ComponentPhoneEditor.ComponentID == Ids.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    ParameterArray pa = new ParameterArray();
                    string LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];

                    #region 过滤，构建备份
                    // ApplyDeleteEdit takes no account ID; a false result skips the row entirely.
                    if (!ApplyDeleteEdit(LocalStatus, item, wordDeleteEditModel, ref pa)) continue;
                    string ccLocalStatus = GetParameterValue(LocalStatus, pa);

                    #region 备份模式
                    // With NeedBackup the deletion is only recorded as a backup and the live row
                    // keeps its current values.
                    if (wordDeleteEditModel.NeedBackup == true)
                    {
                        SaveComponentPhone(_Index, pa, (long)item[ComponentPhoneEditor.ComponentID], ccLocalStatus);
                        continue;
                    }
                    #endregion
                    #endregion

                    #region 编辑模式
                    // As in Update, EditorTag 0 is promoted to 2 in the same write.
                    if ((int)item[ComponentPhoneEditor.EditorTag] == 0) pa.Add(ComponentPhoneEditor.EditorTag, 2);

                    new Prilarix.Data.V3.DataContext(_Index).Update(ComponentPhoneEditor.ComponentID == (string)item[ComponentPhoneEditor.ComponentID], pa);

                    #region 写标签
                    // The tag written for a delete is still of type ETagType.Update, chosen
                    // between insert and refresh by the pre-update EditorTag check.
                    if (IsEditorTagZero(_Index, item) == true)
                    {
                        BTag.InsertTag(_Index, BTag.Tag(item.ToLong(ComponentPhoneEditor.ComponentID), ETagType.Update, ccLocalStatus));
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, (long)item[ComponentPhoneEditor.Repeat]);
                    }
                    #endregion
                    #endregion
                }

                // Progress advances by the number of IDs in the batch, whether or not each row was
                // changed.
                if (aProgress != null)
                {
                    lock (editKeyName)
                    {
                        int value = aProgress.Value.ToInt(0);
                        value += Ids.Count;
                        aProgress.SetValue(value);
                    }
                }
            });
        }

        #endregion
        #region 批量替换
        /// <summary>
        /// 批量替换
        /// </summary>
        /// <param name="aProgress">进度报告</param>
        /// <param name="Account">编辑人</param>
        /// <param name="wordReplaceEditModel">词替换Model</param>
        public static void Replace(Progress aProgress, long Account, WordReplaceEditModel wordReplaceEditModel)
        {
            // The old text is escaped so it is matched literally; an OldValue such as "a.b"
            // matches only that exact text, not "axb". The Regex is built once and shared by every
            // batch, and a null OldValue makes Regex.Escape throw ArgumentNullException before any
            // row is read.
            Regex _Regex = new Regex(Regex.Escape(wordReplaceEditModel.OldValue));

            // Batches are requested exactly as in Update, with no second column.
            DataBase.DataPortion<ComponentPhoneEditor>(aProgress, null, ComponentPhoneEditor.ComponentID, new Option(aProgress) { Compare = DataPortionCompare.BaJiLessThen },
                dataAction: (Ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // This DataContext resolves to Prilarix.Data.V3.DataContext through the using
                    // directive, the same type other methods name in full.
                    foreach (var item in new DataContext(_Index).Query(_Columns.ToArray(), ComponentPhoneEditor.ComponentID == Ids.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        ParameterArray pa = new ParameterArray();
                        string LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];

                        #region 过滤，构建备份
                        // ApplyReplaceEdit receives the shared Regex and decides whether the row
                        // contains anything to replace; rows it rejects are skipped.
                        if (!ApplyReplaceEdit(Account, LocalStatus, item, wordReplaceEditModel, _Regex, ref pa)) continue;

                        // LocalStatus is read from the row again here, which gives the same value
                        // as the local LocalStatus variable above.
                        string ccLocalStatus = GetParameterValue((string)item[ComponentPhoneEditor.LocalStatus], pa);

                        #region 备份模式
                        // In backup mode the replacement is saved through SaveComponentPhone and
                        // the row is not updated.
                        if (wordReplaceEditModel.NeedBackup == true)
                        {
                            SaveComponentPhone(_Index, pa, (long)item[ComponentPhoneEditor.ComponentID], ccLocalStatus);
                            continue;
                        }
                        #endregion
                        #endregion

                        #region 编辑模式
                        // EditorTag 0 becomes 2 along with the replacement values.
                        if ((int)item[ComponentPhoneEditor.EditorTag] == 0) pa.Add(ComponentPhoneEditor.EditorTag, 2);

                        new Prilarix.Data.V3.DataContext(_Index).Update(ComponentPhoneEditor.ComponentID == (string)item[ComponentPhoneEditor.ComponentID], pa);

                        #region 写标签
                        if (IsEditorTagZero(_Index, item) == true)
                        {
                            BTag.InsertTag(_Index, BTag.Tag(item.ToLong(ComponentPhoneEditor.ComponentID), ETagType.Update, ccLocalStatus));
                        }
                        else
                        {
                            // Unlike Update, Delete and Insert, the tag refresh here passes 0 in
                            // place of the row's Repeat value.
                            BTag.UpdateTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, 0);
                        }
                        #endregion
                        #endregion
                    }

                    // Progress is advanced once per batch by its ID count, under the shared
                    // editKeyName lock.
                    if (aProgress != null)
                    {
                        lock (editKeyName)
                        {
                            int value = aProgress.Value.ToInt(0);
                            value += Ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                });
        }
        #endregion

        #region 批量插入
        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="Account">编辑人</param>
        /// <param name="wordInsertEditModel"></param>
        public static void Insert(Progress aProgress, long Account, WordInsertEditModel wordInsertEditModel)
        {
            // Insert repeats the Update flow, with ApplyInsertEdit building the parameters.
            DataBase.DataPortion<ComponentPhoneEditor>(aProgress, null, ComponentPhoneEditor.ComponentID, new Option(aProgress) { Compare = DataPortionCompare.BaJiLessThen },
                dataAction: (Ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Each batch is re-read with the full column list before any row is examined.
                    foreach (var item in new DataContext(_Index).Query(_Columns.ToArray(), ComponentPhoneEditor.ComponentID == Ids.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        ParameterArray pa = new ParameterArray();
                        string LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];

                        #region 过滤，构建备份
                        // A false result from ApplyInsertEdit leaves the row without a backup,
                        // update or tag.
                        if (!ApplyInsertEdit(Account, LocalStatus, item, wordInsertEditModel, ref pa)) continue;

                        string ccLocalStatus = GetParameterValue((string)item[ComponentPhoneEditor.LocalStatus], pa);

                        #region 备份模式
                        // NeedBackup stores the insertion as a backup and skips the live write.
                        if (wordInsertEditModel.NeedBackup == true)
                        {
                            SaveComponentPhone(_Index, pa, (long)item[ComponentPhoneEditor.ComponentID], ccLocalStatus);
                            continue;
                        }
                        #endregion
                        #endregion

                        #region 编辑模式
                        // EditorTag 0 becomes 2 as part of this update.
                        if ((int)item[ComponentPhoneEditor.EditorTag] == 0) pa.Add(ComponentPhoneEditor.EditorTag, 2);

                        new Prilarix.Data.V3.DataContext(_Index).Update(ComponentPhoneEditor.ComponentID == (string)item[ComponentPhoneEditor.ComponentID], pa);

                        #region 写标签
                        if (IsEditorTagZero(_Index, item) == true)
                        {
                            BTag.InsertTag(_Index, BTag.Tag(item.ToLong(ComponentPhoneEditor.ComponentID), ETagType.Update, ccLocalStatus));
                        }
                        else
                        {
                            // The tag refresh carries the row's Repeat value, as Update and Delete
                            // do.
                            BTag.UpdateTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, (long)item[ComponentPhoneEditor.Repeat]);
                        }
                        #endregion
                        #endregion
                    }

                    // Progress grows by the batch size once all rows in the batch are handled.
                    if (aProgress != null)
                    {
                        lock (editKeyName)
                        {
                            int value = aProgress.Value.ToInt(0);
                            value += Ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                });
        }
        #endregion
        #region URL
        /// <summary>
        /// URL
        /// </summary>
        /// <param name="aProgress">进度报告</param>
        /// <param name="Account">编辑人</param>
        /// <param name="aModel">Model</param>
        public static void URL(Progress aProgress, long Account, URLEditModel aModel)
        {
            // URL edits use the same batch walk as the other operations.
            DataBase.DataPortion<ComponentPhoneEditor>(aProgress, null, ComponentPhoneEditor.ComponentID, new Option(aProgress) { Compare = DataPortionCompare.BaJiLessThen },
                dataAction: (Ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    foreach (var item in new DataContext(_Index).Query(_Columns.ToArray(), ComponentPhoneEditor.ComponentID == Ids.ToArray()).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }

                        ParameterArray pa = new ParameterArray();
                        string LocalStatus = (string)item[ComponentPhoneEditor.LocalStatus];
                        #region 过滤，构建备份

                        // ApplyUrlEdits decides which rows are changed; there is no backup branch
                        // here, so every accepted row is written directly.
                        if (ApplyUrlEdits(Account, LocalStatus, item, aModel, ref pa) == false)
                        {
                            continue;
                        }

                        // The status for the tag is derived from the old LocalStatus plus the URL
                        // parameters.
                        string ccLocalStatus = GetParameterValue(LocalStatus, pa);
                        #endregion

                        #region 编辑模式
                        // EditorTag 0 becomes 2 in the same write.
                        if ((int)item[ComponentPhoneEditor.EditorTag] == 0) pa.Add(ComponentPhoneEditor.EditorTag, 2);

                        new Prilarix.Data.V3.DataContext(_Index).Update(ComponentPhoneEditor.ComponentID == (string)item[ComponentPhoneEditor.ComponentID], pa);

                        #region 写标签
                        if (IsEditorTagZero(_Index, item) == true)
                        {
                            BTag.InsertTag(_Index, BTag.Tag(item.ToLong(ComponentPhoneEditor.ComponentID), ETagType.Update, ccLocalStatus));
                        }
                        else
                        {
                            // As in Replace, 0 is passed in place of the row's Repeat value.
                            BTag.UpdateTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, 0);
                        }
                        #endregion
                        #endregion
                    }

                    // Progress advances by the batch size under the editKeyName lock.
                    if (aProgress != null)
                    {
                        lock (editKeyName)
                        {
                            int value = aProgress.Value.ToInt(0);
                            value += Ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                });
        }
        #endregion

        #region 设置字段值
        /// <summary>
        /// 设置字段值
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <param name="AccountId">账户ID</param>
        public static ValidResult SetValue(Progress aProgress, Column aColumn, object aValue, long AccountId)
        {
            // _Valid is filled by UpdateLocalStatusJson for each changed row and is the only value
            // returned.
            ValidResult _Valid = new ValidResult();
            int _SuccessCount = 0;

            DataBase.DataPortion<ComponentPhoneEditor>(aProgress, null, ComponentPhoneEditor.ComponentID, new Option(aProgress) { Compare = DataPortionCompare.BaJiLessThen },
                dataAction: (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Only the target column plus what BuildEditorQuery adds is read, and one
                    // Command is reused for the whole batch, with its Parameters and WhereBuilder
                    // replaced per row.
                    DataReader reader = BuildEditorQuery(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                    Command command = ComponentPhoneEditor.Update();
                    foreach (var item in reader.Read())
                    {
                        // Unlike the other operations, SetValue advances progress once per row; a
                        // value of 41 becomes 42 for each row read.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }

                            lock (editKeyName)
                            {
                                int value = aProgress.Value.ToInt(0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        // The unchanged check runs only when both the stored and the new value are
                        // non-null; a null on either side always leads to a write.
                        object oldValue = item[aColumn];
                        if (oldValue != null && aValue != null)
                        {
                            #region 值未变化
                            // For the phone relation column, aValue must be a dictionary of
                            // PhoneModel keyed by account ID that contains AccountId. A PhoneId of
                            // 0, or one equal to the stored ID (stored 15, chosen 15), counts as
                            // unchanged and the row is skipped.
                            if (aColumn.Name == ComponentPhoneEditor.PhoneLibRelations.Name)
                            {
                                PhoneModel phone = (aValue as Dictionary<long, PhoneModel>)[AccountId];
                                if (phone.PhoneId == 0 || phone.PhoneId == MyConvert.ToLong(oldValue, 0))
                                {
                                    Interlocked.Increment(ref _SuccessCount);
                                    continue;
                                }
                            }

                            // BTag.CheckValue returning true means the stored value already
                            // matches, so the row is counted and skipped without a write or tag.
                            if (BTag.CheckValue(aColumn, oldValue, aValue))
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                            #endregion
                        }

                        // The row's LocalStatus JSON is turned into a list of LocalStatusModel so
                        // UpdateLocalStatusJson can produce the new status for this column and
                        // record results in _Valid.
                        List<LocalStatusModel> localStatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentPhoneEditor.LocalStatus]);
                        string ccLocalStatus = UpdateLocalStatusJson(_Valid, localStatusList, aColumn.Name);

                        #region 编辑模式
                        // Setting the phone relation writes the telephone number and the phone ID
                        // together from the same PhoneModel, along with the EditorTag promotion
                        // and the new LocalStatus.
                        if (aColumn.Name == ComponentPhoneEditor.PhoneLibRelations.Name)
                        {
                            ParameterArray pa = new ParameterArray();
                            PhoneModel phone = (aValue as Dictionary<long, PhoneModel>)[AccountId];
                            pa.Add(ComponentPhoneEditor.Telphone, phone.TelPhone, false);
                            pa.Add(ComponentPhoneEditor.PhoneLibRelations, phone.PhoneId, false);
                            if ((int)item[ComponentPhoneEditor.EditorTag] == 0) pa.Add(ComponentPhoneEditor.EditorTag, 2, false);
                            pa.Add(ComponentPhoneEditor.LocalStatus, ccLocalStatus, false);
                            command.Parameters = new Parameters[] { pa };
                        }
                        else
                        {
                            // Other columns get their parameters from BuildEditorParameters, which
                            // is given the new value, the current EditorTag and the new status.
                            command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus) };
                        }

                        // The WHERE clause is reset for each row so the reused Command updates
                        // only that component.
                        command.WhereBuilder = ComponentPhoneEditor.ComponentID == (string)item[ComponentPhoneEditor.ComponentID];
                        // A row is counted as successful only when the update affected at least
                        // one record.
                        if (command.ExecuteNonQuery(_Index) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }

                        #region 写标签
                        // The tag is written whether or not the update affected a record; a zero
                        // EditorTag inserts a new Update tag, otherwise the existing tag is
                        // refreshed with Repeat passed as 0.
                        if (IsEditorTagZero(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentPhone, ccLocalStatus, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone, (int)item[ComponentPhoneEditor.EditorTag], ccLocalStatus, 0);
                        }
                        #endregion
                        #endregion
                    }
                });

            // Rows skipped as unchanged add nothing to _Valid; only rows that reach
            // UpdateLocalStatusJson can add results.
            return _Valid;
        }
        #endregion

        #region 设置手机号码
        /// <summary>
        /// 设置手机号码
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="aBindLevel">绑定级别</param>
        /// <param name="aBindIDs">组件ID</param> <param name="acc">编辑员</param>
        /// <param name="phoneColumn">phone商品关系字段(电话,品牌,地区,...)</param>
        /// <param name="phones">对应的合法号码</param>
        public static void SetPhone(Progress aProgress, EComponentBindLevel aBindLevel, string aBindIDs, long acc, Column phoneColumn, Dictionary<long, Model.PhoneModel> phones)
        {
            // The phone assignment is expressed as a common value edit on phoneColumn with the
            // phones dictionary as its value. NeedBackup false means Update writes rows and tags
            // directly rather than storing backups.
            var model = new Prilarix.ExControl.WordCommonEditModel()
            {
                Column = phoneColumn,
                EditMode = EditMode.Edit,
                Value = phones,
                NeedBackup = false,
                DealType = DealType.Value
            };
            // Running through Update gives this call the same batching, cancellation, EditorTag
            // promotion and per-batch progress as any common edit.
            Update(aProgress, acc, model);
        }
        #endregion
    }
}
