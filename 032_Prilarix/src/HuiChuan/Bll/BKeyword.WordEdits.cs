/*
 * Bulk-edits the keyword rows of one account that match a selection model. Each public method
 * reads the selected rows from the account's database with ExecuteDataReader and writes a history
 * entry for each row. It then builds an update Command for every row that needs one and runs all
 * of them together once the read has finished. The four word-edit methods hand the text change to
 * an Apply*Edit helper that fills a ParameterArray, then recompute ValidType from the new
 * keyword's repeat tag, its parent's Rank and its length; if the edit touched the Repeat column,
 * they refresh repeat data for the parent ids they collected. DeleteReAddKeyword instead brings
 * ValidType into line and then calls DeleteKeyword with the plan ids gathered during the read.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BKeyword
    {

        /// <summary>
        /// Works in three stages: rewrite ValidType for the selected keywords, call
        /// AddMaterialID.SetUUID for the account, then call DeleteKeyword on the plan ids seen. If
        /// the operation is already cancelled on entry, it returns at once and writes nothing.
        /// </summary>
        public static int DeleteReAddKeyword(long acc, GetExSelectedModel list, Prilarix.Common.Progress aProgress = null) 
        {
            var c = 0;
            try {
                if (aProgress != null && aProgress.IsCancel) return 0;
                var _Index =DBKeyHelper.GetDBIndex (acc);

                List<SqlColumn> all = new List<SqlColumn> ();
                // The select reads mAllColumn plus ExtraColumns, so each row handed to
                // InsertHistory and to the checks below carries both column sets; every method in
                // this file builds the same list.
                all.AddRange (mAllColumn);
                all.AddRange (ExtraColumns);
                var select = KeywordEditor.Select (all.ToArray ());

                // Collects the plan ids of the rows read. Contains on a ConcurrentBag is a linear
                // LINQ scan, so the duplicate check below costs more as the number of distinct
                // plans grows.
                var deleteids = new System.Collections.Concurrent.ConcurrentBag<long> ();
                var _Commands = new List<Command> ();

                // Limits the read to this account and to the keyword ids described by the
                // selection model.
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere (
                    acc,
                    KeywordEditor.KeywordId,
                    list
                    );

                var progressCount = 0;

                // The callback returns false on cancel to stop the read and true to go on.
                // Commands are only collected here and are executed after the read.
                select.ExecuteDataReader (_Index, row => {
                    if (aProgress != null && aProgress.IsCancel) return false;
                    // History is written for every row read, before the code decides whether the
                    // row changes.
                    BKeywordEditor.InsertHistory (row, null, DeleteCommandName,_Index);
                    // The plan returned by GetParent supplies both the PlanId for the delete list
                    // and the Rank for getRealType.
                    var parName = BPlan.GetParent (row.TryGetValue (KeywordList.PlanId));
                    if(!deleteids.Contains(parName.PlanId))
                    {
                        deleteids.Add (parName.PlanId);
                    }

                    var repeat = BTag.ComputeRepeatTag (row.TryGetValue (KeywordEditor.Keyword));
                    var realType = BKeywordEditor.getRealType (repeat, parName.Rank, acc);
                    var len = BTag.GetLength(row.TryGetValue (KeywordEditor.Keyword));
                    // Two independent checks can each set edit. The first compares ValidType with
                    // what getRealType implies: MaxTypeValue(acc) when true, 无效 when false. The
                    // second compares ValidType with the length limit. Example: realType false,
                    // ValidType 无效 and a length within GetKeywordMaxLength leaves the first check
                    // quiet, but the second sets edit.
                    bool edit = false;
                    if (realType) {
                        if((int)row [KeywordEditor.ValidType] != (int)BKeywordEditor.MaxTypeValue(acc)) {
                            edit = true;

                        }
                    }
                    else {
                        if ((int)row [KeywordEditor.ValidType] != (int)KeywordValidType.无效) {
                            edit = true;

                        }
                    }

                    // Length check: a row marked 无效 whose keyword fits the limit, or a row not
                    // marked 无效 whose keyword exceeds it, is marked for update.
                    if ((int)row [KeywordEditor.ValidType] == (int)KeywordValidType.无效) {
                        if (len <= BSetting.GetKeywordMaxLength ()) {
                            edit = true;

                        }
                    }
                    else {
                        if (len > BSetting.GetKeywordMaxLength ()) {
                            edit = true;

                        }
                    }
                    // Whichever check fired, the update writes MaxTypeValue(acc) to ValidType and
                    // sets LocalStatus to null. Rows where edit stays false get no command.
                    if (edit) {
                        _Commands.Add (
                        KeywordEditor.Update (
                            KeywordEditor.KeywordId == (long)row [KeywordEditor.KeywordId],
                            null,
                            new ParameterArray {
                                { KeywordEditor.ValidType, (int)BKeywordEditor.MaxTypeValue(acc) },
                                { KeywordEditor.LocalStatus, (object)null }
                            }
                            ));
                    }

                    return true;
                },10000, true);

                // All updates go through one ExCommand call under DeleteCommandName after the
                // reader has finished.
                BCommandHelper.ExCommand (_Index, _Commands, aProgress,DeleteCommandName,progressCount);
                AddMaterialID.SetUUID (acc);
                // A cancel during the update stage skips SetUUID's follow-up delete step.
                if (aProgress != null && aProgress.IsCancel) return c;

                // DeleteKeyword receives the plan ids collected during the read, not keyword ids.
                DeleteKeyword (acc, deleteids.ToList(), null);
                return c;
            }
            catch (Exception err) {
                // Exceptions are logged and the method returns c as normal, so the caller sees no
                // failure beyond the log.
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (143550), err);
                return c;
            }
        }

        /// <summary>
        /// Applies a common word edit, described by aEditMode as a WordCommonEditModel, to every
        /// selected keyword of account acc.
        /// </summary>
        public static void WordEditCommon (Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode) 
        {
            int progressCount = 0;
            try {
                // If aEditMode is of another type, edit is null and is passed to ApplyCommonEdit
                // as it is. The edit.Columns lookup after the updates would then throw into the
                // catch below, unless something has thrown earlier.
                var edit = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                var _Index =DBKeyHelper.GetDBIndex (acc);

                var _ParentIds = new ConcurrentBag<long> ();

                List<SqlColumn> all = new List<SqlColumn> ();
                all.AddRange (mAllColumn);
                all.AddRange (ExtraColumns);
                var select = KeywordEditor.Select (all.ToArray ());
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere (
                    acc,
                    KeywordEditor.KeywordId,
                    Ids
                    );
                var _Commands = new List<Command> ();
                progressCount = 0;
                // For each row: write history, let ApplyCommonEdit fill set, add ValidType, and
                // queue one update keyed by KeywordId.
                select.ExecuteDataReader (_Index, row => {
                    if (aProgress != null && aProgress.IsCancel) return false;
                    BKeywordEditor.InsertHistory (row, null, CommandTag,_Index);
                    ParameterArray set = new ParameterArray ();

                    // When ApplyCommonEdit returns false, the row is skipped with no update and no
                    // parent id, but its history entry is already written. LocalStatus is passed
                    // as a string, or null when the column holds no string.
                    if (ApplyCommonEdit (acc, row[KeywordEditor.LocalStatus] as string, row, edit, ref set) == false)
                        return true;
                    // The repeat tag and length are computed from the edited keyword in set, not
                    // from the row's current keyword.
                    var repeat = BTag.ComputeRepeatTag (set[KeywordEditor.Keyword] as string);
                    // Parent ids come from TagID and can repeat, with one entry per edited row.
                    _ParentIds.Add ((long)row [KeywordEditor.TagID]);
                    // The parent that supplies Rank is looked up by TagID.
                    var parName = BPlan.GetParent ((long)row [KeywordEditor.TagID]);
                    var realType = BKeywordEditor.getRealType (repeat, parName.Rank, acc);
                    var len = BTag.GetLength (set [KeywordEditor.Keyword] as string);

                    // ValidType is MaxTypeValue(acc) when getRealType is true. Otherwise it is 有效
                    // if the new length is within GetKeywordMaxLength and 无效 if not. For example,
                    // a length of 41 against a limit of 40 gives 无效.
                    if (realType) {
                        set.Add (KeywordEditor.ValidType, (int)BKeywordEditor.MaxTypeValue (acc));
                    }
                    else {
                        if (len <= BSetting.GetKeywordMaxLength ()) {
                            set [KeywordEditor.ValidType] = (int)KeywordValidType.有效;
                        }
                        else {
                            set [KeywordEditor.ValidType] = (int)KeywordValidType.无效;
                        }
                    }

                    _Commands.Add (
                        KeywordEditor.Update (
                            KeywordEditor.KeywordId == (long)row [KeywordEditor.KeywordId],
                            null,
                            set
                            )
                        );

                    return true;
                }, (int)10000,true);

                // Runs the queued updates under CommandTag once the read is complete.
                BCommandHelper.ExCommand (_Index, _Commands, aProgress, CommandTag, progressCount);

                // Repeat data for the collected parents is refreshed only when the edit model
                // lists the Repeat column, and only after the updates have been executed.
                if(edit.Columns.Find(ev=>KeywordEditor.Repeat.Name.Equals(ev.Name)) != null ) {
                    BKeywordEditor.UpdateTagRepeat (_Index, _ParentIds.ToList ());
                }

            }
            catch (Exception err) {
                // Failures are only logged; the method returns nothing to the caller.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage (125558), err);
            }

           
        }
        #region 词符合性
        #endregion
        /// <summary>
        /// Follows the same pipeline as WordEditCommon, with ApplyDeleteEdit producing the new
        /// values; unlike the other helpers, it receives no account id.
        /// </summary>
        public static void WordEditDelete (Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode) 
        {
            int progressCount = 0;
            try {
                var edit = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                var _Index =DBKeyHelper.GetDBIndex (acc);

                List<SqlColumn> all = new List<SqlColumn> ();
                all.AddRange (mAllColumn);
                all.AddRange (ExtraColumns);
                var select = KeywordEditor.Select (all.ToArray ());
                var _ParentIds = new ConcurrentBag<long> ();
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere (
                    acc,
                    KeywordEditor.KeywordId,
                    Ids
                    );
                var _Commands = new List<Command> ();
                progressCount = 0;
                select.ExecuteDataReader (_Index, row => {
                    if (aProgress != null && aProgress.IsCancel) return false;
                    BKeywordEditor.InsertHistory (row, null, CommandTag,_Index);
                    ParameterArray set = new ParameterArray ();

                    // A false result skips the row, after its history has already been written.
                    if (ApplyDeleteEdit(row[KeywordEditor.LocalStatus] as string,row,edit,ref set) == false)
                        return true;
                    var repeat = BTag.ComputeRepeatTag (set[KeywordEditor.Keyword] as string);
                    // Parent ids for the repeat refresh come from TagID, one entry per edited row.
                    _ParentIds.Add ((long)row [KeywordEditor.TagID]);
                    // Rank comes from the parent found by TagID.
                    var parName = BPlan.GetParent ((long)row [KeywordEditor.TagID]);
                    var realType = BKeywordEditor.getRealType (repeat, parName.Rank, acc);
                    var len = BTag.GetLength (set [KeywordEditor.Keyword] as string);

                    // Uses the same ValidType rule as WordEditCommon, based on the keyword
                    // produced by the delete edit.
                    if (realType) {
                        set.Add (KeywordEditor.ValidType, (int)BKeywordEditor.MaxTypeValue (acc));
                    }
                    else {
                        if (len <= BSetting.GetKeywordMaxLength ()) {
                            set [KeywordEditor.ValidType] = (int)KeywordValidType.有效;
                        }
                        else {
                            set [KeywordEditor.ValidType] = (int)KeywordValidType.无效;
                        }
                    }

                    _Commands.Add (
                        KeywordEditor.Update (
                            KeywordEditor.KeywordId == (long)row[KeywordEditor.KeywordId],
                            null,
                            set
                            )
                        );

                    return true;
                },10000, true);

                // The queued updates run only after every row has been read.
                BCommandHelper.ExCommand (_Index, _Commands, aProgress,CommandTag, progressCount);

                // Repeat data is refreshed only if Repeat is among the edited columns.
                if (edit.Columns.Find(ev => KeywordEditor.Repeat.Name.Equals(ev.Name)) != null) {
                    BKeywordEditor.UpdateTagRepeat (_Index, _ParentIds.ToList ());

                }

            }
            catch (Exception err) {
                // Exceptions are logged and swallowed.
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125646), err);
            }

            

            return;
        }
        #region 词符合性
        #endregion
        /// <summary>
        /// Find-and-replace edit. The pattern is built once from FindString and ROpt and reused for
        /// every row.
        /// </summary>
        public static void WordEditReplace (Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode) 
        {
            int progressCount = 0;
            try {
                var edit = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                // Because the regex is built before the select runs, a failure here happens before
                // any history or update is written.
                var mRegex = WordEditHelper.GetWordEditRegex (edit.FindString, edit.ROpt);

                List<SqlColumn> all = new List<SqlColumn> ();
                all.AddRange (mAllColumn);
                all.AddRange (ExtraColumns);
                var select = KeywordEditor.Select (all.ToArray ());
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere (
                    acc,
                    KeywordEditor.KeywordId,
                    Ids
                    );
                // The database index is fetched after the select is configured; nothing uses it
                // until ExecuteDataReader.
                var _Index =DBKeyHelper.GetDBIndex (acc);

                var _Commands = new List<Command> ();
                var _ParentIds = new ConcurrentBag<long> ();
                progressCount = 0;
                select.ExecuteDataReader (_Index, row => {
                    if (aProgress != null && aProgress.IsCancel) return false;
                    BKeywordEditor.InsertHistory (row, null, CommandTag,_Index);
                    ParameterArray set = new ParameterArray ();

                    // ApplyReplaceEdit receives the prebuilt regex. A false result skips the row
                    // with no update.
                    if (ApplyReplaceEdit (acc, row[KeywordEditor.LocalStatus] as string,row, edit, mRegex,ref set) == false)
                        return true;
                    // The repeat tag and length come from the keyword after replacement, as stored
                    // in set.
                    var repeat = BTag.ComputeRepeatTag (set[KeywordEditor.Keyword] as string);
                    _ParentIds.Add ((long)row [KeywordEditor.TagID]);
                    var parName = BPlan.GetParent((long)row[KeywordEditor.TagID]);
                    var realType = BKeywordEditor.getRealType (repeat, parName.Rank, acc);
                    var len = BTag.GetLength (set [KeywordEditor.Keyword] as string);

                    if (realType) {

                        // Uses the same ValidType rule as the other edits: MaxTypeValue(acc), or
                        // 有效 or 无效 by length.
                        set.Add (KeywordEditor.ValidType , (int)BKeywordEditor.MaxTypeValue (acc)) ;
                    }
                    else {
                        if (len <= BSetting.GetKeywordMaxLength ()) {
                            set [KeywordEditor.ValidType] = (int)KeywordValidType.有效;

                        }
                        else {
                            set [KeywordEditor.ValidType] = (int)KeywordValidType.无效;

                        }
                    }
                    _Commands.Add (
                        KeywordEditor.Update (
                            KeywordEditor.KeywordId == (long)row [KeywordEditor.KeywordId],
                            null,
                            set
                            )
                        );

                    return true;
                }, 10000, true);

                // Executes all queued replacement updates together.
                BCommandHelper.ExCommand (_Index, _Commands, aProgress, CommandTag, progressCount);

                // Repeat data is refreshed only when the Repeat column is among the edited
                // columns.
                if (edit.Columns.Find(ev => KeywordEditor.Repeat.Name.Equals(ev.Name)) != null) {
                    BKeywordEditor.UpdateTagRepeat (_Index, _ParentIds.ToList ());

                }
            }
            catch (Exception err) {
                // Exceptions are logged and swallowed.
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125734), err);
            }

            return;
        }
        #region 词符合性
        #endregion

        /// <summary>
        /// Insert edit, following the same pipeline with ApplyInsertEdit filling set.
        /// </summary>
        public static void WordEditInsert (Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode) 
        {
            int progressCount = 0;
            try {
                var edit = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel) return;

                var _Index =DBKeyHelper.GetDBIndex (acc);
                var _ParentIds = new ConcurrentBag<long> ();
                List<SqlColumn> all = new List<SqlColumn> ();
                all.AddRange (mAllColumn);
                all.AddRange (ExtraColumns);
                var select = KeywordEditor.Select (all.ToArray ());
                select.WhereBuilder = GetSelectKeyHelper.GetExWhere (
                    acc,
                    KeywordEditor.KeywordId,
                    Ids
                    );
                var _Commands = new List<Command> ();
                progressCount = 0;
                select.ExecuteDataReader (_Index, row => {
                    if (aProgress != null && aProgress.IsCancel) return false;
                    BKeywordEditor.InsertHistory (row, null, CommandTag,_Index);
                    ParameterArray set = new ParameterArray ();

                    // A false result skips the row after its history has been written.
                    if (ApplyInsertEdit (acc, row[KeywordEditor.LocalStatus] as string,row, edit,ref set) == false)
                        return true;
                    var repeat = BTag.ComputeRepeatTag (set[KeywordEditor.Keyword] as string);
                    _ParentIds.Add ((long)row [KeywordEditor.TagID]);
                    // Unlike the other three edits, this one looks up the parent for Rank by
                    // PlanId, while the ids collected for the repeat refresh still come from
                    // TagID.
                    var parName = BPlan.GetParent ((long)row [KeywordEditor.PlanId]);

                    var realType = BKeywordEditor.getRealType (repeat, parName.Rank, acc);
                    var len = BTag.GetLength (set [KeywordEditor.Keyword] as string);

                    // Uses the same ValidType rule, applied to the keyword after insertion.
                    if (realType) {
                        set.Add (KeywordEditor.ValidType , (int)BKeywordEditor.MaxTypeValue (acc));

                    }
                    else {
                        if (len <= BSetting.GetKeywordMaxLength ()) {
                            set[KeywordEditor.ValidType ] = (int)KeywordValidType.有效;

                        }
                        else {
                            set[KeywordEditor.ValidType] = (int)KeywordValidType.无效;

                        }
                    }

                    _Commands.Add (
                        KeywordEditor.Update (
                            KeywordEditor.KeywordId == (long)row [KeywordEditor.KeywordId],
                            null,
                            set
                            )
                        );

                    return true;
                }, 10000, true);

                // Runs the queued insert updates once the read has finished.
                BCommandHelper.ExCommand (_Index, _Commands, aProgress, CommandTag, progressCount);

                // Repeat data is refreshed only if the edit model lists the Repeat column.
                if (edit.Columns.Find(ev => KeywordEditor.Repeat.Name.Equals(ev.Name)) != null) {
                    BKeywordEditor.UpdateTagRepeat (_Index, _ParentIds.ToList ());

                }

            }
            catch (Exception err) {
                // Exceptions are logged and swallowed.
                AppLogger.Logger.Error (StringResources.StringLookup.GetMessage (125826), err);
            }

          
            return;
        }
        #region 词符合性
        #endregion
    }
}
