/*
 * Applies bulk edits to goods hologram creative rows. The Apply* helpers take one row's current
 * values and an edit model, add update parameters and a rewritten local-status JSON to a parameter
 * array, and report whether any column changed. The insert helpers merge caller parameters with
 * defaults built from an existing row. They then either run the insert together with its tag and
 * idea-list entries, or queue those three commands. AddPara and DeletePara rewrite target URLs
 * batch by batch and flush queued commands through BCommandHelper.ExCommand, while the restore
 * method hands id chunks in parallel to DeleteContext; all three watch the Progress cancel flag
 * and return the count reached so far.
 */
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using QuaveNor;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorGoodsHologram
    {
        /// <summary>
        /// Runs a common word edit over each selected column of one row. A column is written only
        /// when the edit helper reports success, and its validation result is folded into the row's
        /// local-status list. Returns true when at least one column was written, in which case the
        /// re-serialized status JSON is also appended to parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordCommonEdit(long accountId, String localStatus, Prilarix.Data.V3.DataReaderItem item, Prilarix.ExControl.WordCommonEditModel editModel, ref Prilarix.Data.V3.ParameterArray parameters)
        {
            // changedFlag is never reassigned, so `changed |= changedFlag` just marks the row as
            // changed once any column is written.
            bool changedFlag = true;
            try
            {
                string statusJson = null;
                // The stored status JSON is deserialized once and reworked per edited column; it
                // is serialized back only if some column changes.
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var changed = false;
                for (int index = 0; index < editModel.Columns.Count; index++)
                {
                    var column = editModel.Columns[index].Column;
                    string columnName = column.Name;
                    string lowerName = columnName.ToLower();
                    // Columns whose lowercased name matches either looked-up name go through the
                    // HTTP-aware helper; every other column goes through the plain helper.
                    if (lowerName == StringResources.StringLookup.GetMessage(3716) || lowerName == StringResources.StringLookup.GetMessage(6238))
                    {
                        // With IsSkipNull set, a column whose current value is null or empty is
                        // left untouched and not revalidated.
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }

                        var httpResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommonHttp((string)item[columnName], editModel.CommonString);
                        var newValue = httpResult.NewValue;
                        // A helper result of false means the column is neither written nor
                        // revalidated, so it cannot mark the row as changed.
                        if (!httpResult.Result) continue;
                        parameters.Add(column, newValue, false);
                        // ValidColumn checks the new value for this account, and
                        // GetLocalStatusModel merges that outcome into the status list under this
                        // column's name.
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, newValue, accountId), statusList, columnName);
                        changed |= changedFlag;
                    }
                    else
                    {
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }

                        var commonResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string)item[columnName], editModel.CommonString);
                        if (!commonResult.Result) continue;
                        // This branch writes editModel.CommonString itself rather than a value
                        // returned by the helper; the helper only decides whether the write
                        // happens.
                        parameters.Add(column, editModel.CommonString, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, editModel.CommonString, accountId), statusList, columnName);
                        changed |= changedFlag;
                    }
                }
                // When no column was written, nothing is added to parameters, not even
                // LocalStatus, and false is returned.
                if (!changed) return changed;
                statusJson = MyJson.SerializeObject(statusList);
                // LocalStatus is appended after all column parameters, so it reflects every
                // validation done in the loop.
                parameters.Add(SEMSeniorGoodsHologramEditor.LocalStatus, statusJson, false); return changed;
            }
            catch (System.Exception exception)
            {
                // Any exception is logged and reported as false. Column parameters added before
                // the failure stay in the array, and LocalStatus is not added.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), exception); return false;
            }
        }

        /// <summary>
        /// Clears every selected column that currently holds text, revalidates it with an empty
        /// value, and rewrites the status JSON when at least one column was cleared. Returns false
        /// on no change or on any exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordDelete(String localStatus, Prilarix.Data.V3.DataReaderItem item, Prilarix.ExControl.WordDeleteEditModel editModel, ref Prilarix.Data.V3.ParameterArray parameters)
        {
            bool changedFlag = true;
            try
            {
                string statusJson = null;

                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var changed = false;
                for (int index = 0; index < editModel.Columns.Count; index++)
                {
                    var column = editModel.Columns[index].Column;
                    string columnName = column.Name;
                    switch (columnName.ToLower())
                    {

                        // The switch has only a default arm, so every selected column is handled
                        // the same way.
                        default:


                            // Empty columns are skipped whatever IsSkipNull says, since there is
                            // nothing to remove. For example, with A = "x" and B = "", only A is
                            // set to "" and the row counts as changed.
                            if (string.IsNullOrEmpty((string)item[columnName])) continue;

                            parameters.Add(column, "", false);
                            // Unlike the other edit helpers, validation here is called without the
                            // account id.
                            statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, ""), statusList, columnName);
                            changed |= changedFlag;
                            break;

                    }
                }
                if (!changed) return changed;


                statusJson = MyJson.SerializeObject(statusList);
                parameters.Add(SEMSeniorGoodsHologramEditor.LocalStatus, statusJson, false); return changed;
            }
            catch (System.Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), exception);
                return false;
            }
        }

        /// <summary>
        /// Applies a regex replacement with editModel.ReplaceString to each selected column. It
        /// follows the same write, revalidate and status-update pattern as the common edit, and
        /// returns true when any column was replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplace(long accountId, String localStatus, Prilarix.Data.V3.DataReaderItem item, Prilarix.ExControl.WordReplaceEditModel editModel, Regex regex, ref Prilarix.Data.V3.ParameterArray parameters)
        {
            bool changedFlag = true;
            try
            {
                string statusJson = null;
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var changed = false;
                for (int index = 0; index < editModel.Columns.Count; index++)
                {
                    var column = editModel.Columns[index].Column;
                    string columnName = column.Name;
                    string lowerName = columnName.ToLower();
                    // The same two looked-up column names as in the common edit are routed to the
                    // HTTP-aware replace helper.
                    if (lowerName == StringResources.StringLookup.GetMessage(3716) || lowerName == StringResources.StringLookup.GetMessage(6238))
                    {
                        // There is no IsSkipNull check here, so empty values still reach the
                        // helper, and its Result alone decides whether the column is written.
                        var httpResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplaceHttp((string)item[columnName], editModel.ReplaceString, regex);
                        if (!httpResult.Result) continue;
                        parameters.Add(column, httpResult.NewValue, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, httpResult.NewValue, accountId), statusList, columnName);
                        changed |= changedFlag;
                    }
                    else
                    {
                        var replaceResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplace((string)item[columnName], editModel.ReplaceString, regex);
                        if (!replaceResult.Result) continue;
                        parameters.Add(column, replaceResult.NewValue, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, replaceResult.NewValue, accountId), statusList, columnName);
                        changed |= changedFlag;
                    }
                }
                if (!changed) return changed;
                statusJson = MyJson.SerializeObject(statusList);
                parameters.Add(SEMSeniorGoodsHologramEditor.LocalStatus, statusJson, false); return changed;
            }
            catch (System.Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), exception);
                return false;
            }
        }

        /// <summary>
        /// Inserts editModel.InsertString into each selected column through the word-insert
        /// helpers, passing editModel.Post along with it. Successful columns are written and
        /// revalidated, and the status JSON is appended only when something changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(long accountId, String localStatus, Prilarix.Data.V3.DataReaderItem item, Prilarix.ExControl.WordInsertEditModel editModel, ref Prilarix.Data.V3.ParameterArray parameters)
        {
            try
            {
                string statusJson = null;
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var changed = false;
                for (int index = 0; index < editModel.Columns.Count; index++)
                {
                    var column = editModel.Columns[index].Column;
                    string columnName = column.Name;
                    string lowerName = columnName.ToLower();
                    if (lowerName == StringResources.StringLookup.GetMessage(3716) || lowerName == StringResources.StringLookup.GetMessage(6238))
                    {
                        // Empty values are skipped only when IsSkipNull is set; otherwise the
                        // helper gets the empty value and decides through Result.
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }

                        var httpResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsertHttp((string)item[columnName], editModel.InsertString, editModel.Post);
                        if (!httpResult.Result) continue;
                        parameters.Add(column, httpResult.NewValue, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, httpResult.NewValue, accountId), statusList, columnName);
                        // The flag is set directly here instead of being OR-ed with a constant;
                        // the effect is the same.
                        changed = true;
                    }
                    else
                    {
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }

                        var insertResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsert((string)item[columnName], editModel.InsertString, editModel.Post);
                        if (!insertResult.Result) continue;
                        parameters.Add(column, insertResult.NewValue, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, insertResult.NewValue, accountId), statusList, columnName);
                        changed = true;
                    }
                }
                if (!changed) return changed;
                statusJson = MyJson.SerializeObject(statusList);
                parameters.Add(SEMSeniorGoodsHologramEditor.LocalStatus, statusJson, false); return changed;
            }
            catch (System.Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), exception); return false;
            }
        }

        /// <summary>
        /// Rewrites URL columns with the URL edit helpers configured by editModel. A column counts
        /// as changed only when the helper succeeds and produces a value different from the stored
        /// one. Returns true when any column changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long accountId, String localStatus, Prilarix.Data.V3.DataReaderItem item, Prilarix.ExControl.URLEditModel editModel, ref Prilarix.Data.V3.ParameterArray parameters)
        {
            bool changedFlag = true;
            try
            {
                var changed = false;
                List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string statusJson = null;
                foreach (var sqlColumn in editModel.Columns)
                {
                    var column = sqlColumn.Column;
                    string columnName = column.Name;
                    // The routing is the reverse of the word helpers: only the one looked-up
                    // column name uses the plain URLEdit, and every other column uses the HTTP
                    // variant.
                    if (columnName.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }

                        var urlResult = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEdit((string)item[columnName], editModel);
                        // A rewrite that reproduces the stored value is dropped, so a row whose
                        // URLs come out unchanged adds no parameters and no LocalStatus entry.
                        if (!urlResult.Result || urlResult.NewValue.Equals((string)item[columnName])) continue;
                        changed |= changedFlag;
                        parameters.Add(column, urlResult.NewValue, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, urlResult.NewValue, accountId), statusList, columnName);
                    }
                    else
                    {
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }

                        var httpResult = Prilarix.ExControl.Controls.ExWordEdit.URLEditHelper.URLEditHttp((string)item[columnName], editModel);
                        // The same no-op filter applies to the HTTP variant: an unchanged result
                        // is neither written nor revalidated.
                        if (!httpResult.Result || httpResult.NewValue.Equals((string)item[columnName])) continue;
                        changed |= changedFlag;
                        parameters.Add(column, httpResult.NewValue, false);
                        statusList = ValidCommon.GetLocalStatusModel(SEMSeniorGoodsHologramValid.ValidColumn(column, httpResult.NewValue, accountId), statusList, columnName);
                    }
                }
                if (!changed) return changed;
                statusJson = MyJson.SerializeObject(statusList);
                parameters.Add(SEMSeniorGoodsHologramEditor.LocalStatus, statusJson, false); return changed;
            }
            catch (System.Exception exception)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), exception); return false;
            }
        }



        /// <summary>
        /// Returns the value of the parameter whose column name matches the looked-up name, or
        /// defaultValue when no such parameter is present. Either of two looked-up values is then
        /// collapsed to an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String GetParameterValue(String defaultValue, Prilarix.Data.V3.ParameterArray parameters)
        {
            String value = defaultValue;
            var parameter = Extensions.Find(parameters.ToArray(), (Prilarix.Data.V3.Parameter m) =>
            {
                return m.Column.Name.Equals(StringResources.StringLookup.GetMessage(125840));
            });
            if (parameter != null)
            {
                // Only the first entry of the parameter's Values is used, converted with ToString.
                value = parameter.Values[0].ToString();
            }
            // If no parameter matches and defaultValue is null, this Equals call throws, so
            // callers need a non-null default.
            if (value.Equals(StringResources.StringLookup.GetMessage(125974)) || value.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                value = string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Builds a column list that starts with PendingColumns and then adds each caller column
        /// whose name is not already present. Distinct then drops entries that compare equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeDistinctColumns(List<SqlColumn> columns)
        {
            var merged = new List<SqlColumn>();
            // PendingColumns go in first, so if a caller column shares a name with one of them,
            // the pending entry is kept and the caller's entry is skipped.
            merged.AddRange(PendingColumns);
            foreach (var current in columns)
            {
                var column = current;
                // The name check compares only against entries already in merged. For example,
                // callers passing two columns both named X keep just the first one.
                if (merged.Find(m => { return m.Column.Name.Equals(column.Column.Name); }) == null)
                {
                    merged.Add(column);
                }
            }
            return merged.Distinct().ToList();
        }

        /// <summary>
        /// Looks up the parameter bound to the given column's name and returns its first value as a
        /// string. Falls back to defaultValue when absent, with no blank-value collapsing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String GetColumnParameterValue(String defaultValue, Prilarix.Data.V3.ParameterArray parameters, Prilarix.Data.V3.Column column)
        {
            String value = defaultValue;
            var parameter = Extensions.Find(parameters.ToArray(), m =>
            {
                return m.Column.Name.Equals(column.Name);
            });
            if (parameter != null)
            {
                value = parameter.Values[0].ToString();
            }
            return value;
        }

        /// <summary>
        /// Creates a new creative row right away. It takes a fresh id, fills every column the
        /// caller left out with defaults copied from the row matched by sourceId, executes the
        /// insert, and then writes an Add tag and an idea-list entry under the same new id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InsertParametersWithTag(DBIndex dbIndex, ParameterArray parameters, long sourceId, string ideaName, string ideaContent, string tagValue, long campaignId, long adgroupId)
        {
            // The new id is allocated from the database index's ID, so it must be obtained before
            // the defaults are built, because they embed it.
            long newId = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Idea);
            var defaults = GoodsHologramAds.HologramAdRepository.BuildParametersFromFirstMatch(dbIndex, sourceId, newId);
            var paraList = parameters.ToArray().ToList();
            foreach (var parameter in defaults)
            {
                var para = parameter;
                // Caller parameters win: a default is added only when no caller parameter has the
                // same column name.
                if (paraList.Find(m => { return m.Column.Name.Equals(para.Column.Name); }) == null)
                {
                    paraList.Add(para);
                }
            }
            // The insert is executed before the tag and idea-list rows, so those rows refer to an
            // id that already exists.
            SEMSeniorGoodsHologramEditor.Insert(paraList.ToArray()).ExecuteNonQuery(dbIndex);

            BTag.InsertTag(dbIndex, newId, campaignId, adgroupId, ETagType.Add, ELocalMateriayType.SEMSeniorGoodsHologram, tagValue, StringResources.StringLookup.GetMessage(25322));
            BSEMIdeaList.Insert(dbIndex, newId, adgroupId, campaignId, ideaName, ideaContent, 10135);
        }

        /// <summary>
        /// Queued counterpart of InsertParametersWithTag: it builds defaults from the reader row
        /// instead of querying, and appends the insert, tag and idea-list commands to commands
        /// without executing them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AppendInsertCommands(long accountId, List<Command> commands, ParameterArray parameters, DataReaderItem item, string ideaName, string unused, string tagValue)
        {
            // Here the new id is allocated from the account id rather than from a database index.
            long newId = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea);
            var defaults = GoodsHologramAds.HologramAdRepository.BuildHologramParameters(item, newId, null, null);
            var para = parameters.ToArray().ToList();
            foreach (var parameter in defaults)
            {
                var current = parameter;
                if (para.Find(m => { return m.Column.Name.Equals(current.Column.Name); }) == null)
                {
                    para.Add(current);
                }
            }
            // Commands are queued in a fixed order, insert then tag then idea list, and whoever
            // executes the list relies on that order.
            commands.Add(SEMSeniorGoodsHologramEditor.Insert(para.ToArray()));

            commands.Add(GoodsHologramAds.HologramAdRepository.InsertTagFromReader(newId, item, ETagType.Add, tagValue));
            commands.Add(BSEMIdeaList.InsertCommand(newId, item, ideaName));
        }

        /// <summary>
        /// Adds the account's URL parameter to the target URL of every given creative. Ids are read
        /// in batches, and the update and tag commands are queued and flushed in chunks. Returns
        /// the number of rows handled, or 0 after an exception.
        /// </summary>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
            try
            {
                // When the permission check fails, every id is reported as processed without
                // reading or writing anything.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Baidu, aAccID))
                {
                    return aIDs.Count;
                }
                // Ids are split into groups of at most AppConfig.TaskCount, and each group is read
                // from the editor table with one query.
                var batches = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var successCount = 0;
                var dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var aaIds in batches)
                {
                    //控制是否暂停
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Cancelling returns right away with the count so far; commands already
                        // queued for this batch are not passed to ExCommand.
                        return successCount;
                    }
                    var dataReader = SelectEditorRowsForIdeas(aaIds).ExecuteDataReader(dBIndex);
                    List<Command> list = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        //控制是否暂停
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }
                        var oldUrlParam = "";
                        // An empty target URL stays empty, so the update then writes "" back into
                        // Targeturl.
                        if (item[SEMSeniorGoodsHologramEditor.Targeturl].ToString().Length > 0)
                        {
                            // The parameter text comes from formatting DefaultXLPara with the
                            // account id, and urlParam.Position tells AddUrlParam where to place
                            // it.
                            var xlPara = string.Format(DefaultValueConfig.DefaultXLPara, aAccID);
                            oldUrlParam = BTag.AddUrlParam(urlParam.Position, (string)item[SEMSeniorGoodsHologramEditor.Targeturl], xlPara);
                        }
                        // A stored editor tag of 0 is written as 2, and that same value is what
                        // gets passed on as the ETagType.
                        var editorTag = (int)item[SEMSeniorGoodsHologramEditor.EditorTag];
                        if (editorTag == 0)
                        {
                            editorTag = 2;
                        }
                        // One update sets both the new URL and the resolved editor tag for this
                        // creative's IdeaId.
                        var command = SEMSeniorGoodsHologramEditor.Update(SEMSeniorGoodsHologramEditor.Targeturl == oldUrlParam, SEMSeniorGoodsHologramEditor.EditorTag == editorTag);
                        command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == (string)item[SEMSeniorGoodsHologramEditor.IdeaId];
                        var aId = (long)item[SEMSeniorGoodsHologramEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorGoodsHologramEditor.LocalStatus];
                        // IdeaXLPara adds the update and its related commands to list, using
                        // InsertTagFromReader to build any tag insert it needs.
                        BCommandHelper.IdeaXLPara(list, command, aId, item, (ETagType)editorTag, localStatus, GoodsHologramAds.HologramAdRepository.InsertTagFromReader);
                        Interlocked.Increment(ref successCount);

                        // The list is flushed mid-batch once it grows past LargeTaskCount. For
                        // example, with a limit of 400, the 401st queued command triggers
                        // ExCommand with a last argument of 200, and then the list is cleared.
                        if (list.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, list, aProgress, RepeatTagValue, list.Count / 2);
                            list.Clear();
                        }
                    }
                    // Whatever is left after a batch is flushed here; this can be an empty list.
                    BCommandHelper.ExCommand(dBIndex, list, aProgress, RepeatTagValue, list.Count / 2);
                }
                return successCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                return 0;
            }
        }

        /// <summary>
        /// Strips the added URL parameter from the target URL of every given creative. It uses the
        /// same batching, cancellation, editor-tag rule and chunked flushing as AddPara.
        /// </summary>
        public static int DeletePara(long aAccID, List<long> aIDs, Progress aProgress)
        {
            try
            {
                // As in AddPara, a failed permission check counts every id as processed and
                // changes nothing.
                if (!QuaveNor.Ellanix.PermissionService.IsOpenDataLink(EPlatform.Baidu, aAccID))
                {
                    return aIDs.Count;
                }
                var batches = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                var successCount = 0;
                var dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var aaIds in batches)
                {
                    //控制是否暂停
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return successCount;
                    }
                    var dataReader = SelectEditorRowsForIdeas(aaIds).ExecuteDataReader(dBIndex);
                    List<Command> list = new List<Command>();
                    foreach (var item in dataReader.Read())
                    {
                        //控制是否暂停
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return successCount;
                        }

                        // GetDelNewUrl derives the cleaned URL; when it equals the stored one, the
                        // row is counted as a success but no command is queued.
                        var newUrl = DefaultValueConfig.GetDelNewUrl((string)item[SEMSeniorGoodsHologramEditor.Targeturl]);
                        if (newUrl.Equals((string)item[SEMSeniorGoodsHologramEditor.Targeturl]))
                        {
                            Interlocked.Increment(ref successCount);
                            continue;
                        }
                        // A stored editor tag of 0 becomes 2, the same as when adding the
                        // parameter.
                        var editorTag = (int)item[SEMSeniorGoodsHologramEditor.EditorTag];
                        if (editorTag == 0)
                        {
                            editorTag = 2;
                        }
                        var command = SEMSeniorGoodsHologramEditor.Update(SEMSeniorGoodsHologramEditor.Targeturl == newUrl, SEMSeniorGoodsHologramEditor.EditorTag == editorTag);
                        command.WhereBuilder = SEMSeniorGoodsHologramEditor.IdeaId == (string)item[SEMSeniorGoodsHologramEditor.IdeaId];
                        var aId = (long)item[SEMSeniorGoodsHologramEditor.IdeaId];
                        var localStatus = (string)item[SEMSeniorGoodsHologramEditor.LocalStatus];
                        BCommandHelper.IdeaXLPara(list, command, aId, item, (ETagType)editorTag, localStatus, GoodsHologramAds.HologramAdRepository.InsertTagFromReader);
                        Interlocked.Increment(ref successCount);

                        // The same mid-batch flush threshold as in AddPara keeps the command list
                        // bounded.
                        if (list.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dBIndex, list, aProgress, RepeatTagValue, list.Count / 2);
                            list.Clear();
                        }
                    }
                    // The remaining commands for the batch are flushed before the next group is
                    // read.
                    BCommandHelper.ExCommand(dBIndex, list, aProgress, RepeatTagValue, list.Count / 2);
                }
                return successCount;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134196), e);
                return 0;
            }
        }

        /// <summary>
        /// Restores the given creatives by splitting the ids into TaskCount-sized chunks and
        /// running each chunk in parallel through its own DeleteContext. Returns the summed
        /// per-chunk success count, including after an exception.
        /// </summary>
        public static int ResotreSEMSeniorGoodsHologram(long acc, List<long> list, Progress aProgress = null)
        {
            var _SuccessCount = 0;
            try
            {
                // If cancellation was already requested, nothing is read and 0 is returned.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Chunks run concurrently, and each one checks cancellation before starting.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount),
                     aIDs =>
                     {
                         if (aProgress != null && aProgress.IsCancel)
                         {
                             return;
                         }
                         // Each chunk discards its local changes through DeleteContext (.Workers): Add-tagged
                         // creatives are removed, the others take back their downloaded values.
                         var context = new DeleteContext { aProgress = aProgress, _Index = _Index };
                         context.DeleteIdeas(aIDs);
                         // Interlocked.Add is needed because several chunks add their counts to
                         // the shared total at the same time.
                         System.Threading.Interlocked.Add(ref _SuccessCount, context._SuccessCount);
                     });
                return _SuccessCount;
            }
            catch (Exception e) { Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136688), e); return _SuccessCount; }
        }
    }
}
