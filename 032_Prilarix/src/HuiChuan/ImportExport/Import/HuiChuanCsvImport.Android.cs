/*
 * Imports one CSV row at a time as an Android idea record, in two table variants, SEMSeniorAndroid
 * and SEMSeniorAndroidDetail, and queues the database commands instead of running them.
 * ProcessImport resolves the parent group and plan and maps the row's cells into a column
 * dictionary. It then optionally rewrites the target URL, fills every expected column, validates
 * the row and passes the result to the insert or update method allowed by the import setting.
 * ConvertPackageColumns converts cells by column name: it parses enums, normalizes URLs and image
 * paths, and looks up an app id from a package key. Every method catches its own exceptions, logs
 * them and returns a failed ImportResult whose message includes the row's line number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// Updates an existing SEMSeniorAndroid row. It merges the row's stored local status with
        /// the new one, builds the set of changed columns and queues an update. For rows whose
        /// EditorTag is 0 it also queues an Update tag. When nothing has changed it queues nothing
        /// and still reports success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateAndroidIdea(ImportPackageModel item, Dictionary<Column, object> group, DataReaderItem idea, Dictionary<Column, object> plan)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // The merged status is written back into group, so that GetUpdateParameter
                // compares the merged value and the tag records the same string.
                string obj = CsvImportHelper.GetLocalError(MyConvert.ToString(idea[SEMSeniorAndroidEditor.LocalStatus]), MyConvert.ToString(group[SEMSeniorAndroidEditor.LocalStatus]));
                group[SEMSeniorAndroidEditor.LocalStatus] = obj;
                ParameterArray updateParameter = CsvImportHelper.GetUpdateParameter(group, SEMSeniorAndroidEditor.LocalStatus, item, idea);
                // A null or empty parameter set means no column differs, so the row counts as a
                // success without any write.
                if (updateParameter == null || updateParameter.Count == 0)
                    return importResult;
                // A row whose stored EditorTag is 0 is moved to 2 in the same update. The check is
                // repeated below against the original reader, so the tag insert follows exactly
                // the same condition.
                if ((int)idea[SEMSeniorAndroidEditor.EditorTag] == 0)
                    updateParameter.Add(SEMSeniorAndroidEditor.EditorTag, (int?)2, false);
                // Group and plan ids come from the resolved plan dictionary and fall back to 0
                // when they are missing or cannot be converted.
                long num = MyConvert.ToLong(plan[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
                List<Command> commands = new List<Command>();
                // The update only touches the row whose IdeaId matches the stored record.
                commands.Add(SEMSeniorAndroidEditor.Update(updateParameter.ToArray(), SEMSeniorAndroidEditor.IdeaId == (string)idea[SEMSeniorAndroidEditor.IdeaId]));
                if ((int)idea[SEMSeniorAndroidEditor.EditorTag] == 0)
                    commands.Add(BTag.InsertTagCommand(AdIdeaData.IdeaRepository.BuildTagParameters((long)idea[SEMSeniorAndroidEditor.IdeaId], planId, num, ETagType.Update, obj, 0L)));
                // Commands are only queued here, and the list order keeps the row update ahead of
                // its tag insert.
                this.EnqueueCommands(commands);
                return importResult;
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result carrying the row's line, so the caller can
                // carry on with the next row.
                Diagnostics.AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(item.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Creates a new SEMSeniorAndroid row. It fills defaults, allocates a fresh idea id for the
        /// account and queues three commands: the row insert, an idea list entry and an Add tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertAndroidIdea(ImportPackageModel item, Dictionary<Column, object> group, long idea, Dictionary<Column, object> plan)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // Only a missing key gets the default of 1; a key that is already present keeps
                // its value, even when that value is null.
                if (!group.ContainsKey(SEMSeniorAndroidEditor.ShowMode))
                    group[SEMSeniorAndroidEditor.ShowMode] = 1;
                if (!group.ContainsKey(SEMSeniorAndroidEditor.Pause))
                    group[SEMSeniorAndroidEditor.Pause] = 1;
                // The id is allocated before any command is built, so the insert, the list entry
                // and the tag all share the same value.
                long value = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                group[SEMSeniorAndroidEditor.IdeaId] = value;
                // New rows are stored with EditorTag 1 and the effect status BTag returns for SEM
                // ideas.
                group[SEMSeniorAndroidEditor.EditorTag] = 1;
                group[SEMSeniorAndroidEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameter = CsvImportHelper.GetParameter(group);
                commands.Add(SEMSeniorAndroidEditor.Insert(parameter.ToArray()));
                long num = MyConvert.ToLong(plan[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
                // The list entry takes the row's title and the fixed code 10011; the detail
                // variant below passes 10131 instead.
                commands.Add(BSEMIdeaList.InsertCommand(value, num, planId, MyConvert.ToString(group[SEMSeniorAndroidEditor.Title]), "", 10011));
                // The tag carries the row's LocalStatus, so the validation outcome travels with
                // the Add tag.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(value, num, planId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroid, MyConvert.ToString(group[SEMSeniorAndroidEditor.LocalStatus]), "")));
                this.EnqueueCommands(commands);
                return importResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(item.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Builds a dictionary keyed by each cell's Column.Column, choosing a conversion by
        /// comparing the lower-cased column name against lookup strings. The first enum that fails
        /// to parse stops the loop and returns false, with the column title followed by a lookup
        /// message. In that case dataDic keeps whatever was converted before the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ConvertPackageColumns(ImportPackageModel item, out Dictionary<Column, object> dataDic)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            dataDic = new Dictionary<Column, object>();
            try
            {
                foreach (ImportDataModel importDataModel in (IEnumerable<ImportDataModel>)item.Package)
                {
                    // The comparisons below are exact matches against this lower-cased name.
                    string lower = importDataModel.Column.Name.ToLower();
                    if (lower == StringResources.StringLookup.GetMessage(4434))
                    {
                        // The HeadIsEmpty result replaces the cell's own Data as well as being
                        // stored in the dictionary.
                        importDataModel.Data = CsvImportHelper.HeadIsEmpty(importDataModel.Data);
                        dataDic[importDataModel.Column.Column] = importDataModel.Data;
                    }
                    else if (lower == StringResources.StringLookup.GetMessage(25744))
                    {
                        EPause pause;
                        // A pause value that cannot be parsed aborts the whole row at once, and
                        // later cells are never converted.
                        if (!this.csvHelper.TryParsePause(importDataModel.Data, out pause))
                        {
                            importResult.Result = false;
                            importResult.Message = importDataModel.Column.Title + StringResources.StringLookup.GetMessage(31942);
                            return importResult;
                        }
                        // The parsed enum is stored as its integer value.
                        dataDic[importDataModel.Column.Column] = (int)pause;
                    }
                    else if (lower == StringResources.StringLookup.GetMessage(3716))
                    {
                        string html = importDataModel.Data;
                        // HttpCheck takes the string by reference and may rewrite it before it is
                        // stored.
                        CsvImportHelper.HttpCheck(ref html);
                        dataDic[importDataModel.Column.Column] = html;
                    }
                    else if (lower == StringResources.StringLookup.GetMessage(25922))
                    {
                        EShowMode result;
                        if (!this.csvHelper.TryParseShowMode(importDataModel.Data, out result))
                        {
                            importResult.Result = false;
                            importResult.Message = importDataModel.Column.Title + StringResources.StringLookup.GetMessage(31942);
                            return importResult;
                        }
                        dataDic[importDataModel.Column.Column] = (int)result;
                    }
                    else if (lower == StringResources.StringLookup.GetMessage(8436)
                        || lower == StringResources.StringLookup.GetMessage(6612)
                        || lower == StringResources.StringLookup.GetMessage(7628)
                        || lower == StringResources.StringLookup.GetMessage(1934)
                        || lower == StringResources.StringLookup.GetMessage(1952)
                        || lower == StringResources.StringLookup.GetMessage(1970)
                        || lower == StringResources.StringLookup.GetMessage(1988)
                        || lower == StringResources.StringLookup.GetMessage(2006)
                        || lower == StringResources.StringLookup.GetMessage(2024))
                    {
                        // An image value is kept verbatim only when it starts with one of the two
                        // lookup prefixes and also contains the account id; anything else goes
                        // through ResolveImageFilePath. A null cell makes StartsWith throw, which
                        // ends in the generic catch below.
                        string source = importDataModel.Data;
                        if ((source.StartsWith(StringResources.StringLookup.GetMessage(4390)) || source.StartsWith(StringResources.StringLookup.GetMessage(4372))) && source.Contains(accountId.ToString().Trim()))
                            dataDic[importDataModel.Column.Column] = source;
                        else
                            dataDic[importDataModel.Column.Column] = ResolveImageFilePath(source);
                    }
                    else if (lower == StringResources.StringLookup.GetMessage(2148))
                    {
                        // This column follows the same rule, except that when ResolveImageFilePath
                        // returns null a thumbnail is created from the source instead.
                        string source = importDataModel.Data;
                        if ((source.StartsWith(StringResources.StringLookup.GetMessage(4390)) || source.StartsWith(StringResources.StringLookup.GetMessage(4372))) && source.Contains(accountId.ToString().Trim()))
                            dataDic[importDataModel.Column.Column] = source;
                        else
                            dataDic[importDataModel.Column.Column] = ResolveImageFilePath(source) ?? this.CreateThumbnail(source);
                    }
                    else if (lower == StringResources.StringLookup.GetMessage(32088))
                    {
                        // This cell is a package key; a key of 0, or one that cannot be parsed,
                        // sets Appid, Channelid and MaterialLibRelations to null.
                        long data = MyConvert.ToLong(importDataModel.Data, 0L);
                        if (data == 0L)
                        {
                            dataDic[SEMSeniorAndroidEditor.Appid] = null;
                            dataDic[SEMSeniorAndroidEditor.Channelid] = null;
                            dataDic[SEMSeniorAndroidEditor.MaterialLibRelations] = null;
                        }
                        else
                        {
                            // The app id is read from MaterialAndroidAppChannelPackage by matching
                            // PackageKey, and a null scalar becomes 0.
                            Command command = MaterialAndroidAppChannelPackage.Select((SqlColumn)MaterialAndroidAppChannelPackage.AppId);
                            command.WhereBuilder = (WhereBuilder)(MaterialAndroidAppChannelPackage.PackageKey == (Value)data);
                            long num = MyConvert.ToLong(command.ExecuteScalar(this.dbIndex)?.ToString(), 0L);
                            // When no positive app id is found, the three columns are not set at
                            // all, and the package key cell itself is never stored under its own
                            // column.
                            if (num > 0L)
                            {
                                dataDic[SEMSeniorAndroidEditor.Appid] = num;
                                dataDic[SEMSeniorAndroidEditor.Channelid] = data;
                                MaterialLibRelationVo materialLibRelationVo = new MaterialLibRelationVo();
                                materialLibRelationVo.LibType = 2;
                                materialLibRelationVo.IndexInMaterial = 1;
                                materialLibRelationVo.LibId = data;
                                MaterialLibRelationVo[] obj = new MaterialLibRelationVo[1]
                                {
                                    materialLibRelationVo
                                };
                                // For example, key 5 with app id 9 gives Appid 9, Channelid 5 and
                                // a JSON array holding one relation with LibType 2,
                                // IndexInMaterial 1 and LibId 5.
                                string data_ = MyJson.SerializeObject(obj, "");
                                dataDic[SEMSeniorAndroidEditor.MaterialLibRelations] = data_;
                            }
                        }
                    }
                    else if (lower != StringResources.StringLookup.GetMessage(32074))
                    {
                        dataDic[importDataModel.Column.Column] = importDataModel.Data;
                    }
                }
                return importResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(item.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Drives the import of one SEMSeniorAndroidDetail row. The result starts as false, so an
        /// empty package or an unresolved parent plan returns a failure with no message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ProcessImport(ImportPackageModel item)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = false;
            try
            {
                if (item.Package == null || item.Package.Count == 0)
                    return importResult;
                List<Column> columns = new List<Column>();
                columns.Add(PlanEditor.EditorTag);
                // The parent lookup also asks for the plan's EditorTag column and returns null
                // when the group or plan cannot be resolved.
                Dictionary<Column, object> plan = this.BuildParentKeys(item.ParentGroupName, item.ParentPlanName, null, columns);
                if (plan == null)
                    return importResult;
                MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
                Dictionary<Column, object> dataDic = new Dictionary<Column, object>();
                // A mapping failure is returned as is, keeping its own message.
                importResult = this.MapPackageColumns2(item, out dataDic);
                if (!importResult.Result)
                    return importResult;
                object obj;
                // The target URL is rewritten only when it is present and Kd6juigKNv is true:
                // GetDelNewUrl is applied first, then GetAddPerUrl with perUrlSuffix.
                if (dataDic.TryGetValue(SEMSeniorAndroidDetailEditor.Targeturl, out obj) && true == this.Kd6juigKNv)
                {
                    string delNewUrl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(obj));
                    string addPreUrl = CsvImportHelper.GetAddPerUrl(delNewUrl, this.perUrlSuffix);
                    dataDic[SEMSeniorAndroidDetailEditor.Targeturl] = addPreUrl;
                }
                // Every column in the detail column list gets a key, null where the CSV had none,
                // so validation and the later indexers find every key they read.
                foreach (Column allColumn in ImportColumnSource.SEMSeniorAndroidDetailAllColumns)
                {
                    if (!dataDic.ContainsKey(allColumn))
                        dataDic[allColumn] = null;
                }
                // The validator's returned string becomes the row's LocalStatus and is later
                // stored and tagged.
                string str = SEMSeniorAndroidDetailValid.ValidColumns(dataDic, this.accountId);
                dataDic[SEMSeniorAndroidDetailEditor.LocalStatus] = str;
                long num = 0;
                DataReaderItem? nullable = null;
                if (!nullable.HasValue)
                {
                    // Insert happens only for the Insert or All settings, and update only for
                    // Update or All when an existing row reader is present. Under any other
                    // combination the mapping's successful result is returned without queuing
                    // anything.
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Insert || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                        importResult = this.InsertAndroidDetailIdea(item, dataDic, num, plan);
                }
                if (nullable.HasValue)
                {
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Update || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                        importResult = this.UpdateAndroidDetailIdea(item, dataDic, nullable.Value, plan);
                }
                return importResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(item.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Mirrors UpdateAndroidIdea for the detail table: it merges the local status, updates only
        /// changed columns, moves EditorTag 0 to 2 and queues an Update tag built by
        /// SemAndroidDetailSync's query helper. An unchanged row returns success without commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateAndroidDetailIdea(ImportPackageModel item, Dictionary<Column, object> group, DataReaderItem idea, Dictionary<Column, object> plan)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                string obj = CsvImportHelper.GetLocalError(MyConvert.ToString(idea[SEMSeniorAndroidDetailEditor.LocalStatus]), MyConvert.ToString(group[SEMSeniorAndroidDetailEditor.LocalStatus]));
                group[SEMSeniorAndroidDetailEditor.LocalStatus] = obj;
                ParameterArray updateParameter = CsvImportHelper.GetUpdateParameter(group, SEMSeniorAndroidDetailEditor.LocalStatus, item, idea);
                if (updateParameter == null || updateParameter.Count == 0)
                    return importResult;
                // This is the same EditorTag condition as the tag insert below, and both read the
                // original reader.
                if ((int)idea[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                    updateParameter.Add(SEMSeniorAndroidDetailEditor.EditorTag, (int?)2, false);
                long num = MyConvert.ToLong(plan[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
                List<Command> commands = new List<Command>();
                // The row is matched by its stored IdeaId, and the update is queued ahead of the
                // tag.
                commands.Add(SEMSeniorAndroidDetailEditor.Update(updateParameter.ToArray(), SEMSeniorAndroidDetailEditor.IdeaId == (string)idea[SEMSeniorAndroidDetailEditor.IdeaId]));
                if ((int)idea[SEMSeniorAndroidDetailEditor.EditorTag] == 0)
                    commands.Add(BTag.InsertTagCommand(SemAndroidDetailSync.SemAndroidDetailQueries.BuildTagValues((long)idea[SEMSeniorAndroidDetailEditor.IdeaId], planId, num, ETagType.Update, obj, 0L)));
                this.EnqueueCommands(commands);
                return importResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(item.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Mirrors InsertAndroidIdea for the detail table. It defaults ShowMode and Pause to 1 only
        /// when their keys are absent, allocates a new idea id and sets EditorTag 1 and State. It
        /// then queues the insert, a list entry with code 10131 and an Add tag of type
        /// SEMSeniorAndroidDetail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertAndroidDetailIdea(ImportPackageModel item, Dictionary<Column, object> group, long idea, Dictionary<Column, object> plan)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                if (!group.ContainsKey(SEMSeniorAndroidDetailEditor.ShowMode))
                    group[SEMSeniorAndroidDetailEditor.ShowMode] = 1;
                if (!group.ContainsKey(SEMSeniorAndroidDetailEditor.Pause))
                    group[SEMSeniorAndroidDetailEditor.Pause] = 1;
                // One allocated id is shared by all three queued commands.
                long value = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                group[SEMSeniorAndroidDetailEditor.IdeaId] = value;
                group[SEMSeniorAndroidDetailEditor.EditorTag] = 1;
                group[SEMSeniorAndroidDetailEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameter = CsvImportHelper.GetParameter(group);
                commands.Add(SEMSeniorAndroidDetailEditor.Insert(parameter.ToArray()));
                long num = MyConvert.ToLong(plan[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
                commands.Add(BSEMIdeaList.InsertCommand(value, num, planId, MyConvert.ToString(group[SEMSeniorAndroidDetailEditor.Title]), "", 10131));
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(value, num, planId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroidDetail, MyConvert.ToString(group[SEMSeniorAndroidDetailEditor.LocalStatus]), "")));
                // Nothing reaches the database here; the three commands are queued in the order
                // insert, list entry, tag.
                this.EnqueueCommands(commands);
                return importResult;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(item.Line, ex.Message);
                return importResult;
            }
        }
    }
}
