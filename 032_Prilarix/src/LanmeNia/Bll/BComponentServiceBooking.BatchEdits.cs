/*
 * Applies bulk edits to component service booking rows picked by ID: word deletion, regex word
 * replacement, word insertion, URL edits, column values taken from a validation setting, and a
 * bind level with bind IDs. Each method walks the IDs through ListIntIterator.ForEach with a chunk
 * argument of 1000, reads the chunk's rows, decides per row whether a change is needed, writes it,
 * and then inserts or updates a tag for that row through BTag, choosing by HasZeroEditorTag. In
 * the word edits, NeedBackup sends the change to InsertParameters instead of writing the row. A
 * non-null Progress is polled for cancellation before each chunk and each row, and it is advanced
 * under restoreLockKey, the one lock all these methods share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ComponentBookingOps;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.LanmeNia.Bll;
using Prilarix.LanmeNia.Model;
using Prilarix.HuiChuan.Common;

namespace Prilarix.LanmeNia.Bll
{
    using LanmeNia = Prilarix.Data.V3.HuiChuan;

    public partial class BComponentServiceBooking
    {
        /// <summary>
        /// Deletes words from the booking rows for aIDs. The DeleteWord overload decides per row
        /// whether anything changes and what. Changed rows are either backed up through
        /// InsertParameters or updated in place and tagged.
        /// </summary>
        public static void DeleteWord(IEnumerable<long> aIDs, Prilarix.ExControl.WordDeleteEditModel aModel, Prilarix.Common.Progress aProgress)
        {
            // One DBIndex serves every query, update and tag call for the whole run.
            var _Index = new DBIndex();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Every column read later through item[...] must be in this list, including
            // ComponentID, LocalStatus, EditorTag and Repeat, or the indexer lookups below have
            // nothing to read.
            List<SqlColumn> _Columns = new List<SqlColumn>()
            {
                LanmeNia.ComponentServiceBookingEditor.ComponentID,
                LanmeNia.ComponentServiceBookingEditor.DictName,
                LanmeNia.ComponentServiceBookingEditor.ComponentDescription,
                LanmeNia.ComponentServiceBookingEditor.ServiceBookingName,
                LanmeNia.ComponentServiceBookingEditor.UnitTitle,
                LanmeNia.ComponentServiceBookingEditor.Year,
                LanmeNia.ComponentServiceBookingEditor.Month,
                LanmeNia.ComponentServiceBookingEditor.ExRTF,
                LanmeNia.ComponentServiceBookingEditor.LocalStatus,
                LanmeNia.ComponentServiceBookingEditor.EditorTag,
                LanmeNia.ComponentServiceBookingEditor.Repeat
            };
            // The callback receives a list of IDs. Progress is advanced by that list's Count, not
            // by the number of rows the query actually returns.
            ListIntIterator.ForEach(aIDs, (list) =>
            {
                // Returning ends only this chunk's callback. Any later chunk reaches this same
                // check and returns at once, so a cancel stops further work without throwing.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (var item in BookingCommands.QueryBookingReader(_Index, _Columns.ToArray(), LanmeNia.ComponentServiceBookingEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Rows of this chunk handled before the cancel are already written, and
                        // returning here also skips this chunk's progress step.
                        return;
                    }
                    // A new ParameterArray for each row keeps one row's collected values out of
                    // the next row's update.
                    ParameterArray paras = new ParameterArray();
                    string oldStatus = (string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus];
                    // The overload fills paras through ref. When it returns false, the row gets no
                    // update, backup or tag.
                    if (DeleteWord(oldStatus, item, aModel, ref paras))
                    {
                        // The tag number is derived from the row's old LocalStatus together with
                        // the collected parameters, and it is what the backup or tag call stores.
                        string tagNumber = GetParameterValue(oldStatus, paras);
                        // With NeedBackup, the change goes only to InsertParameters. The row
                        // itself is not updated and no tag is written here.
                        if (aModel.NeedBackup)
                        {
                            InsertParameters(_Index, paras, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], tagNumber);
                        }
                        else
                        {
                            // For example, a row read with EditorTag 0 is written with EditorTag 2
                            // in the same update. A row with any other value keeps its EditorTag.
                            if ((int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag] == 0)
                            {
                                paras.Add(LanmeNia.ComponentServiceBookingEditor.EditorTag, 2);
                            }
                            // The filter matches the row's own ComponentID, and the update carries
                            // a single parameter set built from paras.
                            BookingCommands.UpdateBookingRecords(_Index, LanmeNia.ComponentServiceBookingEditor.ComponentID == (string)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], new Parameters[] { paras });
                            // This runs after the row update. Its result picks between inserting a
                            // new Update tag and updating the existing tag.
                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, BookingCommands.BuildTagFilterParameters((long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ETagType.Update, tagNumber));
                            }
                            else
                            {
                                // The row's Repeat value is passed as the last argument here,
                                // whereas ReplaceWord and InsertURL pass 0.
                                BTag.UpdateTag(_Index, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], tagNumber, (long)item[LanmeNia.ComponentServiceBookingEditor.Repeat]);
                            }
                        }
                    }
                }
                // The lock makes the read, add and write of the progress value a single step. For
                // example, a value of 2000 and a chunk of 1000 IDs gives 3000.
                if (aProgress != null)
                lock (restoreLockKey)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }, 1000);
            // The saved count is aIDs.Count(), the full number requested even after a cancel, and
            // it enumerates aIDs once more.
            sw.Stop();
            sw.SaveTime(MethodBase.GetCurrentMethod(), aIDs.Count());
        }
        /// <summary>
        /// Replaces words in the booking rows for aIDs, following the same read, change,
        /// backup-or-update, tag and progress steps as DeleteWord. ApplyWordReplace receives a
        /// compiled pattern and the current user's ACC value.
        /// </summary>
        public static void ReplaceWord(IEnumerable<long> aIDs, Prilarix.ExControl.WordReplaceEditModel aModel, Prilarix.Common.Progress aProgress)
        {
            // Read once before any row is processed and passed unchanged to every row.
            long numacc = SystemUser.CurrentUser.ACC;
            var _Index = new DBIndex();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            List<SqlColumn> _Columns = new List<SqlColumn>()
            {
                LanmeNia.ComponentServiceBookingEditor.ComponentID,
                LanmeNia.ComponentServiceBookingEditor.DictName,
                LanmeNia.ComponentServiceBookingEditor.ComponentDescription,
                LanmeNia.ComponentServiceBookingEditor.ServiceBookingName,
                LanmeNia.ComponentServiceBookingEditor.UnitTitle,
                LanmeNia.ComponentServiceBookingEditor.Year,
                LanmeNia.ComponentServiceBookingEditor.Month,
                LanmeNia.ComponentServiceBookingEditor.ExRTF,
                LanmeNia.ComponentServiceBookingEditor.LocalStatus,
                LanmeNia.ComponentServiceBookingEditor.EditorTag,
                LanmeNia.ComponentServiceBookingEditor.Repeat
            };
            // The pattern is built once and shared by all rows. An invalid pattern throws
            // ArgumentException and a null one throws ArgumentNullException, both before any row
            // is read or written.
            Regex _Regex = new Regex(aModel.ReplaceSource);
            ListIntIterator.ForEach(aIDs, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (var item in BookingCommands.QueryBookingReader(_Index, _Columns.ToArray(), LanmeNia.ComponentServiceBookingEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray paras = new ParameterArray();
                    string oldStatus = (string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus];
                    // ApplyWordReplace fills paras and returns whether the row is to be written. A
                    // false result leaves the row untouched.
                    if (ApplyWordReplace(numacc, oldStatus, item, aModel, _Regex, ref paras))
                    {
                        // This reads LocalStatus from the row again, which gives the same string
                        // as oldStatus.
                        string tagNumber = GetParameterValue((string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus], paras);
                        if (aModel.NeedBackup)
                        {
                            InsertParameters(_Index, paras, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], tagNumber);
                        }
                        else
                        {
                            // A zero EditorTag is written as 2 together with the replaced text.
                            if ((int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag] == 0)
                            {
                                paras.Add(LanmeNia.ComponentServiceBookingEditor.EditorTag, 2);
                            }
                            BookingCommands.UpdateBookingRecords(_Index, LanmeNia.ComponentServiceBookingEditor.ComponentID == (string)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], new Parameters[] { paras });
                            // The tag choice is made after the row update has run.
                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, BookingCommands.BuildTagFilterParameters((long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ETagType.Update, tagNumber));
                            }
                            else
                            {
                                // The last argument is 0 here, not the row's Repeat value.
                                BTag.UpdateTag(_Index, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], tagNumber, 0);
                            }
                        }
                    }
                }
                // Progress grows by the chunk's ID count under the shared lock, whatever number of
                // rows matched.
                if (aProgress != null)
                lock (restoreLockKey)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }, 1000);
            sw.Stop();
            sw.SaveTime(MethodBase.GetCurrentMethod(), aIDs.Count());
        }
        /// <summary>
        /// Inserts words into the booking rows for aIDs through ApplyWordInsert, with the same
        /// backup-or-update, tag and progress handling as ReplaceWord. The tag update passes the
        /// row's Repeat value.
        /// </summary>
        public static void InsertWord(IEnumerable<long> aIDs, Prilarix.ExControl.WordInsertEditModel aModel, Prilarix.Common.Progress aProgress)
        {
            long numacc = SystemUser.CurrentUser.ACC;
            var _Index = new DBIndex();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            List<SqlColumn> _Columns = new List<SqlColumn>()
            {
                LanmeNia.ComponentServiceBookingEditor.ComponentID,
                LanmeNia.ComponentServiceBookingEditor.DictName,
                LanmeNia.ComponentServiceBookingEditor.ComponentDescription,
                LanmeNia.ComponentServiceBookingEditor.ServiceBookingName,
                LanmeNia.ComponentServiceBookingEditor.UnitTitle,
                LanmeNia.ComponentServiceBookingEditor.Year,
                LanmeNia.ComponentServiceBookingEditor.Month,
                LanmeNia.ComponentServiceBookingEditor.ExRTF,
                LanmeNia.ComponentServiceBookingEditor.LocalStatus,
                LanmeNia.ComponentServiceBookingEditor.EditorTag,
                LanmeNia.ComponentServiceBookingEditor.Repeat
            };
            ListIntIterator.ForEach(aIDs, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (var item in BookingCommands.QueryBookingReader(_Index, _Columns.ToArray(), LanmeNia.ComponentServiceBookingEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray paras = new ParameterArray();
                    string oldStatus = (string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus];
                    // ApplyWordInsert fills paras and returns whether the row changes. It receives
                    // the user's ACC value, the old LocalStatus and the model.
                    if (ApplyWordInsert(numacc, oldStatus, item, aModel, ref paras))
                    {
                        string tagNumber = GetParameterValue((string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus], paras);
                        // A backup run only records the parameters and leaves the row and its tag
                        // as they are.
                        if (aModel.NeedBackup)
                        {
                            InsertParameters(_Index, paras, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], tagNumber);
                        }
                        else
                        {
                            if ((int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag] == 0)
                            {
                                paras.Add(LanmeNia.ComponentServiceBookingEditor.EditorTag, 2);
                            }
                            BookingCommands.UpdateBookingRecords(_Index, LanmeNia.ComponentServiceBookingEditor.ComponentID == (string)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], new Parameters[] { paras });

                            if (HasZeroEditorTag(_Index, item))
                            {
                                BTag.InsertTag(_Index, BookingCommands.BuildTagFilterParameters((long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ETagType.Update, tagNumber));
                            }
                            else
                            {
                                // The row's Repeat value goes to UpdateTag, as it does in
                                // DeleteWord.
                                BTag.UpdateTag(_Index, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], tagNumber, (long)item[LanmeNia.ComponentServiceBookingEditor.Repeat]);
                            }
                        }
                    }
                }
                if (aProgress != null)
                lock (restoreLockKey)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }, 1000);
            sw.Stop();
            sw.SaveTime(MethodBase.GetCurrentMethod(), aIDs.Count());
        }
        /// <summary>
        /// Applies URL edits to the booking rows for aIDs. There is no backup branch, so every row
        /// that ApplyUrlEdit changes is updated directly and then tagged.
        /// </summary>
        public static void InsertURL(IEnumerable<long> aIDs, Prilarix.ExControl.URLEditModel aModel, Prilarix.Common.Progress aProgress)
        {
            long numacc = SystemUser.CurrentUser.ACC;
            var _Index = new DBIndex();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            List<SqlColumn> _Columns = new List<SqlColumn>()
            {
                LanmeNia.ComponentServiceBookingEditor.ComponentID,
                LanmeNia.ComponentServiceBookingEditor.DictName,
                LanmeNia.ComponentServiceBookingEditor.ComponentDescription,
                LanmeNia.ComponentServiceBookingEditor.ServiceBookingName,
                LanmeNia.ComponentServiceBookingEditor.UnitTitle,
                LanmeNia.ComponentServiceBookingEditor.Year,
                LanmeNia.ComponentServiceBookingEditor.Month,
                LanmeNia.ComponentServiceBookingEditor.ExRTF,
                LanmeNia.ComponentServiceBookingEditor.LocalStatus,
                LanmeNia.ComponentServiceBookingEditor.EditorTag,
                LanmeNia.ComponentServiceBookingEditor.Repeat
            };
            ListIntIterator.ForEach(aIDs, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                foreach (var item in BookingCommands.QueryBookingReader(_Index, _Columns.ToArray(), LanmeNia.ComponentServiceBookingEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray paras = new ParameterArray();
                    string oldStatus = (string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus];
                    // ApplyUrlEdit collects the new values in paras. A false result skips both the
                    // update and the tag step for the row.
                    if (ApplyUrlEdit(numacc, oldStatus, item, aModel, ref paras))
                    {
                        string tagNumber = GetParameterValue(oldStatus, paras);
                        // A zero EditorTag is written as 2 together with the URL change.
                        if ((int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag] == 0)
                        {
                            paras.Add(LanmeNia.ComponentServiceBookingEditor.EditorTag, 2);
                        }
                        BookingCommands.UpdateBookingRecords(_Index, LanmeNia.ComponentServiceBookingEditor.ComponentID == (string)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], new Parameters[] { paras });
                        if (HasZeroEditorTag(_Index, item))
                        {
                            BTag.InsertTag(_Index, BookingCommands.BuildTagFilterParameters((long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ETagType.Update, tagNumber));
                        }
                        else
                        {
                            // Passes 0 as the last argument, as ReplaceWord does.
                            BTag.UpdateTag(_Index, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], tagNumber, 0);
                        }
                    }
                }
                if (aProgress != null)
                lock (restoreLockKey)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }, 1000);
            sw.Stop();
            sw.SaveTime(MethodBase.GetCurrentMethod(), aIDs.Count());
        }
        /// <summary>
        /// Writes target column values taken from aSetting.ValidResult. Each entry makes its own
        /// full pass over all IDs: for example, 3 entries over 5000 IDs give 3 passes of 5 chunks.
        /// Progress is advanced once per row read in every pass.
        /// </summary>
        public static void Valid(IEnumerable<long> aIDs, Prilarix.HuiChuan.Common.ValidSetting aSetting, Prilarix.Common.Progress aProgress)
        {
            var _Index = new DBIndex();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int successCount = 0;
            foreach (var valid in aSetting.ValidResult)
            {
                successCount = 0;
                Column aColumn = null;
                object aValue = null;
                // Each entry's ColumnName selects the column. Year takes YearValue while the
                // others take GetValue(), and the literal name "URL" maps to AdUrl.
                if (valid.ColumnName == LanmeNia.ComponentServiceBookingEditor.DictName.Name)
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.DictName;
                    aValue = valid.GetValue();
                }
                else if (valid.ColumnName == LanmeNia.ComponentServiceBookingEditor.ComponentDescription.Name)
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.ComponentDescription;
                    aValue = valid.GetValue();
                }
                else if (valid.ColumnName == LanmeNia.ComponentServiceBookingEditor.ServiceBookingName.Name)
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.ServiceBookingName;
                    aValue = valid.GetValue();
                }
                else if (valid.ColumnName == LanmeNia.ComponentServiceBookingEditor.UnitTitle.Name)
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.UnitTitle;
                    aValue = valid.GetValue();
                }
                else if (valid.ColumnName == LanmeNia.ComponentServiceBookingEditor.Year.Name)
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.Year;
                    aValue = valid.YearValue;
                }
                else if (valid.ColumnName == LanmeNia.ComponentServiceBookingEditor.Month.Name)
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.Month;
                    aValue = valid.GetValue();
                }
                else if (valid.ColumnName == "URL")
                {
                    aColumn = LanmeNia.ComponentServiceBookingEditor.AdUrl;
                    aValue = valid.GetValue();
                }
                // An entry whose name matches none of the names above is skipped entirely, with no
                // query and no progress.
                if (aColumn == null)
                {
                    continue;
                }
                ListIntIterator.ForEach(aIDs, (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Only aColumn is named here, yet each row is also read for LocalStatus,
                    // EditorTag and ComponentID below.
                    var rlt = BuildSelectCommand(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                    // One update command is reused for the whole chunk. Parameters and
                    // WhereBuilder are replaced for every row before it executes, so no values
                    // carry over from the previous row.
                    var diCommand = LanmeNia.ComponentServiceBookingEditor.Update();
                    foreach (var item in rlt.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // Progress goes up by one per row here, inside the shared lock. The
                            // increment acts on a local copy, so it is the lock that keeps the
                            // read and write together.
                            lock (restoreLockKey)
                            {
                                var value = MyConvert.ToInt(aProgress.Value, 0);
                                System.Threading.Interlocked.Increment(ref value);    // 原子递增自增，避免了竞争
                                aProgress.SetValue(value);
                            }
                        }
                        var refValue = item[aColumn];
                        // A row is left alone only when both values are non-null and CheckValue
                        // accepts the stored value against the target. A null on either side
                        // always leads to a write.
                        if (refValue != null && aValue != null && BTag.CheckValue(aColumn, refValue, aValue))
                        {
                            System.Threading.Interlocked.Increment(ref successCount);  // 原子递增自增，避免了竞争
                            continue;
                        }
                        // The row's LocalStatus JSON is parsed into a list. BuildLocalStatusJson
                        // turns it, the entry and the column name into the JSON stored on both the
                        // row and the tag.
                        var validResults = MyJson.Deserialize<List<LocalStatusModel>>((string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus]);
                        string json = BuildLocalStatusJson(valid, validResults, aColumn.Name);
                        // A single parameter set carries the new value, the row's EditorTag and
                        // the new status JSON.
                        diCommand.Parameters = new Parameters[]
                        {
                                CreateBindParameters(aColumn,aValue,(int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], json)
                        };
                        diCommand.WhereBuilder = (LanmeNia.ComponentServiceBookingEditor.ComponentID == (string)item[LanmeNia.ComponentServiceBookingEditor.ComponentID]);
                        // The success count grows only when the update reports at least one
                        // affected row.
                        if (diCommand.ExecuteNonQuery(_Index) > 0)
                        {
                            System.Threading.Interlocked.Increment(ref successCount);  // 原子递增自增，避免了竞争
                        }
                        // The tag step runs even when the update affected no rows. It stores the
                        // new JSON rather than a tag number.
                        bool isRoot = HasZeroEditorTag(_Index, item);
                        if (isRoot)
                        {
                            BTag.InsertTag(_Index, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentServiceBooking, json, null);
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], json, 0);
                        }
                    }
                }, 1000);
            }
            sw.Stop();
            sw.SaveTime(MethodBase.GetCurrentMethod(), aIDs.Count());
        }
        /// <summary>
        /// Sets the bind level and bind IDs on the booking rows for aIDs. Unlike the other methods,
        /// each chunk collects its commands first and runs them as two batches after reading all of
        /// its rows.
        /// </summary>
        public static void SetBind(IEnumerable<long> aIDs, Prilarix.HuiChuan.Common.EComponentBindLevel aBindLevel, string aBindIDs, Prilarix.Common.Progress aProgress)
        {
            var _Index = new DBIndex();
            Stopwatch sw = new Stopwatch();
            sw.Start();
            int successCount = 0;
            ListIntIterator.ForEach(aIDs, (ids) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Only bindings and level are named, but EditorTag, LocalStatus and ComponentID
                // are read from each row further down.
                DataReader rlt = BuildSelectCommand(ids, new Column[] { LanmeNia.ComponentServiceBookingEditor.ComponentBindings, LanmeNia.ComponentServiceBookingEditor.ComponentLevel }).ExecuteDataReader(_Index);
                // CommandList1 holds the row updates and CommandList2 holds the tag commands. The
                // update batch runs before the tag batch.
                List<Command> CommandList1 = new List<Command>();
                List<Command> CommandList2 = new List<Command>();
                foreach (var item in rlt.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Returning here also skips both batches below, so none of this chunk's
                        // rows are written, not even those already collected.
                        return;
                    }
                    var validlevel = item[LanmeNia.ComponentServiceBookingEditor.ComponentLevel];
                    // A row is skipped only when both level and bindings already match. A mismatch
                    // in either one rewrites both of them.
                    if (BTag.CheckValue(LanmeNia.ComponentServiceBookingEditor.ComponentLevel, validlevel, (int)aBindLevel))
                    {
                        var validbindings = item[LanmeNia.ComponentServiceBookingEditor.ComponentBindings];
                        if (BTag.CheckValue(LanmeNia.ComponentServiceBookingEditor.ComponentBindings, validbindings, aBindIDs))
                        {
                            continue;
                        }
                    }
                    var parameters = new ParameterArray();
                    // Both values are added through BTag.GetParameter with the flag true. A zero
                    // EditorTag is then written as 2.
                    BTag.GetParameter(LanmeNia.ComponentServiceBookingEditor.ComponentLevel, (int)aBindLevel, ref parameters, true);
                    BTag.GetParameter(LanmeNia.ComponentServiceBookingEditor.ComponentBindings, aBindIDs, ref parameters, true);
                    if ((int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag] == 0)
                    {
                        parameters.Add(LanmeNia.ComponentServiceBookingEditor.EditorTag, 2);
                    }
                    CommandList1.Add(LanmeNia.ComponentServiceBookingEditor.Update(parameters, LanmeNia.ComponentServiceBookingEditor.ComponentID == (string)item[LanmeNia.ComponentServiceBookingEditor.ComponentID]));  // 更新数据
                    // This is evaluated before the batched update has run, unlike the word
                    // methods, which check it after their update.
                    bool isRoot = HasZeroEditorTag(_Index, item);
                    // The tag carries the row's existing LocalStatus string, which this method
                    // does not change.
                    var dtLocalStatus = (string)item[LanmeNia.ComponentServiceBookingEditor.LocalStatus];
                    if (isRoot)
                    {
                        CommandList2.Add(BTag.InsertTagCommand((long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentServiceBooking, dtLocalStatus, null));  // 推送标签，更新本地状态为update
                    }
                    else
                    {
                        CommandList2.Add(BTag.UpdateTagCommand((long)item[LanmeNia.ComponentServiceBookingEditor.ComponentID], ELocalMateriayType.ComponentServiceBooking, (int)item[LanmeNia.ComponentServiceBookingEditor.EditorTag], dtLocalStatus, 0));  // 推送标签，更新本地状态为update
                    }
                }
                if (CommandList1.Count > 0)
                {
                    // The count returned by the update batch is added to successCount under the
                    // shared lock.
                    int cnt = Operation.ExecuteNonQuery(_Index, CommandList1.ToArray());    // 执行批量操作
                    lock (restoreLockKey)
                    {
                        successCount = successCount + cnt;
                    }
                }
                if (CommandList2.Count > 0)
                {
                    // The tag batch runs second and its result is not counted.
                    Operation.ExecuteNonQuery(_Index, CommandList2.ToArray());  // 执行批量操作
                }

                // Progress advances by the chunk's ID count only after both batches have run.
                if (aProgress != null)
                lock (restoreLockKey)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value += ids.Count;
                    aProgress.SetValue(value);
                }
            }, 1000);
            // As in the other methods, the time is saved with the full count of requested IDs.
            sw.Stop();
            sw.SaveTime(MethodBase.GetCurrentMethod(), aIDs.Count());
        }
    }
}
