/*
 * Turns one parsed CSV import row into queued database commands for three kinds of senior SEM
 * creative, and also holds an insert helper for the title-atlas kind. Each Import method checks
 * the package and resolves the parent group and plan through BuildParentKeys. It maps the row with
 * MapPackageToRecord, may rewrite the target URL, fills every known column so validation sees a
 * complete record, and stores the validation result in LocalStatus. It then calls an Insert or
 * Update method chosen by selectResult.Setting.ImportOpt, and that method builds a command list
 * and passes it to EnqueueCommands in one call. The methods share the fields accountId,
 * selectResult, perUrlSuffix and Kd6juigKNv, and every method reports failure through an
 * ImportResult with a line-tagged message instead of throwing.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using Tables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// Builds the three insert commands for a new title-atlas creative from a record that has
        /// already been mapped and validated, filling in its insert-only fields first; result
        /// starts true, so the success path needs no further assignment.
        /// </summary>
        private ImportResult InsertSemTitleAtlas(ImportPackageModel package, Dictionary<Column, object> record, long existingId, Dictionary<Column, object> parent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // ShowMode and Pause get a default of 1 only when the key is absent, so a key that
                // is present with a null value keeps its null.
                if (!record.ContainsKey(Tables.SEMSeniorTitleAtlasEditor.ShowMode))
                {
                    record[Tables.SEMSeniorTitleAtlasEditor.ShowMode] = 1;
                }
                if (!record.ContainsKey(Tables.SEMSeniorTitleAtlasEditor.Pause))
                {
                    record[Tables.SEMSeniorTitleAtlasEditor.Pause] = 1;
                }
                // A new idea id is drawn on every call for the account, so importing the same row
                // twice gives two ids; this one value keys the editor row, the idea list row and
                // the tag row.
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                record[Tables.SEMSeniorTitleAtlasEditor.IdeaId] = ideaId;
                // The update methods branch on a stored EditorTag of 0, so rows inserted here with
                // 1 never take that branch.
                record[Tables.SEMSeniorTitleAtlasEditor.EditorTag] = 1;
                // State comes from GetEffectStatus for the generic SEMIdea type, not the
                // atlas-specific type used for the tag below.
                record[Tables.SEMSeniorTitleAtlasEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // GetParameter reads the record only after the defaults, id, tag and state are
                // set, so moving this line earlier would drop them from the insert.
                ParameterArray parameters = CsvImportHelper.GetParameter(record);
                commands.Add(Tables.SEMSeniorTitleAtlasEditor.Insert(parameters.ToArray()));
                // Both ids come from the parent dictionary through MyConvert.ToLong with 0 as the
                // fallback argument; a missing key throws KeyNotFoundException, which the catch
                // turns into a failed result.
                long groupId = MyConvert.ToLong(parent[Tables.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                // Title is read with the dictionary indexer, so a record without a Title key
                // throws here and nothing from this call is queued.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(record[Tables.SEMSeniorTitleAtlasEditor.Title]), "", 10147));
                // The tag row is an Add tag under the title-atlas material type and carries the
                // LocalStatus text produced by validation.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorTitleAtlas, MyConvert.ToString(record[Tables.SEMSeniorTitleAtlasEditor.LocalStatus]), "")));
                // The three commands are handed over together in insert, idea list, tag order.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                // Any exception above, such as a missing key or a failed conversion, is logged and
                // returned as a false result whose message BuildErrorMessage builds from
                // package.Line.
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Handles one row of the senior Supreme creative import: resolve the parent, map the row,
        /// adjust the URL, complete the columns, validate, then dispatch on ImportOpt.
        /// </summary>
        private ImportResult ImportSemSeniorSupreme(ImportPackageModel package)
        {
            ImportResult result = new ImportResult();
            // Result starts false, so the early returns for an empty package or a null parent
            // report failure with no message.
            result.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                // BuildParentKeys receives the parent group and plan names plus
                // PlanEditor.EditorTag as an extra column; a null return ends the row with the
                // false result above.
                Dictionary<Column, object> parent = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { Tables.PlanEditor.EditorTag });
                if (parent == null)
                {
                    return result;
                }
                MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                Dictionary<Column, object> record;
                // MapPackageToRecord replaces result, so a mapping failure is returned with
                // whatever message it set, and on success result stays true through the later
                // steps.
                result = MapPackageToRecord(package, out record);
                if (!result.Result)
                {
                    return result;
                }
                object targetUrl;
                // The URL is rewritten only when the record has a Targeturl key and Kd6juigKNv is
                // true: GetDelNewUrl runs first, then GetAddPerUrl appends perUrlSuffix, and the
                // value is stored under the same key.
                if (record.TryGetValue(Tables.SEMSeniorSupremeEditor.Targeturl, out targetUrl))
                {
                    if (Kd6juigKNv == true)
                    {
                        string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                        record[Tables.SEMSeniorSupremeEditor.Targeturl] = url;
                    }
                }
                // Each column in the all-columns list that the row did not supply is added with
                // null, so ValidColumns and later indexer reads find every listed key. Because of
                // this, the ShowMode and Pause defaults in the insert method apply only to columns
                // missing from that list.
                foreach (Column column in ImportColumnSource.SEMSeniorSupremeAllColumns)
                {
                    if (!record.ContainsKey(column))
                    {
                        record[column] = null;
                    }
                }
                // ValidColumns builds a status string from the completed record and accountId; it
                // is written before insert or update so it reaches both the stored row and the tag
                // row.
                string localStatus = SEMSeniorSupremeValid.ValidColumns(record, accountId);
                record[Tables.SEMSeniorSupremeEditor.LocalStatus] = localStatus;
                // existingId and existing are passed on unchanged; existing starts with no value
                // here.
                long existingId = 0L;
                DataReaderItem? existing = null;
                if (!existing.HasValue)
                {
                    // Insert runs only when ImportOpt is Insert or All. With any other setting
                    // this branch is skipped, and result stays the success value from
                    // MapPackageToRecord.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = InsertSemSeniorSupreme(package, record, existingId, parent);
                    }
                }
                // The update branch needs both a value in existing and an ImportOpt of Update or
                // All.
                if (existing.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = UpdateSemSeniorSupreme(package, record, existing.Value, parent);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Updates a stored Supreme creative from the imported record. It merges the status, writes
        /// only the parameters GetUpdateParameter returns, and queues a tag only for rows whose
        /// stored EditorTag is 0.
        /// </summary>
        private ImportResult UpdateSemSeniorSupreme(ImportPackageModel package, Dictionary<Column, object> record, DataReaderItem existing, Dictionary<Column, object> parent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // GetLocalError combines the stored LocalStatus with the new one, and the merged
                // text replaces the record's value before the update parameters are built, so it
                // is both written and used for the tag.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(existing[Tables.SEMSeniorSupremeEditor.LocalStatus]), MyConvert.ToString(record[Tables.SEMSeniorSupremeEditor.LocalStatus]));
                record[Tables.SEMSeniorSupremeEditor.LocalStatus] = localStatus;
                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(record, Tables.SEMSeniorSupremeEditor.LocalStatus, package, existing);
                // A null or empty parameter set means there is nothing to change, and the method
                // returns success with nothing queued.
                if (parameters == null || parameters.Count == 0)
                {
                    return result;
                }
                // The unboxing casts on stored values throw InvalidCastException when the stored
                // type differs, which the catch reports as a failed row. A stored tag of 0 is set
                // to 2 in the same update.
                if ((int)existing[Tables.SEMSeniorSupremeEditor.EditorTag] == 0)
                {
                    parameters.Add(Tables.SEMSeniorSupremeEditor.EditorTag, (int?)2, false);
                }
                long groupId = MyConvert.ToLong(parent[Tables.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                List<Command> commands = new List<Command>();
                // The update is restricted to the row whose IdeaId matches the stored one.
                commands.Add(Tables.SEMSeniorSupremeEditor.Update((Parameters)parameters.ToArray(), (WhereBuilder)(Tables.SEMSeniorSupremeEditor.IdeaId == (string)existing[Tables.SEMSeniorSupremeEditor.IdeaId])));
                // Only rows whose stored EditorTag was 0 get an Update tag row; rows with any
                // other tag get the field update alone.
                if ((int)existing[Tables.SEMSeniorSupremeEditor.EditorTag] == 0)
                {
                    // BuildTagParameters takes planId before groupId, the reverse of the order in
                    // the insert methods' GetParameter calls, and the merged localStatus is passed
                    // here.
                    commands.Add(BTag.InsertTagCommand(SemIdeaSync.SemIdeaQueries.BuildTagParameters((long)existing[Tables.SEMSeniorSupremeEditor.IdeaId], planId, groupId, ETagType.Update, localStatus, 0L)));
                }
                // Commands are queued only after all of them are built, so an exception part-way
                // through leaves nothing queued from this call.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Inserts a new Supreme creative: insert-only defaults, a new idea id, then editor, idea
        /// list and tag commands queued together.
        /// </summary>
        private ImportResult InsertSemSeniorSupreme(ImportPackageModel package, Dictionary<Column, object> record, long existingId, Dictionary<Column, object> parent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Only an absent key is defaulted to 1; a null value placed by the column fill in
                // ImportSemSeniorSupreme is kept.
                if (!record.ContainsKey(Tables.SEMSeniorSupremeEditor.ShowMode))
                {
                    record[Tables.SEMSeniorSupremeEditor.ShowMode] = 1;
                }
                if (!record.ContainsKey(Tables.SEMSeniorSupremeEditor.Pause))
                {
                    record[Tables.SEMSeniorSupremeEditor.Pause] = 1;
                }
                // One id per call, shared by all three commands below.
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                record[Tables.SEMSeniorSupremeEditor.IdeaId] = ideaId;
                record[Tables.SEMSeniorSupremeEditor.EditorTag] = 1;
                record[Tables.SEMSeniorSupremeEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameters = CsvImportHelper.GetParameter(record);
                commands.Add(Tables.SEMSeniorSupremeEditor.Insert(parameters.ToArray()));
                long groupId = MyConvert.ToLong(parent[Tables.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                // The idea list row takes the record's Title and the fixed argument 10150, where
                // the title-atlas insert passes 10147.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(record[Tables.SEMSeniorSupremeEditor.Title]), "", 10150));
                // The Add tag uses the SEMSeniorSupreme material type and the validated
                // LocalStatus.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorSupreme, MyConvert.ToString(record[Tables.SEMSeniorSupremeEditor.LocalStatus]), "")));
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Same steps as ImportSemSeniorSupreme, but with the navigation Supreme tables, column
        /// list, validator and insert and update methods.
        /// </summary>
        private ImportResult ImportSemSeniorNavigationSupreme(ImportPackageModel package)
        {
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                // A null parent returns the initial false result with no message.
                Dictionary<Column, object> parent = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { Tables.PlanEditor.EditorTag });
                if (parent == null)
                {
                    return result;
                }
                MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                Dictionary<Column, object> record;
                result = MapPackageToRecord(package, out record);
                if (!result.Result)
                {
                    return result;
                }
                object targetUrl;
                // As for Supreme, the rewrite needs both the Targeturl key and Kd6juigKNv set to
                // true.
                if (record.TryGetValue(Tables.SEMSeniorNavigationSupremeEditor.Targeturl, out targetUrl))
                {
                    if (Kd6juigKNv == true)
                    {
                        string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                        record[Tables.SEMSeniorNavigationSupremeEditor.Targeturl] = url;
                    }
                }
                // Missing navigation columns are added as null so the validator and indexers see
                // every listed key.
                foreach (Column column in ImportColumnSource.SEMSeniorNavigationSupremeAllColumns)
                {
                    if (!record.ContainsKey(column))
                    {
                        record[column] = null;
                    }
                }
                // The navigation validator's status is stored before dispatch so that insert and
                // update both use it.
                string localStatus = SEMSeniorNavigationSupremeValid.ValidColumns(record, accountId);
                record[Tables.SEMSeniorNavigationSupremeEditor.LocalStatus] = localStatus;
                long existingId = 0L;
                DataReaderItem? existing = null;
                // Dispatch follows ImportOpt as in ImportSemSeniorSupreme: Insert or All for the
                // insert branch, Update or All for the update branch.
                if (!existing.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = InsertSemSeniorNavigationSupreme(package, record, existingId, parent);
                    }
                }
                if (existing.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = UpdateSemSeniorNavigationSupreme(package, record, existing.Value, parent);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Update path for navigation Supreme, with the same status merge, EditorTag 0 to 2 rule
        /// and conditional tag row as the Supreme update.
        /// </summary>
        private ImportResult UpdateSemSeniorNavigationSupreme(ImportPackageModel package, Dictionary<Column, object> record, DataReaderItem existing, Dictionary<Column, object> parent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // The stored and new LocalStatus values are merged before GetUpdateParameter reads
                // the record.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(existing[Tables.SEMSeniorNavigationSupremeEditor.LocalStatus]), MyConvert.ToString(record[Tables.SEMSeniorNavigationSupremeEditor.LocalStatus]));
                record[Tables.SEMSeniorNavigationSupremeEditor.LocalStatus] = localStatus;
                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(record, Tables.SEMSeniorNavigationSupremeEditor.LocalStatus, package, existing);
                if (parameters == null || parameters.Count == 0)
                {
                    return result;
                }
                // The tag change and the later tag command both depend on the stored EditorTag
                // being exactly 0.
                if ((int)existing[Tables.SEMSeniorNavigationSupremeEditor.EditorTag] == 0)
                {
                    parameters.Add(Tables.SEMSeniorNavigationSupremeEditor.EditorTag, (int?)2, false);
                }
                long groupId = MyConvert.ToLong(parent[Tables.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                List<Command> commands = new List<Command>();
                // The update is keyed on the stored IdeaId.
                commands.Add(Tables.SEMSeniorNavigationSupremeEditor.Update((Parameters)parameters.ToArray(), (WhereBuilder)(Tables.SEMSeniorNavigationSupremeEditor.IdeaId == (string)existing[Tables.SEMSeniorNavigationSupremeEditor.IdeaId])));
                if ((int)existing[Tables.SEMSeniorNavigationSupremeEditor.EditorTag] == 0)
                {
                    // The tag parameters here come from
                    // HuiChuanSql.IdeaSqlQueries.BuildTagParameters, not the SemIdeaSync helper
                    // used for Supreme, with the same argument order.
                    commands.Add(BTag.InsertTagCommand(HuiChuanSql.IdeaSqlQueries.BuildTagParameters((long)existing[Tables.SEMSeniorNavigationSupremeEditor.IdeaId], planId, groupId, ETagType.Update, localStatus, 0L)));
                }
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Insert path for navigation Supreme: defaults, a new idea id, and three commands queued
        /// together.
        /// </summary>
        private ImportResult InsertSemSeniorNavigationSupreme(ImportPackageModel package, Dictionary<Column, object> record, long existingId, Dictionary<Column, object> parent)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                if (!record.ContainsKey(Tables.SEMSeniorNavigationSupremeEditor.ShowMode))
                {
                    record[Tables.SEMSeniorNavigationSupremeEditor.ShowMode] = 1;
                }
                if (!record.ContainsKey(Tables.SEMSeniorNavigationSupremeEditor.Pause))
                {
                    record[Tables.SEMSeniorNavigationSupremeEditor.Pause] = 1;
                }
                // The new id keys the editor row, the idea list row and the tag row.
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                record[Tables.SEMSeniorNavigationSupremeEditor.IdeaId] = ideaId;
                record[Tables.SEMSeniorNavigationSupremeEditor.EditorTag] = 1;
                record[Tables.SEMSeniorNavigationSupremeEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameters = CsvImportHelper.GetParameter(record);
                commands.Add(Tables.SEMSeniorNavigationSupremeEditor.Insert(parameters.ToArray()));
                long groupId = MyConvert.ToLong(parent[Tables.GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                // The idea list row uses the fixed argument 10151.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(record[Tables.SEMSeniorNavigationSupremeEditor.Title]), "", 10151));
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorNavigationSupreme, MyConvert.ToString(record[Tables.SEMSeniorNavigationSupremeEditor.LocalStatus]), "")));
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Same steps for senior article details, but dispatch goes to InsertArticleDetail and
        /// UpdateArticleDetail.
        /// </summary>
        private ImportResult ImportSemSeniorArticleDetails(ImportPackageModel package)
        {
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                // The parent lookup matches the other Import methods, with PlanEditor.EditorTag
                // requested as the extra column.
                Dictionary<Column, object> parent = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { Tables.PlanEditor.EditorTag });
                if (parent == null)
                {
                    return result;
                }
                MyConvert.ToLong(parent[Tables.PlanEditor.PlanId], 0L);
                Dictionary<Column, object> record;
                result = MapPackageToRecord(package, out record);
                if (!result.Result)
                {
                    return result;
                }
                object targetUrl;
                // URL rewriting follows the same two-step order and the same Kd6juigKNv condition.
                if (record.TryGetValue(Tables.SEMSeniorArticleDetailsEditor.Targeturl, out targetUrl))
                {
                    if (Kd6juigKNv == true)
                    {
                        string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                        record[Tables.SEMSeniorArticleDetailsEditor.Targeturl] = url;
                    }
                }
                // Every column in the article-details list is added as null when missing.
                foreach (Column column in ImportColumnSource.SEMSeniorArticleDetailsAllColumns)
                {
                    if (!record.ContainsKey(column))
                    {
                        record[column] = null;
                    }
                }
                // The article-details validator's status goes to LocalStatus before dispatch.
                string localStatus = SEMSeniorArticleDetailsValid.ValidColumns(record, accountId);
                record[Tables.SEMSeniorArticleDetailsEditor.LocalStatus] = localStatus;
                long existingId = 0L;
                DataReaderItem? existing = null;
                if (!existing.HasValue)
                {
                    // The insert runs for Insert or All.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = InsertArticleDetail(package, record, existingId, parent);
                    }
                }
                if (existing.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = UpdateArticleDetail(package, record, existing.Value, parent);
                    }
                }
                // The returned result comes from whichever method ran; if neither ran, it is the
                // success value from MapPackageToRecord.
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }
    }
}
