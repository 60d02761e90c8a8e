/*
 * Runs bulk edits over component rows of the Huichuan_Component index: regex word replacement,
 * word insertion, word deletion, URL edits, setting one column to a value, and setting bind level
 * together with bindings. Each method splits its IDs with BSplit.SplitArray and processes the
 * batches in parallel. For each row it reads ComponentID, LocalStatus, EditorTag and Repeat, lets
 * a per-row helper decide on changes and fill a ParameterArray, then writes the row and inserts or
 * updates its tag record through BTag. The word edits can instead hand the parameters to
 * InsertParameters when backup is requested. Progress and cancellation go through an optional
 * Progress object, whose read-modify-write updates are serialized by locking the shared
 * EmptyValueKey object.
 */
using ComponentSearchData;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentSearchThreePic
    {
        /// <summary>
        /// Applies a regex replacement to each listed component, and only rows for which
        /// WordEditReplaceRow returns true are written. aProgress may be null, in which case no
        /// cancellation check or progress reporting happens.
        /// </summary>
        public static void WordReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.WordReplaceEditModel wordReplaceEditModel)
        {
            // The regex is built from the pattern before the next step can clear it, so _Regex
            // keeps the caller's pattern even when PrimitiveWord becomes null. An invalid or null
            // pattern throws here, before any row is read.
            Regex _Regex = new Regex(wordReplaceEditModel.PrimitiveWord);
            // Only this exact pattern string is cleared, and the caller's model is changed in
            // place, so the caller sees PrimitiveWord as null afterwards; any other pattern is
            // kept as is.
            if (wordReplaceEditModel.PrimitiveWord == "^.{1,}$")
            {
                wordReplaceEditModel.PrimitiveWord = null;
            }
            // The column list is built once and shared read-only by all parallel batches, and each
            // batch converts it with ToArray for its own query.
            DBIndex _Index = DBIndex.Huichuan_Component;
            List<SqlColumn> _Columns = new List<SqlColumn> {
                 ComponentSeacherThreePicEditor.ComponentID,
                 ComponentSeacherThreePicEditor.LocalStatus,
                 ComponentSeacherThreePicEditor.EditorTag,
                 ComponentSeacherThreePicEditor.Repeat
           };
            // Each element from SplitArray is one batch of IDs queried together. Batches run
            // concurrently, so rows from different batches are written in no fixed order.
            Parallel.ForEach(BSplit.SplitArray(Ids), list =>
            {
                // Returning here ends only this batch's delegate. Parallel.ForEach still starts
                // the remaining batches, and each of them sees IsCancel and returns at once.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // One query fetches every row whose ComponentID is in the batch, and IDs with no
                // row yield nothing and are skipped without notice.
                DataReader result = ComponentSearchRepository.SelectComponents(_Index, _Columns.ToArray(),
                    ComponentSeacherThreePicEditor.ComponentID == list.ToArray());
                foreach (DataReaderItem item in result.Read())
                {
                    // Cancellation is also checked per row, so it can stop a batch midway. Rows
                    // already written stay written, and this batch then skips its progress update.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A fresh ParameterArray per row, passed by ref, collects the column changes
                    // the helper decides on, so values from one row never carry into the next.
                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)item[ComponentSeacherThreePicEditor.LocalStatus];
                    if (WordEditReplaceRow(acc, localstatus, item, wordReplaceEditModel, _Regex, ref parameterArray))
                    {
                        // The new LocalStatus text is derived from the row's old LocalStatus and
                        // the collected parameters, and is then used for either the backup or the
                        // tag record.
                        string localStatus = SerializeLocalStatus(localstatus, parameterArray);                     
                        // When backup is requested, InsertParameters receives the parameters and
                        // new status. In that case the row is not updated here, EditorTag is not
                        // set and no tag is written.
                        if (wordReplaceEditModel.NeedBackup)
                        {//备份旧数据
                            InsertParameters(_Index, parameterArray, (long)item[ComponentSeacherThreePicEditor.ComponentID], localStatus);
                        }
                        else
                        {
                            // Rows whose EditorTag is still 0 get EditorTag 2 added to the same
                            // update, so the flag is written together with the edited columns.
                            if (((int)item[ComponentSeacherThreePicEditor.EditorTag]) == 0)
                            {
                                parameterArray.Add(ComponentSeacherThreePicEditor.EditorTag, 2,false);
                            }
                            // The update is filtered by this row's ComponentID and carries only
                            // this row's parameters.
                            ComponentSearchRepository.UpdateComponents(_Index, ComponentSeacherThreePicEditor.ComponentID == (string)item[ComponentSeacherThreePicEditor.ComponentID], new Parameters[] { parameterArray });
                            // HasNoEditorTag chooses between inserting a new tag record with
                            // ETagType.Update and updating the existing one, and both receive the
                            // serialized LocalStatus. UpdateTag gets the EditorTag value read
                            // before this update, not the 2 just written.
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentSearchRepository.BuildTagParameterSet((long)item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Update, localStatus));
                            }
                            else
                            {
                                // WordReplace passes 0 as the last UpdateTag argument, where
                                // WordInsert and WordDelete pass the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)item[ComponentSeacherThreePicEditor.EditorTag], localStatus, 0);
                            }
                        }
                    }
                }
                // Progress is advanced once per finished batch, by adding Ids.Count to the current
                // value.
                if (aProgress != null)
                {
                    // The lock makes the read, the addition and SetValue one step, so two batches
                    // finishing together cannot overwrite each other's increment.
                    lock (EmptyValueKey)
                    {
                        int progressValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value);
                        progressValue = progressValue + Ids.Count;
                        aProgress.SetValue(progressValue);
                    }
                }
            });
        }

        /// <summary>
        /// Follows the same flow as WordReplace, with ProcessWordEditRow deciding each row from
        /// wordInsertEditModel, and no regex is involved.
        /// </summary>
        public static void WordInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.WordInsertEditModel wordInsertEditModel)
        {
            DBIndex _Index = DBIndex.Huichuan_Component;
            List<SqlColumn> _Columns = new List<SqlColumn> {
                 ComponentSeacherThreePicEditor.ComponentID,ComponentSeacherThreePicEditor.LocalStatus,ComponentSeacherThreePicEditor.EditorTag,ComponentSeacherThreePicEditor.Repeat
            };
            Parallel.ForEach(BSplit.SplitArray(Ids), list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader result = ComponentSearchRepository.SelectComponents(_Index, _Columns.ToArray(),
                    ComponentSeacherThreePicEditor.ComponentID == list.ToArray());
                foreach (DataReaderItem item in result.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)item[ComponentSeacherThreePicEditor.LocalStatus];
                    if (ProcessWordEditRow(acc, localstatus, item, wordInsertEditModel, ref parameterArray))
                    {
                        string localStatus = SerializeLocalStatus(localstatus, parameterArray);
                        if (wordInsertEditModel.NeedBackup)
                        {//备份旧数据
                            InsertParameters(_Index, parameterArray, (long)item[ComponentSeacherThreePicEditor.ComponentID], localStatus);
                        }
                        else
                        {
                            if (((int)item[ComponentSeacherThreePicEditor.EditorTag]) == 0)
                            {
                                parameterArray.Add(ComponentSeacherThreePicEditor.EditorTag, 2,false);
                            }
                            ComponentSearchRepository.UpdateComponents(_Index, ComponentSeacherThreePicEditor.ComponentID == (string)item[ComponentSeacherThreePicEditor.ComponentID], new Parameters[] { parameterArray });
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentSearchRepository.BuildTagParameterSet((long)item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Update, localStatus));
                            }
                            else
                            {
                                // Here the row's Repeat value is passed through to UpdateTag.
                                BTag.UpdateTag(_Index, (long)item[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)item[ComponentSeacherThreePicEditor.EditorTag], localStatus, (long)item[ComponentSeacherThreePicEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (EmptyValueKey)
                    {
                        int progressValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value);
                        progressValue = progressValue + Ids.Count;
                        aProgress.SetValue(progressValue);
                    }
                }
            });
        }

        /// <summary>
        /// Follows the same flow as WordInsert but takes no account argument, and WordEditDeleteRow
        /// decides each row from wordDeleteEditModel alone.
        /// </summary>
        public static void WordDelete(Prilarix.Common.Progress aProgress, List<long> Ids, Prilarix.ExControl.WordDeleteEditModel wordDeleteEditModel)
        {
            DBIndex _Index = DBIndex.Huichuan_Component;
            List<SqlColumn> _Columns = new List<SqlColumn> {
                 ComponentSeacherThreePicEditor.ComponentID,ComponentSeacherThreePicEditor.LocalStatus,ComponentSeacherThreePicEditor.EditorTag,ComponentSeacherThreePicEditor.Repeat
            };
            Parallel.ForEach(BSplit.SplitArray(Ids), list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader result = ComponentSearchRepository.SelectComponents(_Index, _Columns.ToArray(),
                    ComponentSeacherThreePicEditor.ComponentID == list.ToArray());
                foreach (DataReaderItem item in result.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)item[ComponentSeacherThreePicEditor.LocalStatus];
                    if (WordEditDeleteRow(localstatus, item, wordDeleteEditModel, ref parameterArray))
                    {
                        string localStatus = SerializeLocalStatus(localstatus, parameterArray);

                        if (wordDeleteEditModel.NeedBackup)
                        {//备份旧数据
                            InsertParameters(_Index, parameterArray, (long)item[ComponentSeacherThreePicEditor.ComponentID], localStatus);
                        }
                        else
                        {
                            if (((int)item[ComponentSeacherThreePicEditor.EditorTag]) == 0)
                            {
                                parameterArray.Add(ComponentSeacherThreePicEditor.EditorTag, 2,false);
                            }
                            ComponentSearchRepository.UpdateComponents(_Index, ComponentSeacherThreePicEditor.ComponentID == (string)item[ComponentSeacherThreePicEditor.ComponentID], new Parameters[] { parameterArray });
                            if (HasNoEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, ComponentSearchRepository.BuildTagParameterSet((long)item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Update, localStatus));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)item[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)item[ComponentSeacherThreePicEditor.EditorTag], localStatus, (long)item[ComponentSeacherThreePicEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (EmptyValueKey)
                    {
                        int progressValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value);
                        progressValue = progressValue + Ids.Count;
                        aProgress.SetValue(progressValue);
                    }
                }
            });
        }

        /// <summary>
        /// Edits URLs with the same batch flow but has no backup branch: every row accepted by
        /// ProcessUrlEditRow is updated and tagged directly.
        /// </summary>
        public static void URLEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, Prilarix.ExControl.URLEditModel aModel)
        {
            DBIndex _Index = DBIndex.Huichuan_Component;
            List<SqlColumn> _Columns = new List<SqlColumn> {
                 ComponentSeacherThreePicEditor.ComponentID, ComponentSeacherThreePicEditor.LocalStatus, ComponentSeacherThreePicEditor.EditorTag,ComponentSeacherThreePicEditor.Repeat
            };
            Parallel.ForEach(BSplit.SplitArray(Ids), list =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader result = ComponentSearchRepository.SelectComponents(_Index, _Columns.ToArray(),
                    ComponentSeacherThreePicEditor.ComponentID == list.ToArray());
                foreach (DataReaderItem item in result.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)item[ComponentSeacherThreePicEditor.LocalStatus];
                    if (ProcessUrlEditRow(acc, localstatus, item, aModel, ref parameterArray))
                    {
                        string localStatus = SerializeLocalStatus(localstatus, parameterArray);

                        if (((int)item[ComponentSeacherThreePicEditor.EditorTag]) == 0)
                        {
                            parameterArray.Add(ComponentSeacherThreePicEditor.EditorTag, 2, false);
                        }
                        ComponentSearchRepository.UpdateComponents(_Index, ComponentSeacherThreePicEditor.ComponentID == (string)item[ComponentSeacherThreePicEditor.ComponentID], new Parameters[] { parameterArray });
                        if (HasNoEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, ComponentSearchRepository.BuildTagParameterSet((long)item[ComponentSeacherThreePicEditor.ComponentID], ETagType.Update, localStatus));
                        }
                        else
                        {
                            // As in WordReplace, 0 is passed as the last UpdateTag argument.
                            BTag.UpdateTag(_Index, (long)item[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)item[ComponentSeacherThreePicEditor.EditorTag], localStatus, 0);
                        }
                    }
                }
                if (aProgress != null)
                {
                    lock (EmptyValueKey)
                    {
                        int progressValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value);
                        progressValue = progressValue + Ids.Count;
                        aProgress.SetValue(progressValue);
                    }
                }
            });
        }

        /// <summary>
        /// Sets aColumn to aValue on every component returned by the account query, and returns the
        /// total ID count with the number of rows counted as successful. A row counts when
        /// BTag.CheckValue finds it already holds the value, or when its update affects at least
        /// one row. Example: 5 IDs, 3 already equal, 1 update succeeding and 1 affecting nothing
        /// give ValidResult(5, 4). After a cancel the total is still 5, while the success count
        /// covers only the rows reached.
        /// </summary>
        public static ValidResult SimpleEdit(Prilarix.Common.Progress aProgress, Column aColumn, object aValue, long acc)
        {
            DBIndex _Index = DBIndex.Huichuan_Component;
            ValidResult _Valid = null;
            int _SuccessCount = 0;
            // The IDs come from the account relation query, with acc cast to int, and not from the
            // caller.
            List<long> ids = DBApp.LoadAllIDsEx(_Index, SComponentAllRelation.Query((int)acc));
            // With no IDs nothing is read or reported, and the result is ValidResult(0, 0).
            if (ids.Count > 0)
            {
                if (aProgress != null)
                {
                    // The maximum is the ID count because this method advances progress by one for
                    // each row read.
                    aProgress.SetMax(ids.Count);
                    aProgress.SetValue(0);
                }
                // Unlike the word edits, these batches run under aParallelOptions.
                Parallel.ForEach(BSplit.SplitArray(ids), aParallelOptions, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each batch selects aColumn through BuildSelectCommand, and the loop also
                    // reads LocalStatus, EditorTag and ComponentID from each row.
                    DataReader result = BuildSelectCommand(list, new Column[] { aColumn }).ExecuteDataReader(_Index);
                    // One update command is made per batch, inside the delegate, so parallel
                    // batches never share it. Its Parameters and WhereBuilder are replaced for
                    // each row before it runs.
                    Command command = ComponentSeacherThreePicEditor.Update();
                    foreach (DataReaderItem dataReaderItem in result.Read())
                    {                   
                        // Progress is counted before the row is checked, so rows that already
                        // match and rows that get updated both advance it by one.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            lock (EmptyValueKey)
                            {
                                int progressValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value);
                                ++progressValue;
                                aProgress.SetValue(progressValue);
                            }
                        }
                        object _localStatus = dataReaderItem[aColumn];
                        // A null current value or a null aValue always takes the update path. Only
                        // a non-null match counts as a success without writing.
                        if (_localStatus != null && aValue != null && BTag.CheckValue(aColumn, _localStatus, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else
                        {
                            // The row's LocalStatus JSON is parsed into models so
                            // UpdateLocalStatusJson can produce the text for this column name.
                            // That text goes into both the update parameters and the tag record.
                            List<LocalStatusModel> localStatusModels = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)dataReaderItem[ComponentSeacherThreePicEditor.LocalStatus]);
                            string _validcolumn = UpdateLocalStatusJson(_Valid, localStatusModels, aColumn.Name);
                            command.Parameters = new[] { BuildColumnParameters(aColumn, aValue, (int)dataReaderItem[ComponentSeacherThreePicEditor.EditorTag], _validcolumn) };
                            command.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == (string)dataReaderItem[ComponentSeacherThreePicEditor.ComponentID];
                            // Success is counted with Interlocked because batches run
                            // concurrently. An update affecting zero rows is not counted, but the
                            // tag step below still runs.
                            if (command.ExecuteNonQuery(_Index) > 0)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                            }
                            if (HasNoEditorTag(_Index, dataReaderItem))
                            {
                                // New tag records here are inserted with 0, 0 and null as the
                                // remaining arguments, and the text from UpdateLocalStatusJson as
                                // the status.
                                BTag.InsertTag(_Index, (long)dataReaderItem[ComponentSeacherThreePicEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentSearchThreePic, _validcolumn, null);
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)dataReaderItem[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)dataReaderItem[ComponentSeacherThreePicEditor.EditorTag], _validcolumn, 0);
                            }
                        }
                    }                                     
                });
            }
            return new ValidResult(ids.Count, _SuccessCount);
        }

        /// <summary>
        /// Sets ComponentLevel to aBindLevel and ComponentBindings to aBindIDs on every component
        /// of the current user's account, and counts affected rows from the batched updates.
        /// </summary>
        public static ValidResult LocalBindingsEdit(Prilarix.Common.Progress aProgress, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            DBIndex _Index = DBIndex.Huichuan_Component;
            int _SuccessCount = 0;
            // The account comes from User.Acc rather than from a parameter.
            long acc = User.Acc;
            List<long> ids = DBApp.LoadAllIDsEx(_Index, SComponentAllRelation.Query((int)acc));
            if (ids.Count > 0)
            {
                if (aProgress != null)
                {
                    aProgress.SetMax(ids.Count);
                    aProgress.SetValue(0);
                }
                Parallel.ForEach(BSplit.SplitArray(ids), aParallelOptions, list =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each batch reads the bind level and bindings columns. Updates and tag
                    // commands are queued per batch and run together after the loop.
                    DataReader result = BuildSelectCommand(list, new Column[] { ComponentSeacherThreePicEditor.ComponentBindings, ComponentSeacherThreePicEditor.ComponentLevel }).ExecuteDataReader(_Index);
                    List<Command> commands = new List<Command>();
                    List<Command> filterColumnvalues = new List<Command>();
                    foreach (DataReaderItem dataReaderItem in result.Read())
                    {
                        // Returning here discards this batch's queued commands, so a cancel midway
                        // through a batch writes nothing for that batch and skips its progress
                        // update.
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        object levelValue = dataReaderItem[ComponentSeacherThreePicEditor.ComponentLevel];
                        // A row is skipped only when both its level and its bindings already
                        // match. A matching level with different bindings, or any other level,
                        // gets both columns rewritten.
                        if (BTag.CheckValue(ComponentSeacherThreePicEditor.ComponentLevel, levelValue, (int)aBindLevel))
                        {
                            object _filterValue = dataReaderItem[ComponentSeacherThreePicEditor.ComponentBindings];
                            if (BTag.CheckValue(ComponentSeacherThreePicEditor.ComponentBindings, _filterValue, aBindIDs))
                            {
                                continue;
                            }                           
                        }
                        // Both values go through BTag.GetParameter into one ParameterArray, so
                        // level and bindings are written in a single update per row.
                        ParameterArray parameterArray = new ParameterArray();
                        BTag.GetParameter(ComponentSeacherThreePicEditor.ComponentLevel, (int)aBindLevel
                            , ref parameterArray, true);

                        BTag.GetParameter(ComponentSeacherThreePicEditor.ComponentBindings, aBindIDs
                            , ref parameterArray, true);
                      
                        if (((int)dataReaderItem[ComponentSeacherThreePicEditor.EditorTag]) == 0)
                        {
                            parameterArray.Add(ComponentSeacherThreePicEditor.EditorTag, 2, false);
                        }
                        commands.Add(ComponentSeacherThreePicEditor.Update(parameterArray, ComponentSeacherThreePicEditor.ComponentID == (string)dataReaderItem[ComponentSeacherThreePicEditor.ComponentID]));
                        // Tag commands carry the LocalStatus text read from the row, unchanged.
                        if (HasNoEditorTag(_Index, dataReaderItem))
                        {
                            filterColumnvalues.Add(BTag.InsertTagCommand((long)dataReaderItem[ComponentSeacherThreePicEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentSearchThreePic, (string)dataReaderItem[ComponentSeacherThreePicEditor.LocalStatus], null));
                        }
                        else
                        {
                            filterColumnvalues.Add(BTag.UpdateTagCommand((long)dataReaderItem[ComponentSeacherThreePicEditor.ComponentID], ELocalMateriayType.ComponentSearchThreePic, (int)dataReaderItem[ComponentSeacherThreePicEditor.EditorTag], (string)dataReaderItem[ComponentSeacherThreePicEditor.LocalStatus], 0));
                        }
                    }
                    if (commands.Count > 0)
                    {
                        // The affected-row total of the batch's update commands is added to
                        // _SuccessCount under the lock. For example, three queued updates that
                        // each hit one row add 3.
                        int result2 = Operation.ExecuteNonQuery(_Index, commands.ToArray());
                        lock (EmptyValueKey)
                        {
                            _SuccessCount += result2;
                        }
                    }
                    if (filterColumnvalues.Count > 0)
                    {
                        // The tag commands run after the updates, and their result is not counted.
                        Operation.ExecuteNonQuery(_Index, filterColumnvalues.ToArray());
                    }
                    // Progress advances by this batch's size, list.Count, so with the value at 10
                    // and a batch of 3 IDs it becomes 13. Skipped rows count toward it too.
                    if (aProgress != null)
                    {
                        lock (EmptyValueKey)
                        {
                            int progressValue = Prilarix.Common.MyConvert.ToInt(aProgress.Value);
                            progressValue = progressValue + list.Count;
                            aProgress.SetValue(progressValue);
                        }
                    }
                });
            }
            // Rows skipped as already matching are not counted as successes here, unlike in
            // SimpleEdit, so the success count can be below the total even when nothing failed.
            return new ValidResult(ids.Count, _SuccessCount);
        }
    }
}
