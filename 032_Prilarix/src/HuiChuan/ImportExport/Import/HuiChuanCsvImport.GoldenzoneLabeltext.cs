/*
 * Imports CSV rows for three kinds of senior ad material (golden zone, label text and popular
 * booth) by turning each row into column values and queuing database commands for them. Each
 * Import method checks the package, resolves the parent group and plan with BuildParentKeys, and
 * maps the cells with MapPackageToRecord. It then may rewrite the target link, pads the record to
 * the table's full column list and stores the validation message in LocalStatus. Last, it hands
 * the record to an Insert or Update method, chosen by whether a stored row was found and by
 * selectResult.Setting.ImportOpt. The methods share the partial class's accountId, selectResult,
 * Kd6juigKNv and perUrlSuffix, and they write nothing directly: all commands go through
 * EnqueueCommands, and any exception becomes a failed ImportResult tied to the CSV line.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using Newtonsoft.Json;
using SemGoldenzoneSync;
using SemIdeaSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// 高级黄金展位导入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult ImportGoldenzone(ImportPackageModel package)
        {
            // The result starts as failed, so the early returns below report failure with no
            // Message set.
            ImportResult importResult = new ImportResult();
            importResult.Result = false;
            try
            {
                // An empty or null package yields that failed, message-less result before any
                // lookup is done.
                if (package.Package == null || package.Package.Count == 0)
                {
                    return importResult;
                }
                // PlanEditor.EditorTag is requested as an extra column so that the plan's tag can
                // be read from planInfo further down; GroupId and PlanId are also read from this
                // dictionary later.
                Dictionary<Column, object> planInfo = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { PlanEditor.EditorTag });
                // A null result means the parent group or plan could not be resolved, so the row
                // is rejected without a message.
                if (planInfo == null)
                {
                    return importResult;
                }
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                Dictionary<Column, object> dictionary = new Dictionary<Column, object>();
                // MapPackageToRecord fills the dictionary through the out parameter, and its
                // ImportResult replaces the local one, so any mapping failure message it sets
                // reaches the caller unchanged.
                importResult = MapPackageToRecord(package, out dictionary);
                if (!importResult.Result)
                {
                    return importResult;
                }

                // The link is rewritten only when the cell is present and Kd6juigKNv is true.
                // Otherwise the link from the file is stored as it stands.
                object urlobj;//推广链接：需要添加前缀
                if (dictionary.TryGetValue(SEMSeniorGoldenzoneEditor.Targeturl, out urlobj))
                {
                    if (Kd6juigKNv == true)//覆盖跳转链接处理
                    {
                        var url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(urlobj)); //先清除原先链接的前缀http(s)://zs(js)
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix); //替换前缀
                        dictionary[SEMSeniorGoldenzoneEditor.Targeturl] = url;
                    }
                }

                // Only keys that are missing are set to null; mapped values are kept. Padding
                // guarantees that later direct lookups such as columns[...Title] or
                // columns[...LocalStatus] find a key instead of throwing KeyNotFoundException, and
                // it lets the validator see every column.
                foreach (Column column in ImportColumnSource.SEMSeniorGoldenzoneAllColumns)
                {
                    if (!dictionary.ContainsKey(column))
                    {//补充空值
                        dictionary[column] = null;
                    }
                }
                // The validation message does not stop the import: whatever ValidColumns returns
                // is stored in LocalStatus and saved with the record.
                string msg = SEMSeniorGoldenzoneValid.ValidColumns(dictionary, accountId);
                dictionary[SEMSeniorGoldenzoneEditor.LocalStatus] = msg;
                long dataReaderItemId = 0L;
                DataReaderItem? dataReaderItem = null;
                // MyConvert.ToInt falls back to 0, so a missing or non-numeric plan tag takes the
                // else branch.
                if (planInfo.TryGetValue(PlanEditor.EditorTag, out object value) && 1 == MyConvert.ToInt(value, 0))
                {
                    dataReaderItem = null;
                }
                else
                {
                    dataReaderItem = null;
                }
                // With no stored row, the record is inserted only when ImportOpt is Insert or 0.
                // Under Update alone nothing is queued, and importResult keeps the successful
                // result from MapPackageToRecord.
                if (!dataReaderItem.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == 0)
                    {
                        importResult = InsertGoldenzone(package, dictionary, dataReaderItemId, planInfo);
                    }
                }
                // An option of 0 allows both paths, while Update alone allows only this one; the
                // two conditions exclude each other because they test HasValue in opposite ways.
                if (dataReaderItem.HasValue && (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == 0))
                {
                    importResult = UpdateGoldenzone(package, dictionary, dataReaderItem.Value, planInfo);
                }
                return importResult;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged and returned as a failed result whose
                // message is built from package.Line, so the caller gets a per-line error instead
                // of an exception.
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// 更新高级黄金展位
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult UpdateGoldenzone(ImportPackageModel package, Dictionary<Column, object> columns, DataReaderItem dataReader, Dictionary<Column, object> planInfo)
        {
            // The result starts as success, so the early return on an empty parameter set counts
            // as a successful no-op.
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // GetLocalError combines the stored LocalStatus with the new validation message.
                // The combined text is written back into columns before the parameters are built,
                // so it is part of the update.
                string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(dataReader[SEMSeniorGoldenzoneEditor.LocalStatus]), MyConvert.ToString(columns[SEMSeniorGoldenzoneEditor.LocalStatus]));
                columns[SEMSeniorGoldenzoneEditor.LocalStatus] = localError;
                // GetUpdateParameter receives the new values, the stored row and the LocalStatus
                // column, and returns the parameters for the update statement.
                ParameterArray parameterArray = CsvImportHelper.GetUpdateParameter(columns, SEMSeniorGoldenzoneEditor.LocalStatus, package, dataReader);
                // A null or empty parameter set means there is nothing to write, so no command is
                // queued.
                if (parameterArray == null || parameterArray.Count == 0)
                {
                    return importResult;
                }
                // The unboxing cast needs the stored EditorTag to be a boxed int; any other type
                // throws InvalidCastException, which the catch turns into a failed result.
                // EditorTag becomes 2 only when it was 0, and other tag values are left as stored.
                if ((int)dataReader[SEMSeniorGoldenzoneEditor.EditorTag] == 0)
                {
                    parameterArray.Add(SEMSeniorGoldenzoneEditor.EditorTag, 2, false);
                }
                // The planInfo indexer throws when GroupId is absent; that case also ends in the
                // catch block.
                long groupId = MyConvert.ToLong(planInfo[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                List<Command> list = new List<Command>();
                // The update is filtered by the IdeaId of the stored row, so it targets only that
                // one record.
                list.Add(SEMSeniorGoldenzoneEditor.Update((Parameters)parameterArray.ToArray(), (WhereBuilder)(SEMSeniorGoldenzoneEditor.IdeaId == (string)dataReader[SEMSeniorGoldenzoneEditor.IdeaId])));
                // This reads the same stored EditorTag as the earlier check, so the tag change to
                // 2 and the Update tag command are always added together.
                if ((int)dataReader[SEMSeniorGoldenzoneEditor.EditorTag] == 0)
                {
                    list.Add(BTag.InsertTagCommand(GoldenzoneIdeaQueries.BuildTagParameters((long)dataReader[SEMSeniorGoldenzoneEditor.IdeaId], planId, groupId, ETagType.Update, localError, 0L)));
                }
                // The commands are queued rather than run here, in list order: the table update
                // first, then the tag insert.
                EnqueueCommands(list);
                return importResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// 高级黄金展位插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult InsertGoldenzone(ImportPackageModel package, Dictionary<Column, object> columns, long dataReaderItemId, Dictionary<Column, object> planInfo)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // Defaults are applied when the key is missing or its value is null.
                if (!columns.ContainsKey(SEMSeniorGoldenzoneEditor.ShowMode) || columns[SEMSeniorGoldenzoneEditor.ShowMode] == null)
                {
                    columns[SEMSeniorGoldenzoneEditor.ShowMode] = 1;
                }
                if (!columns.ContainsKey(SEMSeniorGoldenzoneEditor.Pause) || columns[SEMSeniorGoldenzoneEditor.Pause] == null)
                {
                    columns[SEMSeniorGoldenzoneEditor.Pause] = 1;
                }
                // One new id is taken per record for this account, and the same value is used as
                // IdeaId in all three commands below, so they refer to the same material.
                long addIDBatch = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                columns[SEMSeniorGoldenzoneEditor.IdeaId] = addIDBatch;
                // Inserted rows get EditorTag 1, unlike the 2 that the update path writes over a
                // stored 0.
                columns[SEMSeniorGoldenzoneEditor.EditorTag] = 1;
                columns[SEMSeniorGoldenzoneEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> list = new List<Command>();
                // GetParameter is built from the whole columns dictionary, padded nulls included,
                // so the id, tag, state and defaults must be set before this call to reach the
                // insert.
                ParameterArray parameterArray = CsvImportHelper.GetParameter(columns);
                list.Add(SEMSeniorGoldenzoneEditor.Insert(parameterArray.ToArray()));
                long groupId = MyConvert.ToLong(planInfo[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                // The idea-list row gets the new id, the parent group and plan, the title and an
                // empty string; the golden zone path passes 10014 here, while label text passes
                // 10138.
                list.Add(BSEMIdeaList.InsertCommand(addIDBatch, groupId, planId, MyConvert.ToString(columns[SEMSeniorGoldenzoneEditor.Title]), "", 10014));
                // The Add tag carries the SEMSeniorGoldenZone material type and the LocalStatus
                // text, so the validation message is also kept with the tag.
                list.Add(BTag.InsertTagCommand(BTag.GetParameter(addIDBatch, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorGoldenZone, MyConvert.ToString(columns[SEMSeniorGoldenzoneEditor.LocalStatus]), "")));
                EnqueueCommands(list);
                return importResult;
            }
            catch (Exception ex)
            {
                // Failures while allocating the id or building commands end here, and none of the
                // commands are queued because EnqueueCommands is reached only after all three are
                // built.
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// 高级文字标签导入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult ImportLabeltext(ImportPackageModel package)
        {
            // Follows the same steps as ImportGoldenzone, but uses the SEMSenitorLabeltextEditor
            // columns, column list and validator.
            ImportResult importResult = new ImportResult();
            importResult.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return importResult;
                }
                // The parent lookup is the same as for golden zone, with PlanEditor.EditorTag
                // again asked for as the extra column.
                Dictionary<Column, object> planInfo = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { PlanEditor.EditorTag });
                if (planInfo == null)
                {
                    return importResult;
                }
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                Dictionary<Column, object> dictionary = new Dictionary<Column, object>();
                // The mapped dictionary is later filled to the label text column list, not the
                // golden zone one.
                importResult = MapPackageToRecord(package, out dictionary);
                if (!importResult.Result)
                {
                    return importResult;
                }

                object urlobj;//推广链接：需要添加前缀
                // The link is rewritten only when the Targeturl cell is present and Kd6juigKNv is
                // true; otherwise it is saved as mapped.
                if (dictionary.TryGetValue(SEMSenitorLabeltextEditor.Targeturl, out urlobj))
                {
                    if (Kd6juigKNv == true)//覆盖跳转链接处理
                    {
                        var url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(urlobj)); //先清除原先链接的前缀http(s)://zs(js)
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix); //替换前缀
                        dictionary[SEMSenitorLabeltextEditor.Targeturl] = url;
                    }
                }

                // SEMSeniorLabeltextAllColumns decides which keys get null, so a column missing
                // from that list may be absent from the dictionary.
                foreach (Column column in ImportColumnSource.SEMSeniorLabeltextAllColumns)
                {
                    if (!dictionary.ContainsKey(column))
                    {//补充空值
                        dictionary[column] = null;
                    }
                }
                // The label text validator receives the padded dictionary and the account id, and
                // its message is kept in LocalStatus whatever it says.
                string msg = SEMSenitorLabeltextValid.ValidColumns(dictionary, accountId);
                dictionary[SEMSenitorLabeltextEditor.LocalStatus] = msg;
                long dataReaderItemId = 0L;
                DataReaderItem? dataReaderItem = null;
                if (planInfo.TryGetValue(PlanEditor.EditorTag, out object value) && 1 == MyConvert.ToInt(value, 0))
                {
                    dataReaderItem = null;
                }
                else
                {
                    dataReaderItem = null;
                }
                // The same insert and update choice as for golden zone: insert without a stored
                // row under Insert or 0, update with one under Update or 0.
                if (!dataReaderItem.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == 0)
                    {
                        importResult = InsertLabeltext(package, dictionary, dataReaderItemId, planInfo);
                    }
                }
                if (dataReaderItem.HasValue && (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == 0))
                {
                    importResult = UpdateLabeltext(package, dictionary, dataReaderItem.Value, planInfo);
                }
                return importResult;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported against package.Line, as in the other import
                // methods.
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// 更新高级文字标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult UpdateLabeltext(ImportPackageModel package, Dictionary<Column, object> columns, DataReaderItem dataReader, Dictionary<Column, object> planInfo)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // The stored and new LocalStatus texts are merged first, so that the update writes
                // the combined message.
                string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(dataReader[SEMSenitorLabeltextEditor.LocalStatus]), MyConvert.ToString(columns[SEMSenitorLabeltextEditor.LocalStatus]));
                columns[SEMSenitorLabeltextEditor.LocalStatus] = localError;
                ParameterArray parameterArray = CsvImportHelper.GetUpdateParameter(columns, SEMSenitorLabeltextEditor.LocalStatus, package, dataReader);
                if (parameterArray == null || parameterArray.Count == 0)
                {
                    return importResult;
                }
                // A stored EditorTag of 0 becomes 2, and the same check below adds the Update tag
                // command.
                if ((int)dataReader[SEMSenitorLabeltextEditor.EditorTag] == 0)
                {
                    parameterArray.Add(SEMSenitorLabeltextEditor.EditorTag, 2, false);
                }
                long groupId = MyConvert.ToLong(planInfo[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                List<Command> list = new List<Command>();
                // The update targets the stored row through its IdeaId.
                list.Add(SEMSenitorLabeltextEditor.Update((Parameters)parameterArray.ToArray(), (WhereBuilder)(SEMSenitorLabeltextEditor.IdeaId == (string)dataReader[SEMSenitorLabeltextEditor.IdeaId])));
                if ((int)dataReader[SEMSenitorLabeltextEditor.EditorTag] == 0)
                {
                    // Tag parameters come from IdeaQueryBuilder.BuildTagParameters, which gets the
                    // same arguments as the golden zone call: the stored IdeaId, plan, group,
                    // ETagType.Update, the merged LocalStatus and 0.
                    list.Add(BTag.InsertTagCommand(IdeaQueryBuilder.BuildTagParameters((long)dataReader[SEMSenitorLabeltextEditor.IdeaId], planId, groupId, ETagType.Update, localError, 0L)));
                }
                EnqueueCommands(list);
                return importResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// 高级文字标签插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult InsertLabeltext(ImportPackageModel package, Dictionary<Column, object> columns, long dataReaderItemId, Dictionary<Column, object> planInfo)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // The ShowMode and Pause defaults fill missing keys and null values.
                if (!columns.ContainsKey(SEMSenitorLabeltextEditor.ShowMode) || columns[SEMSenitorLabeltextEditor.ShowMode] == null)
                {
                    columns[SEMSenitorLabeltextEditor.ShowMode] = 1;
                }
                if (!columns.ContainsKey(SEMSenitorLabeltextEditor.Pause) || columns[SEMSenitorLabeltextEditor.Pause] == null)
                {
                    columns[SEMSenitorLabeltextEditor.Pause] = 1;
                }
                // One id is allocated for the new label text record and shared by the table
                // insert, the idea-list row and the tag.
                long addIDBatch = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                columns[SEMSenitorLabeltextEditor.IdeaId] = addIDBatch;
                columns[SEMSenitorLabeltextEditor.EditorTag] = 1;
                // State is taken from BTag.GetEffectStatus for the SEMIdea type, the same call the
                // golden zone insert makes.
                columns[SEMSenitorLabeltextEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> list = new List<Command>();
                ParameterArray parameterArray = CsvImportHelper.GetParameter(columns);
                list.Add(SEMSenitorLabeltextEditor.Insert(parameterArray.ToArray()));
                long groupId = MyConvert.ToLong(planInfo[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                // The idea-list row for label text passes 10138 where the golden zone insert
                // passes 10014; the other arguments follow the same pattern.
                list.Add(BSEMIdeaList.InsertCommand(addIDBatch, groupId, planId, MyConvert.ToString(columns[SEMSenitorLabeltextEditor.Title]), "", 10138));
                // The Add tag uses the SEMSeniorLabeltext material type and the record's
                // LocalStatus message.
                list.Add(BTag.InsertTagCommand(BTag.GetParameter(addIDBatch, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorLabeltext, MyConvert.ToString(columns[SEMSenitorLabeltextEditor.LocalStatus]), "")));
                EnqueueCommands(list);
                return importResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }


        /// <summary>
        /// 高级热销单品导入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult ImportPopularBooth(ImportPackageModel package)
        {
            // Follows the same flow as the other two import methods, with the
            // SEMSeniorPopularBoothEditor columns, column list and validator.
            ImportResult importResult = new ImportResult();
            importResult.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return importResult;
                }
                // The parent lookup again asks for PlanEditor.EditorTag, and GroupId and PlanId
                // are later read from the same planInfo dictionary.
                Dictionary<Column, object> planInfo = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { PlanEditor.EditorTag });
                if (planInfo == null)
                {
                    return importResult;
                }
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                Dictionary<Column, object> dictionary = new Dictionary<Column, object>();
                importResult = MapPackageToRecord(package, out dictionary);
                if (!importResult.Result)
                {
                    return importResult;
                }

                object urlobj;//推广链接：需要添加前缀
                // The popular booth link uses the same Kd6juigKNv switch and perUrlSuffix as the
                // other two material types.
                if (dictionary.TryGetValue(SEMSeniorPopularBoothEditor.Targeturl, out urlobj))
                {
                    if (Kd6juigKNv == true)//覆盖跳转链接处理
                    {
                        var url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(urlobj)); //先清除原先链接的前缀http(s)://zs(js)
                        url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix); //替换前缀
                        dictionary[SEMSeniorPopularBoothEditor.Targeturl] = url;
                    }
                }

                // Padding to SEMSeniorPopularBoothAllColumns keeps the later direct lookups on
                // columns from throwing on a missing key.
                foreach (Column column in ImportColumnSource.SEMSeniorPopularBoothAllColumns)
                {
                    if (!dictionary.ContainsKey(column))
                    {//补充空值
                        dictionary[column] = null;
                    }
                }
                // The popular booth validation message is saved in LocalStatus and does not block
                // the write.
                string msg = SEMSeniorPopularBoothValid.ValidColumns(dictionary, accountId);
                dictionary[SEMSeniorPopularBoothEditor.LocalStatus] = msg;
                long dataReaderItemId = 0L;
                DataReaderItem? dataReaderItem = null;
                if (planInfo.TryGetValue(PlanEditor.EditorTag, out object value) && 1 == MyConvert.ToInt(value, 0))
                {
                    dataReaderItem = null;
                }
                else
                {
                    dataReaderItem = null;
                }
                if (!dataReaderItem.HasValue)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == 0)
                    {
                        // InsertPopularBooth receives the padded dictionary, the zero
                        // dataReaderItemId and the resolved plan info.
                        importResult = InsertPopularBooth(package, dictionary, dataReaderItemId, planInfo);
                    }
                }
                if (dataReaderItem.HasValue && (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == 0))
                {
                    // UpdatePopularBooth receives the stored row's DataReaderItem as the source
                    // for its merge and its filter.
                    importResult = UpdatePopularBooth(package, dictionary, dataReaderItem.Value, planInfo);
                }
                return importResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// 更新高级热销单品
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ImportResult UpdatePopularBooth(ImportPackageModel package, Dictionary<Column, object> columns, DataReaderItem dataReader, Dictionary<Column, object> planInfo)
        {
            // The result starts as success, so a row with nothing to change returns success
            // without queuing commands.
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // The merged LocalStatus is written back into columns, so GetUpdateParameter sees
                // the combined message.
                string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(dataReader[SEMSeniorPopularBoothEditor.LocalStatus]), MyConvert.ToString(columns[SEMSeniorPopularBoothEditor.LocalStatus]));
                columns[SEMSeniorPopularBoothEditor.LocalStatus] = localError;
                ParameterArray parameterArray = CsvImportHelper.GetUpdateParameter(columns, SEMSeniorPopularBoothEditor.LocalStatus, package, dataReader);
                if (parameterArray == null || parameterArray.Count == 0)
                {
                    return importResult;
                }
                // As in the other update methods, the tag becomes 2 only when the stored tag is
                // the int 0.
                if ((int)dataReader[SEMSeniorPopularBoothEditor.EditorTag] == 0)
                {
                    parameterArray.Add(SEMSeniorPopularBoothEditor.EditorTag, 2, false);
                }
                long groupId = MyConvert.ToLong(planInfo[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planInfo[PlanEditor.PlanId], 0L);
                List<Command> list = new List<Command>();
                // The filter compares against the stored IdeaId, so only the matching popular
                // booth row is updated.
                list.Add(SEMSeniorPopularBoothEditor.Update((Parameters)parameterArray.ToArray(), (WhereBuilder)(SEMSeniorPopularBoothEditor.IdeaId == (string)dataReader[SEMSeniorPopularBoothEditor.IdeaId])));
                if ((int)dataReader[SEMSeniorPopularBoothEditor.EditorTag] == 0)
                {
                    // Tag parameters come from IdeaBoothQueries.BuildTagParameters with the same
                    // arguments used by the other two update methods.
                    list.Add(BTag.InsertTagCommand(IdeaBoothQueries.BuildTagParameters((long)dataReader[SEMSeniorPopularBoothEditor.IdeaId], planId, groupId, ETagType.Update, localError, 0L)));
                }
                EnqueueCommands(list);
                return importResult;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as a failed result for package.Line, and no
                // commands are queued.
                AppLogger.Logger.Error(ex);
                importResult.Result = false;
                importResult.Message = BuildErrorMessage(package.Line, ex.Message);
                return importResult;
            }
        }

    }
}
