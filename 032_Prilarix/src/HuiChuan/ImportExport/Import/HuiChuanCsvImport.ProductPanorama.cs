/*
 * Imports CSV rows for three kinds of creative record (industry, product details and panorama)
 * into local editor tables as queued database commands. ImportProductDetails and ImportPanorama
 * take one package item, resolve its parent group and plan, map the package into a column
 * dictionary, and may rewrite the target URL. They then pad the dictionary to the full column set,
 * store the validation text as LocalStatus, and pass it to the matching insert or update method
 * according to selectResult.Setting.ImportOpt. The insert methods assign a new IdeaId, fill
 * defaults and queue the record, idea-list and tag commands; the update methods merge error text
 * and queue only the changed values. Every method returns an ImportResult and turns any exception
 * into a failed result carrying the CSV line.
 */
using Advertising.IdeaSync;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.v3.Common;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SemEditorData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// Updates an existing industry record from a mapped CSV row, with row holding the stored
        /// values and dataDt the new ones; allColumns is the parent-key dictionary from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateIndustryRow(ImportPackageModel item, Dictionary<Column, object> dataDt, DataReaderItem row, Dictionary<Column, object> allColumns)
        {
            ImportResult result = new ImportResult();
            // Result starts true, so a row that changes nothing still counts as success.
            result.Result = true;
            try
            {
                ///值修改
                string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(row[SEMSeniorIndustrySeniorEditor.LocalStatus]), MyConvert.ToString(dataDt[SEMSeniorIndustrySeniorEditor.LocalStatus]));
                // The merged error is written back into dataDt before the update parameters are
                // built, so the LocalStatus they carry reflects both the stored and the new error
                // text.
                dataDt[SEMSeniorIndustrySeniorEditor.LocalStatus] = localError;
                var parameter = CsvImportHelper.GetUpdateParameter(dataDt, SEMSeniorIndustrySeniorEditor.LocalStatus, item, row);
                // A null or empty parameter list means nothing differs; the method returns success
                // and queues no command.
                if (parameter == null || parameter.Count == 0)
                {
                    return result;
                }
                // A stored record in Relation state is moved to Update once it is edited, and the
                // tag command below is added only in this same case.
                if ((int)row[SEMSeniorIndustrySeniorEditor.EditorTag] == (int)ETagType.Relation)
                {
                    parameter.Add(SEMSeniorIndustrySeniorEditor.EditorTag, (int)ETagType.Update, false);
                }

                // Indexing allColumns throws when a key is absent, which the catch reports as a
                // failed row; with 0 as the fallback, a value that doesn't convert becomes 0.
                var planId = MyConvert.ToLong(allColumns[GroupEditor.GroupId], 0);
                var groupId = MyConvert.ToLong(allColumns[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                // The update is keyed on the stored IdeaId, so only that one record is changed.
                commands.Add(SEMSeniorIndustrySeniorEditor.Update(parameter.ToArray(), SEMSeniorIndustrySeniorEditor.IdeaId == (string)row[SEMSeniorIndustrySeniorEditor.IdeaId]));
                // The check reads the stored tag from row, not the parameter list, so it matches
                // the EditorTag change made above.
                if ((int)row[SEMSeniorIndustrySeniorEditor.EditorTag] == (int)ETagType.Relation)
                {
                    // The tag row records the merged localError, the same text written to
                    // LocalStatus.
                    commands.Add(BTag.InsertTagCommand(IdeaSyncQueries.BuildTagParameters((long)row[SEMSeniorIndustrySeniorEditor.IdeaId], groupId, planId, ETagType.Update, localError, 0)));
                }
                // The record update and any tag insert are passed together in one list, in the
                // order they were built.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing key or a failed cast on a row value, is logged
                // and turned into a failed result whose message carries item.Line, so one bad row
                // doesn't stop the import.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Creates a new industry record: it fills defaults the CSV left out, gets a new IdeaId,
        /// marks the record as added and queues three linked commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertIndustryRow(ImportPackageModel item, Dictionary<Column, object> dataDt, long balance, Dictionary<Column, object> allColumns)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //新添加
                if (!dataDt.ContainsKey(SEMSeniorIndustrySeniorEditor.ShowMode))
                {
                    // ShowMode is defaulted only when the key is absent; a key that is present
                    // keeps its value, even when that value is null.
                    dataDt[SEMSeniorIndustrySeniorEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!dataDt.ContainsKey(SEMSeniorIndustrySeniorEditor.Pause))
                {
                    // Pause is likewise defaulted only when the key is absent.
                    dataDt[SEMSeniorIndustrySeniorEditor.Pause] = (int)Prilarix.HuiChuan.Common.EPause.pause;//暂停推广状态为默认
                }
                //生成IdeaId
                var ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                // The IdeaId comes from GetAddIDBatch for this account and is reused by the
                // idea-list and tag commands, which ties the three commands to one record.
                dataDt[SEMSeniorIndustrySeniorEditor.IdeaId] = ideaId;
                dataDt[SEMSeniorIndustrySeniorEditor.EditorTag] = (int)ETagType.Add;//进度状态为新建
                // State comes from BTag.GetEffectStatus for the SEMIdea type and not from the CSV.
                dataDt[SEMSeniorIndustrySeniorEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // Parameters are built only after the defaults, IdeaId, EditorTag and State are
                // set, so the insert includes all of them.
                var parameters = CsvImportHelper.GetParameter(dataDt);
                commands.Add(SEMSeniorIndustrySeniorEditor.Insert(parameters.ToArray()));

                var groupId = MyConvert.ToLong(allColumns[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(allColumns[PlanEditor.PlanId], 0);
                // The idea-list entry takes the record's title and the fixed code 10113; product
                // details use 10119 and panorama 10134 in the same position.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(dataDt[SEMSeniorIndustrySeniorEditor.Title]), "", 10113));
                // The tag row uses type SEMSeniorIndustrySenior with ETagType.Add and the
                // validation text held in LocalStatus.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorIndustrySenior, MyConvert.ToString(dataDt[SEMSeniorIndustrySeniorEditor.LocalStatus]), "")));
                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Imports one product-details row, returning failure without a message when the package is
        /// empty or the parents don't resolve, and otherwise the result of mapping or of the chosen
        /// insert or update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportProductDetails(ImportPackageModel item)
        {
            ImportResult result = new ImportResult();
            // Result starts false, so an early return below reports a failed row with no message.
            result.Result = false;
            try
            {
                if (item.Package == null || item.Package.Count == 0)
                {
                    return result;
                }
                // Looks up the parent group and plan by name and also asks for the plan's
                // EditorTag; a null dictionary ends the row as failed.
                var parentIds = BuildParentKeys(item.ParentGroupName, item.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });
                if (parentIds == null)
                {
                    return result;
                }
                var planId = MyConvert.ToLong(parentIds[PlanEditor.PlanId], 0);
                Dictionary<Column, object> columns = new Dictionary<Column, object>();
                // MapPackageToRecord replaces result and fills columns; when it fails, its own
                // result is returned unchanged.
                result = MapPackageToRecord(item, out columns);
                if (result.Result == false)
                {
                    return result;
                }
                object _targeturl;
                // The URL is rewritten only when the CSV mapped a Targeturl and Kd6juigKNv is
                // true; GetDelNewUrl runs first and GetAddPerUrl then adds perUrlSuffix to its
                // output.
                if (columns.TryGetValue(SEMSeniorProductDetailsEditor.Targeturl, out _targeturl))
                {
                    if (Kd6juigKNv == true)
                    {
                        var linkUrl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(_targeturl));
                        //变成新域名就需加上
                        linkUrl = CsvImportHelper.GetAddPerUrl(linkUrl, perUrlSuffix);
                        columns[SEMSeniorProductDetailsEditor.Targeturl] = linkUrl;
                    }
                }

                // Every column in SEMSeniorProductDetailsAllColumns is given a key, null when the
                // CSV left it out, so validation and later indexing find every key; mapped values,
                // including the rewritten URL, are left as they are.
                foreach (var key in ImportColumnSource.SEMSeniorProductDetailsAllColumns)
                {
                    if (!columns.ContainsKey(key))
                    {
                        columns[key] = null;
                    }
                }
                // Validation doesn't reject the row: its text is stored as LocalStatus and the row
                // is still written with that error attached.
                string localError = SEMSeniorProductDetailsValid.ValidColumns(columns, accountId);
                columns[SEMSeniorProductDetailsEditor.LocalStatus] = localError;
                long childId = 0;
                object _obj;
                DataReaderItem? child = null;
                if (parentIds.TryGetValue(PlanEditor.EditorTag, out _obj) && (int)ETagType.Add == MyConvert.ToInt(_obj, 0))
                {
                    child = null;
                }
                else
                {
                    child = null;
                }
                if (child == null)
                {
                    // ImportOpt None allows both paths, Insert allows only new rows and Update
                    // only existing ones; when the option rules out the path, the successful
                    // mapping result is returned and nothing is queued.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        // parentIds goes to the insert as allColumns, so the group and plan IDs
                        // come from the parent lookup and not from the CSV columns.
                        result = InsertProductDetailsRow(item, columns, childId, parentIds);
                    }
                }
                else
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        result = UpdateProductDetailsRow(item, columns, child.Value, parentIds);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions from lookup, mapping, validation or dispatch are logged and reported
                // against item.Line.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Updates an existing product-details record in the same way as UpdateIndustryRow, using
        /// the product-details columns and EditorQueries to build the tag parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateProductDetailsRow(ImportPackageModel item, Dictionary<Column, object> dataDt, DataReaderItem row, Dictionary<Column, object> allColumns)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                ///值修改
                string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(row[SEMSeniorProductDetailsEditor.LocalStatus]), MyConvert.ToString(dataDt[SEMSeniorProductDetailsEditor.LocalStatus]));
                // Merged error text is written into dataDt first, so the update parameters carry
                // it.
                dataDt[SEMSeniorProductDetailsEditor.LocalStatus] = localError;
                var parameter = CsvImportHelper.GetUpdateParameter(dataDt, SEMSeniorProductDetailsEditor.LocalStatus, item, row);
                // No changed parameters means success with no command queued.
                if (parameter == null || parameter.Count == 0)
                {
                    return result;
                }
                // A stored Relation tag is changed to Update, and the tag row below is added only
                // in that case.
                if ((int)row[SEMSeniorProductDetailsEditor.EditorTag] == (int)ETagType.Relation)
                {
                    parameter.Add(SEMSeniorProductDetailsEditor.EditorTag, (int)ETagType.Update, false);
                }

                var planId = MyConvert.ToLong(allColumns[GroupEditor.GroupId], 0);
                var groupId = MyConvert.ToLong(allColumns[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                // The update is limited to the record with the stored IdeaId.
                commands.Add(SEMSeniorProductDetailsEditor.Update(parameter.ToArray(), SEMSeniorProductDetailsEditor.IdeaId == (string)row[SEMSeniorProductDetailsEditor.IdeaId]));
                if ((int)row[SEMSeniorProductDetailsEditor.EditorTag] == (int)ETagType.Relation)
                {
                    // The tag row carries the merged localError and ETagType.Update.
                    commands.Add(BTag.InsertTagCommand(EditorQueries.BuildTagParameters((long)row[SEMSeniorProductDetailsEditor.IdeaId], groupId, planId, ETagType.Update, localError, 0)));
                }
                // Both commands are queued together, in the order they were built.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                // A failure is logged and returned as a failed result tied to the CSV line.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Creates a new product-details record: defaults, a new IdeaId, the Add tag and State,
        /// then the record, idea-list and tag commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertProductDetailsRow(ImportPackageModel item, Dictionary<Column, object> dataDt, long balance, Dictionary<Column, object> allColumns)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //新添加
                if (!dataDt.ContainsKey(SEMSeniorProductDetailsEditor.ShowMode))
                {
                    // Defaults apply only to keys that are absent, not to keys holding null.
                    dataDt[SEMSeniorProductDetailsEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!dataDt.ContainsKey(SEMSeniorProductDetailsEditor.Pause))
                {
                    dataDt[SEMSeniorProductDetailsEditor.Pause] = (int)Prilarix.HuiChuan.Common.EPause.pause;//暂停推广状态为默认
                }
                //生成IdeaId
                var ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                // One IdeaId links the record, the idea-list entry and the tag row.
                dataDt[SEMSeniorProductDetailsEditor.IdeaId] = ideaId;
                dataDt[SEMSeniorProductDetailsEditor.EditorTag] = (int)ETagType.Add;//进度状态为新建
                dataDt[SEMSeniorProductDetailsEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // Parameters are built after every assignment above, so the insert includes them.
                var parameters = CsvImportHelper.GetParameter(dataDt);
                commands.Add(SEMSeniorProductDetailsEditor.Insert(parameters.ToArray()));

                var groupId = MyConvert.ToLong(allColumns[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(allColumns[PlanEditor.PlanId], 0);
                // The idea-list entry takes the title and the code 10119.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(dataDt[SEMSeniorProductDetailsEditor.Title]), "", 10119));
                // The tag row uses type SEMSeniorProductDetails and the stored validation text.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorProductDetails, MyConvert.ToString(dataDt[SEMSeniorProductDetailsEditor.LocalStatus]), "")));
                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                // Any exception yields a failed result with the line number instead of stopping
                // the import.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Imports one panorama row through the same steps as ImportProductDetails, using the
        /// panorama columns, validator and row methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportPanorama(ImportPackageModel item)
        {
            ImportResult result = new ImportResult();
            // Early returns below report failure with no message because Result starts false.
            result.Result = false;
            try
            {
                if (item.Package == null || item.Package.Count == 0)
                {
                    return result;
                }
                // A null parent dictionary means the group or plan couldn't be resolved, and the
                // row fails.
                var parentIds = BuildParentKeys(item.ParentGroupName, item.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });
                if (parentIds == null)
                {
                    return result;
                }
                var planId = MyConvert.ToLong(parentIds[PlanEditor.PlanId], 0);
                Dictionary<Column, object> columns = new Dictionary<Column, object>();
                // A mapping failure is returned as MapPackageToRecord produced it.
                result = MapPackageToRecord(item, out columns);
                if (result.Result == false)
                {
                    return result;
                }
                object _targeturl;
                // Target URL rewriting depends on both a mapped Targeturl and Kd6juigKNv being
                // true, applying GetDelNewUrl and then GetAddPerUrl with perUrlSuffix.
                if (columns.TryGetValue(SEMSeniorPanoramaEditor.Targeturl, out _targeturl))
                {
                    if (Kd6juigKNv == true)
                    {
                        var linkUrl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(_targeturl));
                        //变成新域名就需加上
                        linkUrl = CsvImportHelper.GetAddPerUrl(linkUrl, perUrlSuffix);
                        columns[SEMSeniorPanoramaEditor.Targeturl] = linkUrl;
                    }
                }

                // Missing panorama columns are padded with null so every expected key exists
                // before validation.
                foreach (var key in ImportColumnSource.SEMSeniorPanoramaAllColumns)
                {
                    if (!columns.ContainsKey(key))
                    {
                        columns[key] = null;
                    }
                }
                // The SEMSeniorPanoramaValid text becomes LocalStatus rather than rejecting the
                // row.
                string localError = SEMSeniorPanoramaValid.ValidColumns(columns, accountId);
                columns[SEMSeniorPanoramaEditor.LocalStatus] = localError;
                long childId = 0;
                object _obj;
                DataReaderItem? child = null;
                if (parentIds.TryGetValue(PlanEditor.EditorTag, out _obj) && (int)ETagType.Add == MyConvert.ToInt(_obj, 0))
                {
                    child = null;
                }
                else
                {
                    child = null;
                }
                if (child == null)
                {
                    // None allows either path, and a disallowed path returns the mapping result
                    // without queuing anything.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        result = InsertPanoramaRow(item, columns, childId, parentIds);
                    }
                }
                else
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.None)
                    {
                        result = UpdatePanoramaRow(item, columns, child.Value, parentIds);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // Errors are logged and reported with the CSV line.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Updates an existing panorama record, building the tag parameters through
        /// CommandHost.PanoramaEditorQueries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdatePanoramaRow(ImportPackageModel item, Dictionary<Column, object> dataDt, DataReaderItem row, Dictionary<Column, object> allColumns)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                ///值修改
                string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(row[SEMSeniorPanoramaEditor.LocalStatus]), MyConvert.ToString(dataDt[SEMSeniorPanoramaEditor.LocalStatus]));
                // Merged error text goes into dataDt before the update parameters are computed.
                dataDt[SEMSeniorPanoramaEditor.LocalStatus] = localError;
                var parameter = CsvImportHelper.GetUpdateParameter(dataDt, SEMSeniorPanoramaEditor.LocalStatus, item, row);
                // With no parameters the row succeeds and nothing is queued.
                if (parameter == null || parameter.Count == 0)
                {
                    return result;
                }
                // Relation becomes Update on edit, and only then is a tag row added below.
                if ((int)row[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.Relation)
                {
                    parameter.Add(SEMSeniorPanoramaEditor.EditorTag, (int)ETagType.Update, false);
                }

                var planId = MyConvert.ToLong(allColumns[GroupEditor.GroupId], 0);
                var groupId = MyConvert.ToLong(allColumns[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                // The update matches the stored IdeaId only.
                commands.Add(SEMSeniorPanoramaEditor.Update(parameter.ToArray(), SEMSeniorPanoramaEditor.IdeaId == (string)row[SEMSeniorPanoramaEditor.IdeaId]));
                if ((int)row[SEMSeniorPanoramaEditor.EditorTag] == (int)ETagType.Relation)
                {
                    commands.Add(BTag.InsertTagCommand(CommandHost.PanoramaEditorQueries.BuildTagParameters((long)row[SEMSeniorPanoramaEditor.IdeaId], groupId, planId, ETagType.Update, localError, 0)));
                }
                // The update and the optional tag row are queued in one list.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result naming the line.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Creates a new panorama record with defaults, a new IdeaId, the Add tag and State, then
        /// queues the record, idea-list and tag commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertPanoramaRow(ImportPackageModel item, Dictionary<Column, object> dataDt, long balance, Dictionary<Column, object> allColumns)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //新添加
                if (!dataDt.ContainsKey(SEMSeniorPanoramaEditor.ShowMode))
                {
                    // Only absent keys get defaults; a present null is kept.
                    dataDt[SEMSeniorPanoramaEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!dataDt.ContainsKey(SEMSeniorPanoramaEditor.Pause))
                {
                    dataDt[SEMSeniorPanoramaEditor.Pause] = (int)Prilarix.HuiChuan.Common.EPause.pause;//暂停推广状态为默认
                }
                //生成IdeaId
                var ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                // The same IdeaId is used in all three commands.
                dataDt[SEMSeniorPanoramaEditor.IdeaId] = ideaId;
                dataDt[SEMSeniorPanoramaEditor.EditorTag] = (int)ETagType.Add;//进度状态为新建
                dataDt[SEMSeniorPanoramaEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // Parameters include every value set above because they are built last.
                var parameters = CsvImportHelper.GetParameter(dataDt);
                commands.Add(SEMSeniorPanoramaEditor.Insert(parameters.ToArray()));

                var groupId = MyConvert.ToLong(allColumns[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(allColumns[PlanEditor.PlanId], 0);
                // The idea-list entry takes the title and the code 10134.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId, MyConvert.ToString(dataDt[SEMSeniorPanoramaEditor.Title]), "", 10134));
                // The tag row uses type SEMSeniorPanorama, ETagType.Add and the validation text.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorPanorama, MyConvert.ToString(dataDt[SEMSeniorPanoramaEditor.LocalStatus]), "")));
                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                // A failure is logged and returned as a failed result with the CSV line.
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }
    }
}
