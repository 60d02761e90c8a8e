/*
 * Runs batch edits on component form rows: regex replacement, word insertion and deletion, URL
 * replacement, binding level and bindings assignment, and a single-column update. Each public
 * method turns the int ids into longs and hands them to ParallelCount. Inside the callback it
 * reads the matching rows, lets a helper decide whether a row changes and fill its parameters,
 * then writes the row and inserts or updates its tag. For the word edits a NeedBackup flag sends
 * the change to InsertParameters instead of writing the row. Shared progress and success counters
 * change under LockObject or through Interlocked, and every method returns null except Update when
 * validation fails.
 */
using ComponentFormData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BComponentForm
    {
        #region 替换

        /// <summary>
        /// 批量替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <returns></returns>
        public static ValidResult ReplaceWord(Progress aProgress, long acc, List<int> ids, WordReplaceEditModel wordReplaceEditModel)
        {
            // Ids are widened to long because the row id columns are compared and cast as long
            // further down; ParallelCount receives this long list.
            var Ids = (from e in ids
                       select (long)e).ToList();

            // Only the text columns the user ticked are read, so ApplyReplaceWordEdit can only see
            // and change those; for example BTitle and BCode give Title and ComponentCode.
            List<SqlColumn> _Columns = new List<SqlColumn>();

            if (wordReplaceEditModel.BTitle) _Columns.Add(HuiChuan.ComponentFormEditor.Title);
            if (wordReplaceEditModel.BJSCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentJS);
            if (wordReplaceEditModel.BCSSCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentCSS);
            if (wordReplaceEditModel.BCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentCode);

            // These three columns are read whatever the ticked boxes: the id keys the update and
            // tag, LocalStatus feeds the status passed to the tag, and EditorTag decides whether
            // the row is marked with 2.
            _Columns.Add(HuiChuan.ComponentFormEditor.ComponentID);
            _Columns.Add(HuiChuan.ComponentFormEditor.LocalStatus);
            _Columns.Add(HuiChuan.ComponentFormEditor.EditorTag);

            // The pattern is compiled once here and shared by every row and every callback, so a
            // bad pattern is caught before any row is read.
            Regex _Regex;
            try
            {
                // Regex throws for an invalid or null pattern, for example "a(b" with an unclosed
                // group; the catch turns any such failure into a message and ends the method.
                _Regex = new Regex(wordReplaceEditModel.OldText);
            }
            catch
            {
                new ToastMessage("正则格式非法").ShowDialog();
                // Returning here means nothing is read or written and the caller gets null, the
                // same value a successful run returns.
                return null;
            }
            // One DBIndex is created for the whole run and used by every callback and every read,
            // update and tag call below.
            var _Index = new DBIndex();

            try
            {
                // The callback receives a group of ids and reads all of their rows in one
                // SelectComponents query matching ComponentID against that group.
                ParallelCount(Ids, list =>
                {
                    // A cancel seen here skips the group entirely, including the progress update
                    // at the end of the callback.
                    if (aProgress != null && aProgress.IsCancel) return;
                    foreach (DataReaderItem v1 in ComponentFormQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentFormEditor.ComponentID == list.ToArray()).Read())
                    {
                        // Cancelling between rows returns from the callback, so rows already
                        // written stay written and this group adds nothing to progress.
                        if (aProgress != null && aProgress.IsCancel) return;

                        ParameterArray _ParameterArray = new ParameterArray();

                        string localStatus = (string)v1[HuiChuan.ComponentFormEditor.LocalStatus];

                        // The helper decides whether this row changes and fills _ParameterArray
                        // with the new values; a false result leaves the row untouched.
                        bool needEdit = ApplyReplaceWordEdit(acc, localStatus, v1, wordReplaceEditModel, _Regex, ref _ParameterArray);

                        if (needEdit)
                        {
                            // The status handed to the tag or backup is derived from the stored
                            // LocalStatus together with the pending parameters, so it must be
                            // computed after ApplyReplaceWordEdit has filled them.
                            var theLocalStatus = GetParameterValue((string)v1[HuiChuan.ComponentFormEditor.LocalStatus], _ParameterArray);
                            // With NeedBackup the edited values go through InsertParameters and
                            // the row itself is not updated or tagged here.
                            if (wordReplaceEditModel.NeedBackup)
                            {
                                InsertParameters(_Index, _ParameterArray, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], theLocalStatus);
                            }
                            else
                            {
                                // A row whose EditorTag is 0 gets EditorTag 2 in the same update;
                                // any other value is left as stored. The tag call below still
                                // receives the value read before this update.
                                if ((int)v1[HuiChuan.ComponentFormEditor.EditorTag] == 0) _ParameterArray.Add(HuiChuan.ComponentFormEditor.EditorTag, 2, false);

                                // The update is keyed on the row's own ComponentID and sends only
                                // the parameters the helper added, plus EditorTag when it was 0.
                                ComponentFormQueries.ExecuteUpdate(_Index, HuiChuan.ComponentFormEditor.ComponentID == (string)v1[HuiChuan.ComponentFormEditor.ComponentID], new Parameters[] { _ParameterArray });

                                // HasNoEditorTag chooses between creating a tag record with type
                                // Update and updating the existing one; the update passes 0 as its
                                // last argument.
                                if (HasNoEditorTag(_Index, v1))
                                    BTag.InsertTag(_Index, ComponentFormQueries.InitTag((long)v1[HuiChuan.ComponentFormEditor.ComponentID], ETagType.Update, theLocalStatus));
                                else
                                    BTag.UpdateTag(_Index, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], theLocalStatus, 0);
                            }
                        }
                    }
                    // The read of the progress value, the addition and SetValue run under
                    // LockObject so two callbacks cannot read the same value and overwrite each
                    // other's addition.
                    lock (LockObject)
                    {
                        int num = MyConvert.ToInt(aProgress.Value, 0);
                        // The amount added is the count of the whole Ids list, not of this
                        // callback's group; for example a value of 40 and 100 ids gives 140.
                        num += Ids.Count;
                        aProgress.SetValue(num);
                    }
                });
            }
            catch (Exception ex)
            {
                // Any exception from ParallelCount or a callback is written to the log under the
                // name "BComponentPage" and the method still returns null.
                new LogHelper("BComponentPage").SaveLog("批量替换", ex.ToString());
            }
            return null;
        }

        #endregion 替换

        #region 插入

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="ids"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <returns></returns>
        public static ValidResult InsertWord(Progress aProgress, long acc, List<int> ids, WordInsertEditModel wordInsertEditModel)
        {
            // The ids are copied into a long list one by one; this list is what ParallelCount
            // splits and what the progress step counts.
            List<long> list = new List<long>();
            foreach (int id in ids)
            {
                list.Add(id);
            }

            // Only the ticked text columns are read, so ApplyWordEditInsert can add text to those
            // columns alone.
            List<SqlColumn> _Columns = new List<SqlColumn>();

            if (wordInsertEditModel.BTitle) _Columns.Add(HuiChuan.ComponentFormEditor.Title);
            if (wordInsertEditModel.BJSCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentJS);
            if (wordInsertEditModel.BCSSCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentCSS);
            if (wordInsertEditModel.BCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentCode);

            // Repeat is read for every row; the tag update of an already tagged row takes it.
            _Columns.Add(HuiChuan.ComponentFormEditor.Repeat);

            // ComponentID, LocalStatus and EditorTag are always read: they key the update, build
            // the tag status and decide the EditorTag mark.
            _Columns.Add(HuiChuan.ComponentFormEditor.ComponentID);
            _Columns.Add(HuiChuan.ComponentFormEditor.LocalStatus);
            _Columns.Add(HuiChuan.ComponentFormEditor.EditorTag);

            var _Index = new DBIndex();
            try
            {
                // Each callback reads the rows of its group of ids with one query and handles them
                // in order.
                ParallelCount(list, listS =>
                {
                    // A cancel at the start leaves this group unread and its share of progress
                    // unadded.
                    if (aProgress != null && aProgress.IsCancel) return;
                    foreach (DataReaderItem v1 in ComponentFormQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentFormEditor.ComponentID == listS.ToArray()).Read())
                    {
                        // Returning mid-group keeps the rows already written and skips the
                        // progress step for this group.
                        if (aProgress != null && aProgress.IsCancel) return;

                        ParameterArray _ParameterArray = new ParameterArray();

                        string localStatus = (string)v1[HuiChuan.ComponentFormEditor.LocalStatus];

                        // The row changes only when ApplyWordEditInsert returns true, having
                        // filled _ParameterArray with the new column values.
                        bool needEdit = ApplyWordEditInsert(acc, localStatus, v1, wordInsertEditModel, ref _ParameterArray);

                        if (needEdit)
                        {
                            // The derived status uses the pending parameters, so it is computed
                            // only after the helper has run.
                            var theLocalStatus = GetParameterValue((string)v1[HuiChuan.ComponentFormEditor.LocalStatus], _ParameterArray);
                            // With NeedBackup set, the change goes to InsertParameters and the row
                            // is neither updated nor tagged.
                            if (wordInsertEditModel.NeedBackup)
                            {
                                InsertParameters(_Index, _ParameterArray, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], theLocalStatus);
                            }
                            else
                            {
                                // EditorTag 0 becomes 2 in the same write; other values stay as
                                // they are.
                                if ((int)v1[HuiChuan.ComponentFormEditor.EditorTag] == 0) _ParameterArray.Add(HuiChuan.ComponentFormEditor.EditorTag, 2, false);

                                ComponentFormQueries.ExecuteUpdate(_Index, HuiChuan.ComponentFormEditor.ComponentID == (string)v1[HuiChuan.ComponentFormEditor.ComponentID], new Parameters[] { _ParameterArray });

                                if (HasNoEditorTag(_Index, v1))
                                    BTag.InsertTag(_Index, ComponentFormQueries.InitTag((long)v1[HuiChuan.ComponentFormEditor.ComponentID], ETagType.Update, theLocalStatus));
                                else
                                    BTag.UpdateTag(_Index, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], theLocalStatus, (long)v1[HuiChuan.ComponentFormEditor.Repeat]);
                            }
                        }
                    }

                    // Progress is changed under LockObject so concurrent callbacks don't lose each
                    // other's additions; the amount added is the length of the full list.
                    lock (LockObject)
                    {
                        int num = MyConvert.ToInt(aProgress.Value, 0);
                        num += list.Count;
                        aProgress.SetValue(num);
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure anywhere in the run is logged rather than rethrown, and null is
                // returned either way.
                new LogHelper("BComponentPage").SaveLog("批量插入", ex.ToString());
            }
            return null;
        }

        #endregion 插入

        #region URL替换

        /// <summary>
        /// URL替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        /// <param name="aModel"></param>
        /// <returns></returns>
        public static ValidResult Replace(Progress aProgress, long acc, List<int> ids, URLEditModel aModel)
        {
            // The URL edit widens ids to long like the other methods; there is no NeedBackup
            // branch here.
            var Ids = (from e in ids
                       select (long)e).ToList();

            var _Index = new DBIndex();
            // The column list is fixed: only ComponentCode is offered to ApplyUrlEdit, and the id,
            // LocalStatus and EditorTag columns serve the update and tag.
            List<SqlColumn> _Columns = new List<SqlColumn> { HuiChuan.ComponentFormEditor.ComponentCode, HuiChuan.ComponentFormEditor.ComponentID, HuiChuan.ComponentFormEditor.LocalStatus, HuiChuan.ComponentFormEditor.EditorTag };
            try
            {
                // Each callback reads the rows of its group of ids and writes the changed ones one
                // by one.
                ParallelCount(Ids, list =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    foreach (DataReaderItem v1 in ComponentFormQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentFormEditor.ComponentID == list.ToArray()).Read())
                    {
                        // Cancelling between rows returns from the callback, leaving earlier rows
                        // written and skipping this group's progress step.
                        if (aProgress != null && aProgress.IsCancel) return;

                        ParameterArray _ParameterArray = new ParameterArray();

                        string localStatus = (string)v1[HuiChuan.ComponentFormEditor.LocalStatus];

                        // ApplyUrlEdit returns true only when this row's code changes, and leaves
                        // the new value in _ParameterArray.
                        bool needEdit = ApplyUrlEdit(acc, localStatus, v1, aModel, ref _ParameterArray);

                        if (needEdit)
                        {
                            // The status for the tag is derived after the helper so it reflects
                            // the pending parameters.
                            var theLocalStatus = GetParameterValue((string)v1[HuiChuan.ComponentFormEditor.LocalStatus], _ParameterArray);

                            // Rows with EditorTag 0 are marked with 2 in the same update; the tag
                            // calls below use the value read before it.
                            if ((int)v1[HuiChuan.ComponentFormEditor.EditorTag] == 0) _ParameterArray.Add(HuiChuan.ComponentFormEditor.EditorTag, 2, false);

                            // Every changed row is written directly, keyed by its ComponentID.
                            ComponentFormQueries.ExecuteUpdate(_Index, HuiChuan.ComponentFormEditor.ComponentID == (string)v1[HuiChuan.ComponentFormEditor.ComponentID], new Parameters[] { _ParameterArray });

                            // A new Update tag is inserted when HasNoEditorTag says so, otherwise
                            // the existing tag is updated with 0 as the last argument.
                            if (HasNoEditorTag(_Index, v1))
                                BTag.InsertTag(_Index, ComponentFormQueries.InitTag((long)v1[HuiChuan.ComponentFormEditor.ComponentID], ETagType.Update, theLocalStatus));
                            else
                                BTag.UpdateTag(_Index, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], theLocalStatus, 0);
                        }
                    }
                    // The progress addition under LockObject adds the full Ids count for each
                    // finished group.
                    lock (LockObject)
                    {
                        int num = MyConvert.ToInt(aProgress.Value, 0);
                        num += Ids.Count;
                        aProgress.SetValue(num);
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller always receives null.
                new LogHelper("BComponentPage").SaveLog("批量替换", ex.ToString());
            }
            return null;
        }
        #endregion URL替换

        #region 插入批次

        /// <summary>
        /// 插入批次
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aBindLevel"></param>
        /// <param name="aBindIDs"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static ValidResult InsertForm(Progress aProgress, EComponentBindLevel aBindLevel, string aBindIDs, List<int> ids)
        {
            // _SuccessCount gathers the rows reported by the batched updates, added under
            // LockObject; the method does not return it.
            int _SuccessCount = 0;

            DBIndex _Index = new DBIndex();

            var Ids = (from e in ids
                       select (long)e).ToList();

            ParallelCount(Ids, list =>
            {
                if (aProgress != null && aProgress.IsCancel) return;

                // BuildEditorCommand reads the rows of this group; ComponentBindings and
                // ComponentLevel are requested to compare them with the new values.
                DataReader _DataReader = BuildEditorCommand(list, new Column[] { HuiChuan.ComponentFormEditor.ComponentBindings, HuiChuan.ComponentFormEditor.ComponentLevel }).ExecuteDataReader(_Index);

                // list2 collects the row updates and list3 the tag commands, so each group's
                // writes are sent in two batches after all of its rows are read.
                List<Command> list2 = new List<Command>();
                List<Command> list3 = new List<Command>();

                foreach (DataReaderItem v1 in _DataReader.Read())
                {
                    // Cancelling mid-row returns before either batch is sent, so nothing in this
                    // group is written.
                    if (aProgress != null && aProgress.IsCancel) return;

                    object localForm_ComponentLevel = v1[HuiChuan.ComponentFormEditor.ComponentLevel];

                    // A row is skipped only when both its level and its bindings already equal the
                    // requested ones; a row with the same level but other bindings is rewritten
                    // with both.
                    if (BTag.CheckValue(HuiChuan.ComponentFormEditor.ComponentLevel, localForm_ComponentLevel, (int)aBindLevel))
                    {
                        object localForm_ComponentBindings = v1[HuiChuan.ComponentFormEditor.ComponentBindings];

                        if (BTag.CheckValue(HuiChuan.ComponentFormEditor.ComponentBindings, localForm_ComponentBindings, aBindIDs))
                        {
                            continue;
                        }
                    }
                    // Level and bindings are both put into the parameters whenever the row is not
                    // skipped.
                    ParameterArray _ParameterArray = new ParameterArray();
                    BTag.GetParameter(HuiChuan.ComponentFormEditor.ComponentLevel, (int)aBindLevel, ref _ParameterArray, true);
                    BTag.GetParameter(HuiChuan.ComponentFormEditor.ComponentBindings, aBindIDs, ref _ParameterArray, true);

                    // EditorTag 0 is raised to 2 in the same update; other values stay.
                    if ((int)v1[HuiChuan.ComponentFormEditor.EditorTag] == 0) _ParameterArray.Add(HuiChuan.ComponentFormEditor.EditorTag, 2, false);

                    // The update is built here but not run; it keys on the row's ComponentID and
                    // runs with the rest of list2.
                    var v6 = HuiChuan.ComponentFormEditor.Update(_ParameterArray, HuiChuan.ComponentFormEditor.ComponentID == (string)v1[HuiChuan.ComponentFormEditor.ComponentID]);
                    list2.Add(v6);

                    // HasNoEditorTag is checked while the rows are read, before the updates of
                    // this group run.
                    bool insertTag = HasNoEditorTag(_Index, v1);
                    string local = (string)v1[HuiChuan.ComponentFormEditor.LocalStatus];

                    // Without a tag an Update tag record is built; otherwise the existing tag's
                    // update is built with the EditorTag value read before the change.
                    if (insertTag)
                        list3.Add(BTag.InsertTagCommand((long)v1[HuiChuan.ComponentFormEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentForm, local, null));
                    else
                        list3.Add(BTag.UpdateTagCommand((long)v1[HuiChuan.ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], local, 0));
                }
                // The row updates run first as one call and the affected-row count is added to
                // _SuccessCount.
                if (list2.Count > 0)
                {
                    int num = Operation.ExecuteNonQuery(_Index, list2.ToArray());
                    lock (LockObject)
                    {
                        _SuccessCount += num;
                    }
                }
                // Tag commands run after the row updates of the same group; an empty list sends
                // nothing.
                if (list3.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, list3.ToArray());
                }
                // Progress is raised by the size of this group under LockObject, for example 30
                // ids in the group add 30.
                lock (LockObject)
                {
                    int num = MyConvert.ToInt(aProgress.Value, 0);
                    num += list.Count;
                    aProgress.SetValue(num);
                }
            });
            // The progress dialog is shown only after ParallelCount returns.
            aProgress.ShowDialog();

            return null;
        }

        #endregion 插入批次

        #region 修改

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static ValidResult Update(Progress aProgress, Column aColumn, object aValue, List<int> ids)
        {
            // _SuccessCount counts rows already holding the value plus rows whose update touched
            // at least one row; the method does not return it.
            int _SuccessCount = 0;
            DBIndex _Index = new DBIndex();

            // Valid checks the column and value first; on failure its result is returned and no
            // row is read. Its result is also used when building LocalStatus.
            ValidResult _Valid = Valid(aColumn, aValue);
            if (!_Valid.Code) return _Valid;

            var Ids = (from e in ids
                       select (long)e).ToList();

            ParallelCount(Ids, list =>
            {
                if (aProgress != null && aProgress.IsCancel) return;

                // Only the column being changed is requested, so its stored value can be compared
                // with aValue.
                DataReader _DataReader = BuildEditorCommand(list, new Column[] { aColumn }).ExecuteDataReader(_Index);

                // One Command is created for each group and reused for every row, with its
                // parameters and filter replaced before each execution.
                Command _Command = HuiChuan.ComponentFormEditor.Update();

                foreach (DataReaderItem v1 in _DataReader.Read())
                {
                    // Progress moves by one per row, under LockObject, before the row is checked
                    // or written, so a skipped row still counts.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return;

                        lock (LockObject)
                        {
                            int _Complete = MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref _Complete);
                            aProgress.SetValue(_Complete);
                        }
                    }

                    // When both values are non-null and CheckValue reports a match, the row counts
                    // as a success and nothing is written or tagged.
                    if (v1[aColumn] != null && aValue != null && BTag.CheckValue(aColumn, v1[aColumn], aValue))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                        continue;
                    }

                    // The stored LocalStatus is parsed as a list of LocalStatusModel;
                    // BuildLocalStatusJson turns it, the validation result and the column name
                    // into the new status.
                    List<LocalStatusModel> aEntity = MyJson.Deserialize<List<LocalStatusModel>>((string)v1[HuiChuan.ComponentFormEditor.LocalStatus]);

                    string localStatus = BuildLocalStatusJson(_Valid, aEntity, aColumn.Name);

                    // The parameters carry the new value, the row's EditorTag and the new status;
                    // a new array replaces the previous row's.
                    _Command.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], localStatus) };
                    // The filter is replaced too, so the shared command only ever touches the
                    // current row.
                    _Command.WhereBuilder = (HuiChuan.ComponentFormEditor.ComponentID == (string)v1[HuiChuan.ComponentFormEditor.ComponentID]);

                    // A success is counted only when the update reports at least one affected row.
                    if (_Command.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    // The tag is inserted or updated even when the update affected no row, using
                    // the same new status.
                    if (HasNoEditorTag(_Index, v1))
                        BTag.InsertTag(_Index, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentForm, localStatus, null);
                    else
                    {
                        BTag.UpdateTag(_Index, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], localStatus, 0);
                    }
                }
            });
            // Reaching here means validation passed, and the caller gets null regardless of how
            // many rows changed.
            return null;
        }

        #endregion 修改

        #region 删除

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="ids"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <returns></returns>
        public static ValidResult DeleteWord(Progress aProgress, long acc, List<int> ids, WordDeleteEditModel wordDeleteEditModel)
        {
            // Word deletion widens ids to long and follows the same read, decide and write steps
            // as the word insertion.
            var Ids = (from e in ids
                       select (long)e).ToList();

            // Only ticked text columns are read, so ApplyDeleteWordEdit can remove text from those
            // alone.
            List<SqlColumn> _Columns = new List<SqlColumn>();

            if (wordDeleteEditModel.BTitle) _Columns.Add(HuiChuan.ComponentFormEditor.Title);
            if (wordDeleteEditModel.BJSCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentJS);
            if (wordDeleteEditModel.BCSSCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentCSS);
            if (wordDeleteEditModel.BCode) _Columns.Add(HuiChuan.ComponentFormEditor.ComponentCode);

            // Repeat is read for every row; the tag update of an already tagged row takes it.
            _Columns.Add(HuiChuan.ComponentFormEditor.Repeat);

            // The id, LocalStatus and EditorTag columns are always read for the update, the tag
            // status and the EditorTag mark.
            _Columns.Add(HuiChuan.ComponentFormEditor.ComponentID);
            _Columns.Add(HuiChuan.ComponentFormEditor.LocalStatus);
            _Columns.Add(HuiChuan.ComponentFormEditor.EditorTag);

            var _Index = new DBIndex();

            try
            {
                // Each callback reads the rows of its group with one query and handles them in
                // order.
                ParallelCount(Ids, list =>
                 {
                     if (aProgress != null && aProgress.IsCancel) return;
                     foreach (DataReaderItem v1 in ComponentFormQueries.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentFormEditor.ComponentID == list.ToArray()).Read())
                     {
                         // A cancel between rows ends the callback, keeping earlier writes and
                         // skipping this group's progress step.
                         if (aProgress != null && aProgress.IsCancel) return;

                         ParameterArray _ParameterArray = new ParameterArray();

                         string localStatus = (string)v1[HuiChuan.ComponentFormEditor.LocalStatus];

                         // Unlike the replace and insert helpers, ApplyDeleteWordEdit takes no
                         // acc; it returns true when it filled parameters for a change.
                         bool needEdit = ApplyDeleteWordEdit(localStatus, v1, wordDeleteEditModel, ref _ParameterArray);

                         if (needEdit)
                         {
                             // The status for backup or tag is derived after the helper, from the
                             // stored LocalStatus and the pending parameters.
                             var theLocalStatus = GetParameterValue((string)v1[HuiChuan.ComponentFormEditor.LocalStatus], _ParameterArray);
                             // NeedBackup diverts the change to InsertParameters; the row is then
                             // neither updated nor tagged.
                             if (wordDeleteEditModel.NeedBackup)
                             {
                                 InsertParameters(_Index, _ParameterArray, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], theLocalStatus);
                             }
                             else
                             {
                                 // EditorTag 0 is turned into 2 as part of the same update.
                                 if ((int)v1[HuiChuan.ComponentFormEditor.EditorTag] == 0) _ParameterArray.Add(HuiChuan.ComponentFormEditor.EditorTag, 2, false);

                                 ComponentFormQueries.ExecuteUpdate(_Index, HuiChuan.ComponentFormEditor.ComponentID == (string)v1[HuiChuan.ComponentFormEditor.ComponentID], new Parameters[] { _ParameterArray });

                                 // The existing tag is updated with the row's Repeat value; a row
                                 // without a tag gets a new Update tag instead.
                                 if (HasNoEditorTag(_Index, v1))
                                     BTag.InsertTag(_Index, ComponentFormQueries.InitTag((long)v1[HuiChuan.ComponentFormEditor.ComponentID], ETagType.Update, theLocalStatus));
                                 else
                                     BTag.UpdateTag(_Index, (long)v1[HuiChuan.ComponentFormEditor.ComponentID], ELocalMateriayType.ComponentForm, (int)v1[HuiChuan.ComponentFormEditor.EditorTag], theLocalStatus, (long)v1[HuiChuan.ComponentFormEditor.Repeat]);
                             }
                         }
                     }
                     // The progress step under LockObject adds the full Ids count once the group
                     // is done.
                     lock (LockObject)
                     {
                         int num = MyConvert.ToInt(aProgress.Value, 0);
                         num += Ids.Count;
                         aProgress.SetValue(num);
                     }
                 });
            }
            catch (Exception ex)
            {
                // Exceptions are logged under the same name as the other word edits and not
                // rethrown.
                new LogHelper("BComponentPage").SaveLog("批量替换", ex.ToString());
            }
            // The caller always gets null from this method.
            return null;
        }

        #endregion 删除
    }
}
