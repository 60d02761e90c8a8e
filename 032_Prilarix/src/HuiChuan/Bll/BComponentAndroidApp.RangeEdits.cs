/*
 * Bulk-edits rows of the ComponentAndroidAppEditor table: common word edits, word deletions, regex
 * replacements, word insertions, URL changes, and setting one column to a single value. Each range
 * method resets the optional Progress, hands its work to TaskAction.Process, and re-reads each
 * batch's rows with only the columns it needs. A per-row helper fills a ParameterArray and returns
 * whether the row should be written. For such rows a new local status JSON is derived, and the
 * method either writes backup editor rows or updates the row in place and then inserts or
 * refreshes its tag through BTag. Progress changes are serialised by a lock on statusLabel, and
 * cancellation is checked before each batch and before each row.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.v3;
using log4net;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentAndroidApp
    {

        #region Progress

        /// <summary>
        /// Applies a common word edit to every row whose ComponentID is in Ids and returns the
        /// Progress it was given. That Progress may be null, which turns off both progress
        /// reporting and cancellation checks. Rows for which ApplyCommonWordEdit returns false get
        /// no update and no tag change.
        /// </summary>
        public static Progress CommonEditRange(DBIndex _Index, List<long> Ids, Prilarix.ExControl.WordCommonEditModel wordCommonEditModel, Progress aProgress)
        {
            // The total is set to the number of requested ids rather than the number of rows
            // found, and the value is zeroed before any batch runs.
            if (aProgress != null)
            {
                aProgress.totalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            // The account is read once here and passed to the edit helper for every row.
            var acc = ClientConfig.myAccount();
            // ComponentID drives the WHERE clause. ShnVersionID and LocalStatus feed the backup
            // and the new lock model, while EditorTag and Repeat feed the tag step.
            var _column = new Column[] {
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.ShnVersionID,
                ComponentAndroidAppEditor.Repeat,
                ComponentAndroidAppEditor.EditorTag,
                ComponentAndroidAppEditor.LocalStatus
            };
            // TaskAction.Process calls the lambda with sublists of Ids, and each call issues one
            // select for its whole sublist.
            TaskAction.Process(Ids, (list) =>
            {
                // A cancel seen here skips the entire batch, including its progress step, so the
                // reported value stops short of the total.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // ComponentID is matched against the whole batch array in one query, and ids with
                // no row simply yield nothing.
                foreach (var item in ComponentAndroidAppEditor.Select(_column).Where(ComponentAndroidAppEditor.ComponentID == list.ToArray()).ExecuteDataReader(_Index).Read())
                {
                    // Returning mid-batch leaves the rows already handled in this batch written.
                    // Nothing here undoes them.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new ParameterArray();
                    // The lock status read before the edit is kept so FindParameterValue can merge
                    // the edit's changes into it.
                    var oldLockModel = (string)item[ComponentAndroidAppEditor.LocalStatus];
                    // The helper adds the column changes to parameters by ref. Only a true result
                    // leads to any database write.
                    if (ApplyCommonWordEdit(acc, oldLockModel, item, wordCommonEditModel, ref parameters))
                    {
                        // The new lock model is derived from the old status plus the pending
                        // parameters and is used by both the backup and the in-place branches.
                        var newLockModel = FindParameterValue(oldLockModel, parameters);
                        // With a backup requested, the changes go to InsertEditorRows under this
                        // component id instead of an in-place update, and no tag call follows.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertEditorRows(_Index, parameters, (long)item[ComponentAndroidAppEditor.ComponentID], newLockModel);
                        }
                        else
                        {
                            // An EditorTag of 0 is switched to 2 within the same update. For
                            // example, a row read with tag 0 is written with 2, and a row read
                            // with 1 or 2 keeps its tag. Later tag calls still pass the value read
                            // before this update.
                            if ((int)item[ComponentAndroidAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentAndroidAppEditor.EditorTag, 2, false);
                            }
                            // The update is limited to this single ComponentID, so every changed
                            // row costs one UPDATE statement.
                            ComponentAndroidAppEditor
                                .Update(parameters)
                                .Where(ComponentAndroidAppEditor.ComponentID == item[ComponentAndroidAppEditor.ComponentID])
                                .ExecuteNonQuery(_Index);
                            // LacksEditorTag decides whether this row gets a new tag or has its
                            // existing tag refreshed.
                            if (LacksEditorTag(_Index, item))
                            {
                                // The new tag is a Parameters set holding the component id, the
                                // Update tag type and the new lock model, serialised to JSON for
                                // BTag.InsertTag.
                                var p_AddToSPA = new Parameters();
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.ComponentID, item[ComponentAndroidAppEditor.ComponentID]);
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.TagType, ETagType.Update);
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.Parameters, newLockModel);

                                BTag.InsertTag(_Index, p_AddToSPA.ToJson());
                            }
                            else
                            {
                                // The existing tag is refreshed with the EditorTag read at select
                                // time and with the row's Repeat count.
                                BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)item[ComponentAndroidAppEditor.EditorTag], newLockModel, (long)item[ComponentAndroidAppEditor.Repeat]);
                            }
                        }
                    }
                }

                // The lock serialises the read, add and set on the shared progress across batch
                // callbacks. With five ids handled in batches of 2, 2 and 1, the value goes 2, 4,
                // 5.
                if (aProgress != null) lock (statusLabel)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value = value + list.Count;
                    aProgress.SetValue(value);
                }
            });
            return aProgress;
        }

        /// <summary>
        /// Applies a word deletion to the rows whose ComponentID is in ids, using the same read,
        /// edit, write and tag flow as CommonEditRange. Its edit helper takes no account.
        /// </summary>
        public static Progress DeleteRange(DBIndex _Index, List<long> ids, Prilarix.ExControl.WordDeleteEditModel wordDeleteEditModel, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.totalCount = ids.Count;
                aProgress.SetValue(0);
            }

            // Without a backup the id, repeat count and tag are selected; the repeat count feeds
            // the tag update. With a backup the version and lock status are read as well.
            var _column = !wordDeleteEditModel.NeedBackup ? new Column[] { ComponentAndroidAppEditor.ComponentID, ComponentAndroidAppEditor.Repeat, ComponentAndroidAppEditor.EditorTag } :
                new Column[] { ComponentAndroidAppEditor.ComponentID, ComponentAndroidAppEditor.ShnVersionID, ComponentAndroidAppEditor.Repeat, ComponentAndroidAppEditor.EditorTag, ComponentAndroidAppEditor.LocalStatus };
            // Each callback receives one sublist of ids, which becomes the IN list of a single
            // select.
            TaskAction.Process(ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (var item in ComponentAndroidAppEditor.Select(_column).Where(ComponentAndroidAppEditor.ComponentID == list.ToArray()).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new ParameterArray();
                    var oldLockModel = (string)item[ComponentAndroidAppEditor.LocalStatus];
                    // ApplyDeleteWordEdit fills parameters by ref, and only a true result leads to
                    // a write.
                    if (ApplyDeleteWordEdit(oldLockModel, item, wordDeleteEditModel, ref parameters))
                    {
                        var newLockModel = FindParameterValue(oldLockModel, parameters);
                        // With a backup requested, the result is stored through InsertEditorRows,
                        // and the row and its tag are left as they are.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            InsertEditorRows(_Index, parameters, (long)item[ComponentAndroidAppEditor.ComponentID], newLockModel);
                        }
                        else
                        {
                            // As in the other range methods, an untagged row (EditorTag 0) is
                            // marked with 2 within the same update.
                            if ((int)item[ComponentAndroidAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentAndroidAppEditor.EditorTag, 2, false);
                            }
                            ComponentAndroidAppEditor
                                .Update(parameters)
                                .Where(ComponentAndroidAppEditor.ComponentID == item[ComponentAndroidAppEditor.ComponentID])
                                .ExecuteNonQuery(_Index);
                            if (LacksEditorTag(_Index, item))
                            {
                                // The inline initializer builds the same three tag entries as the
                                // other methods: component id, Update type and new lock model.
                                BTag.InsertTag(_Index, new Parameters() {
                                { Prilarix.HuiChuan.Common.Enum.ComponentID, item[ComponentAndroidAppEditor.ComponentID] }, { Prilarix.HuiChuan.Common.Enum.TagType, ETagType.Update }, { Prilarix.HuiChuan.Common.Enum.Parameters,newLockModel } }.ToJson());
                            }
                            else
                            {
                                // The tag refresh passes the pre-update EditorTag and the Repeat
                                // value that both column lists select.
                                BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)item[ComponentAndroidAppEditor.EditorTag], newLockModel, (long)item[ComponentAndroidAppEditor.Repeat]);
                            }
                        }
                    }
                }

                if (aProgress != null) lock (statusLabel)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value = value + ids.Count;
                    aProgress.SetValue(value);
                }
            });
            return aProgress;
        }

        /// <summary>
        /// Replaces text matched by a regular expression in one chosen column for each row whose
        /// ComponentID is in Ids, following the same write and tag flow as the other range methods.
        /// </summary>
        public static Progress ReplaceRange(DBIndex _Index, List<long> Ids, Prilarix.ExControl.WordReplaceEditModel wordReplaceEditModel, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.totalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            var acc = ClientConfig.myAccount();
            // inputString is used as a regular expression pattern rather than literal text,
            // matched case-insensitively. The Regex is built once and shared by every batch, and
            // an invalid pattern throws here, before any row is read.
            var _Regex = new Regex(wordReplaceEditModel.inputString, RegexOptions.IgnoreCase);
            // The column chosen in ComM.Column is appended to either list so the replace helper
            // can run the regex on its current content.
            var _column = !wordReplaceEditModel.NeedBackup ? new Column[] { 
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.EditorTag,
                wordReplaceEditModel.ComM.Column
            } :
                new Column[] {
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.ShnVersionID,
                ComponentAndroidAppEditor.Repeat,
                ComponentAndroidAppEditor.EditorTag,
                ComponentAndroidAppEditor.LocalStatus,
                wordReplaceEditModel.ComM.Column
            };
            TaskAction.Process(Ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // One select per batch fetches the chosen columns for all of the batch's ids at
                // once.
                foreach (var item in ComponentAndroidAppEditor.Select(_column).Where(ComponentAndroidAppEditor.ComponentID == list.ToArray()).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new ParameterArray();
                    var oldLockModel = (string)item[ComponentAndroidAppEditor.LocalStatus];
                    // ReplaceEditColumns receives the shared Regex along with the row and fills
                    // parameters only when it reports a change.
                    if (ReplaceEditColumns(acc, oldLockModel, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        // The new lock model merges the edit into the LocalStatus value read with
                        // the row.
                        var newLockModel = FindParameterValue((string)item[ComponentAndroidAppEditor.LocalStatus], parameters);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertEditorRows(_Index, parameters, (long)item[ComponentAndroidAppEditor.ComponentID], newLockModel);
                        }
                        else
                        {
                            // An EditorTag of 0 becomes 2 in the same statement that writes the
                            // replaced text.
                            if ((int)item[ComponentAndroidAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentAndroidAppEditor.EditorTag, 2, false);
                            }
                            ComponentAndroidAppEditor
                                .Update(parameters)
                                .Where(ComponentAndroidAppEditor.ComponentID == item[ComponentAndroidAppEditor.ComponentID])
                                .ExecuteNonQuery(_Index);
                            if (LacksEditorTag(_Index, item))
                            {
                                var p_AddToSPA = new Parameters();
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.ComponentID, item[ComponentAndroidAppEditor.ComponentID]);
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.TagType, ETagType.Update);
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.Parameters, newLockModel);

                                BTag.InsertTag(_Index, p_AddToSPA.ToJson());
                            }
                            else
                            {
                                // This refresh passes 0L where CommonEditRange passes the row's
                                // Repeat value.
                                BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)item[ComponentAndroidAppEditor.EditorTag], newLockModel, 0L);
                            }
                        }
                    }
                }

                if (aProgress != null) lock (statusLabel)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value = value + Ids.Count;
                    aProgress.SetValue(value);
                }
            });
            return aProgress;
        }

        /// <summary>
        /// Inserts text into one chosen column for each row whose ComponentID is in Ids, following
        /// the same write and tag flow as the other range methods.
        /// </summary>
        public static Progress InsertRange(DBIndex _Index, List<long> Ids, Prilarix.ExControl.WordInsertEditModel wordInsertEditModel, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.totalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            var acc = ClientConfig.myAccount();
            // Repeat is selected in both lists because the tag refresh below passes it. The edited
            // column from ComM.Column is appended last.
            var _column = !wordInsertEditModel.NeedBackup ? new Column[] {
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.Repeat,
                ComponentAndroidAppEditor.EditorTag,
                wordInsertEditModel.ComM.Column
            }
                :
                new Column[] {
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.ShnVersionID,
                ComponentAndroidAppEditor.Repeat,
                ComponentAndroidAppEditor.EditorTag,
                ComponentAndroidAppEditor.LocalStatus,
                wordInsertEditModel.ComM.Column
            };
            TaskAction.Process(Ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (var item in ComponentAndroidAppEditor.Select(_column).Where(ComponentAndroidAppEditor.ComponentID == list.ToArray()).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new ParameterArray();
                    var oldLockModel = (string)item[ComponentAndroidAppEditor.LocalStatus];
                    // InsertEditColumns fills parameters by ref, and a false result leaves the row
                    // untouched.
                    if (InsertEditColumns(acc, oldLockModel, item, wordInsertEditModel, ref parameters))
                    {
                        var newLockModel = FindParameterValue((string)item[ComponentAndroidAppEditor.LocalStatus], parameters);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            // With a backup requested, the edited values go to InsertEditorRows,
                            // and no in-place update or tag call happens.
                            InsertEditorRows(_Index, parameters, (long)item[ComponentAndroidAppEditor.ComponentID], newLockModel);
                        }
                        else
                        {
                            if ((int)item[ComponentAndroidAppEditor.EditorTag] == 0)
                            {
                                parameters.Add(ComponentAndroidAppEditor.EditorTag, 2, false);
                            }
                            ComponentAndroidAppEditor
                                .Update(parameters)
                                .Where(ComponentAndroidAppEditor.ComponentID == item[ComponentAndroidAppEditor.ComponentID])
                                .ExecuteNonQuery(_Index);
                            if (LacksEditorTag(_Index, item))
                            {
                                var p_AddToSPA = new Parameters();
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.ComponentID, item[ComponentAndroidAppEditor.ComponentID]);
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.TagType, ETagType.Update);
                                p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.Parameters, newLockModel);

                                BTag.InsertTag(_Index, p_AddToSPA.ToJson());
                            }
                            else
                            {
                                // The tag refresh uses the EditorTag and Repeat values read at
                                // select time.
                                BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)item[ComponentAndroidAppEditor.EditorTag], newLockModel, (long)item[ComponentAndroidAppEditor.Repeat]);
                            }
                        }
                    }
                }

                if (aProgress != null) lock (statusLabel)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value = value + Ids.Count;
                    aProgress.SetValue(value);
                }
            });
            return aProgress;
        }

        /// <summary>
        /// Applies a URL edit to each row whose ComponentID is in Ids. Unlike the word edits, it
        /// has no backup branch: changed rows are always updated in place and tagged, and
        /// NeedBackup only widens the selected columns.
        /// </summary>
        public static Progress ModifyURLRange(DBIndex _Index, List<long> Ids, URLEditModel aModel, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.totalCount = Ids.Count;
                aProgress.SetValue(0);
            }

            var aMyAccount = ClientConfig.myAccount();
            // Without a backup only the id and EditorTag are read. With one, the version, repeat
            // count and lock status are read as well.
            var _column = !aModel.NeedBackup ? new Column[]{
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.EditorTag
            } : new Column[] { 
                ComponentAndroidAppEditor.ComponentID,
                ComponentAndroidAppEditor.ShnVersionID,
                ComponentAndroidAppEditor.Repeat,
                ComponentAndroidAppEditor.EditorTag,
                ComponentAndroidAppEditor.LocalStatus
            };
            TaskAction.Process(Ids, (list) =>
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                foreach (var item in ComponentAndroidAppEditor.Select(_column).Where(ComponentAndroidAppEditor.ComponentID == (list).ToArray()).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var parameters = new ParameterArray();
                    var oldLockModel = (string)item[ComponentAndroidAppEditor.LocalStatus];
                    // UrlEditColumns decides per row whether anything changed and adds the new
                    // values to parameters.
                    if (UrlEditColumns(aMyAccount, oldLockModel, item, aModel, ref parameters))
                    {
                        var newLockModel = FindParameterValue(oldLockModel, parameters);
                        // An EditorTag of 0 becomes 2, written in the same update as the URL
                        // values.
                        if ((int)item[ComponentAndroidAppEditor.EditorTag] == 0)
                        {
                            parameters.Add(ComponentAndroidAppEditor.EditorTag, 2, false);
                        }

                        ComponentAndroidAppEditor
                               .Update(parameters)
                                .Where(ComponentAndroidAppEditor.ComponentID == item[ComponentAndroidAppEditor.ComponentID])
                                .ExecuteNonQuery(_Index);
                        // Rows without a tag get a new JSON tag, and tagged rows have theirs
                        // refreshed.
                        if (LacksEditorTag(_Index, item))
                        {
                            var p_AddToSPA = new Parameters();
                            p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.ComponentID, item[ComponentAndroidAppEditor.ComponentID]);
                            p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.TagType, ETagType.Update);
                            p_AddToSPA.Add(Prilarix.HuiChuan.Common.Enum.Parameters, newLockModel);

                            BTag.InsertTag(_Index, p_AddToSPA.ToJson());

                        }
                        else
                        {
                            // The refresh passes 0L in the repeat position.
                            BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)item[ComponentAndroidAppEditor.EditorTag], newLockModel, 0L);
                        }
                    }
                }
                if (aProgress != null) lock (statusLabel)
                {
                    var value = MyConvert.ToInt(aProgress.Value, 0);
                    value = value + Ids.Count;
                    aProgress.SetValue(value);
                }
            });

            return aProgress;
        }

        /// <summary>
        /// Sets aColumn to aValue across rows supplied by TaskAction.Process without an explicit id
        /// list. The progress total is a count of ComponentID over the whole table.
        /// </summary>
        public static Progress ModifyFieldRange(DBIndex _Index, Column aColumn, object aValue, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.totalCount = (int)ComponentAndroidAppEditor.Select(ComponentAndroidAppEditor.ComponentID.CountAll()).ExecuteScalar(_Index);
                aProgress.SetValue(0);
            }

            var _SuccessCount = 0;
            // The admin comes from the session, and its valid info is used when rebuilding each
            // row's local status JSON.
            var _admin = Session.Get.Admin;
            var _Valid = CurrentInfo.Get_Valid(_admin);

            TaskAction.Process(delegate (List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // BuildEditorSelect builds the select for this batch's ids and the edited column,
                // and it runs once per batch.
                var reader = BuildEditorSelect(ids, new Column[] { aColumn }).ExecuteDataReader(_Index);
                // One update command is reused for every row in the batch, with its parameters and
                // WHERE clause replaced before each execution.
                var cmd = ComponentAndroidAppEditor.Update();

                foreach (var item in reader.Read())
                {
                    // Progress here advances once per row, before the row is examined, so rows
                    // that are later skipped still count toward the value.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                        lock (statusLabel)
                        {
                            var value = MyConvert.ToInt(aProgress.Value, 0);
                            value = Interlocked.Increment(ref value);
                            aProgress.SetValue(value);
                        }
                    }
                    object oldValue = item[aColumn];

                    // The skip checks run only when both the old and the new value are non-null.
                    // Otherwise the row goes straight to the write.
                    if (oldValue != null && aValue != null)
                    {
                        // For the MarketingCopywriting column, compared case-insensitively, the
                        // old value is parsed as a JSON array of relations. The row is skipped if
                        // that fails or no relation Id equals aValue as a long, which is 0 when
                        // conversion fails. For example, aValue 42 with relation ids 7 and 42
                        // continues, while ids 7 alone skips.
                        if (aColumn.Name.ToLower() == nameof(VideoSimpleInfo.MarketingCopywriting).ToLower())
                        {
                            var materialLibRelations = MyJson.Deserialize<MaterialLibRelationVo[]>(oldValue);
                            if (materialLibRelations == null)
                            {
                                continue;
                            }
                            if (materialLibRelations.Find(a => a.Id == MyConvert.ToLong(aValue, 0)) == null)
                            {
                                continue;
                            }
                        }
                        // When BTag.CheckValue returns true for the old and new values, the row is
                        // counted as a success without any write or tag call.
                        if (BTag.CheckValue(aColumn, oldValue, aValue))
                        {
                            Interlocked.Increment(ref _SuccessCount);
                            continue;
                        }
                    }

                    // The current local status list is deserialised and rebuilt into new JSON for
                    // the edited column's name.
                    var localModel = MyJson.Deserialize<List<LocalStatusModel>>((string)item[ComponentAndroidAppEditor.LocalStatus]);
                    var newLockModel = BComponentAndroidApp.BuildLocalStatusJson(_Valid, localModel, aColumn.Name);
                    // BuildColumnParameters combines the column, the new value, the current
                    // EditorTag and the new lock status into one parameter set for this row's
                    // update.
                    cmd.Parameters = new Parameters[]
                {
                     BComponentAndroidApp.BuildColumnParameters(aColumn,aValue,(int)item[ComponentAndroidAppEditor.EditorTag],newLockModel)
                };
                    cmd.WhereBuilder = ComponentAndroidAppEditor.ComponentID == item[ComponentAndroidAppEditor.ComponentID];
                    // The success count rises only when the update reports at least one affected
                    // row.
                    if (cmd.ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // The tag step runs whatever the update's affected row count was.
                    if (LacksEditorTag(_Index, item))
                    {
                        // This overload takes the tag fields directly, with zeros in both numeric
                        // positions and null as the last argument.
                        BTag.InsertTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentAndroidApp, newLockModel, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[ComponentAndroidAppEditor.ComponentID], ELocalMateriayType.ComponentAndroidApp, (int)item[ComponentAndroidAppEditor.EditorTag], newLockModel, 0L);
                    }

                }
            });


            return aProgress;
        }

        #endregion
    }
}
