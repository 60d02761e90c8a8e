/*
 * Turns parsed CSV rows into database writes for keywords, SEM ideas and senior hunter rows. Each
 * import method resolves the row's parent group and plan with BuildParentKeys and maps the package
 * cells to columns through a Build...Values method. It may rewrite the target URL, and it stores
 * validation errors in LocalStatus instead of rejecting the row. It then picks an insert or update
 * method from the lookup result and the ImportOpt setting. Those methods build editor, list and
 * tag commands and pass them to EnqueueCommands, which buffers them in pendingCommands under one
 * static lock and runs them as one batch once BatchSize is reached.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using DataAccess;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Lanmenia.Common;


namespace Prilarix.HuiChuan.ImportExport.Import
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 导入CSV助手
    /// </summary>
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// Static, so every HuiChuanCsvImport instance shares this one lock. EnqueueCommands holds
        /// it across both the append and the database flush, so appends from other threads wait
        /// while a batch runs.
        /// </summary>
        private static readonly object CommandListLock = new object();

        /// <summary>
        /// 插入关键词
        /// </summary>
        private ImportResult InsertKeyword(ImportPackageModel importPackageModel, long repeat, Dictionary<Column, object> keywordColumnData, Dictionary<Column, object> editorColumnData)
        {
            // Starts as success; only the catch below turns it into a failure, so an exception
            // from ID allocation, a missing editor key or a batch flush marks this line as failed.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Defaults are filled in before any derived column is set, so KeywordLength below
                // is computed from the final keyword text.
                this.ApplyKeywordDefaults(ref keywordColumnData);

                // A fresh keyword ID is allocated for the account; it ties together the editor
                // row, the keyword list row and the tag row built below.
                long keywordId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Keyword);
                // These indexers throw KeyNotFoundException if BuildParentKeys did not supply
                // GroupId or PlanId, which lands in the catch as a row error.
                long editorId = MyConvert.ToLong(editorColumnData[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(editorColumnData[PlanEditor.PlanId], 0);

                // Keyed by plan ID, so many keywords in the same plan leave a single entry whose
                // value is just the key again.
                keywordRepeatIds[planId] = planId;    //记录添加的PlanId

                keywordColumnData[KeywordEditor.KeywordId] = keywordId;
                // EditorTag 1 is the value given to rows inserted by this import; ImportIdea
                // checks a plan's EditorTag for the same value to skip its duplicate lookup.
                keywordColumnData[KeywordEditor.EditorTag] = 1;
                keywordColumnData[KeywordEditor.Repeat] = repeat;
                keywordColumnData[KeywordEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.Keyword);
                // A null keyword reaches GetLength as null through the ?. operator instead of
                // throwing here.
                keywordColumnData[KeywordEditor.KeywordLength] = BTag.GetLength(keywordColumnData[KeywordEditor.Keyword]?.ToString());

                ParameterArray kPara = CsvImportHelper.GetParameter(keywordColumnData);
                List<Command> commands = new List<Command>();

                // The three commands go into the buffer in one AddRange call under the lock, so a
                // flush never splits a keyword's editor, list and tag rows across batches.
                commands.Add(KeywordEditor.Insert(kPara.ToArray()));   //添加关键词编辑器数据

                // The list row links the new keyword ID to its group and plan together with the
                // keyword text.
                commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(keywordId, editorId, planId, MyConvert.ToString(keywordColumnData[KeywordEditor.Keyword]))));   //添加关键词列表

                // The tag row records the insert as ETagType.Add and carries the keyword's
                // LocalStatus text.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(
                    keywordId, editorId, planId, ETagType.Add, ELocalMateriayType.Keyword, MyConvert.ToString(keywordColumnData[KeywordEditor.LocalStatus]), "")));
                
                // If this call triggers a flush that throws, EnqueueCommands rethrows and the
                // catch below reports this keyword as failed.
                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                // The message is built from the package's CSV line so the failure can be traced
                // back to its row.
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 批量执行insert
        /// </summary>
        /// <param name="commands"></param>
        private void EnqueueCommands(List<Command> commands)
        {
            try
            {
                lock (CommandListLock)
                {
                    // Below BatchSize the commands only wait in the buffer. With a BatchSize of
                    // 500 and three commands per keyword, the 167th keyword raises the count from
                    // 498 to 501 and all 501 are flushed at once, so a batch can exceed BatchSize
                    // by less than one row's command count.
                    pendingCommands.AddRange(commands);
                    if (pendingCommands.Count < BatchSize)
                    {
                        return;
                    }

                    try
                    {
                        // All buffered commands run in one ExecuteNonQuery call against dbIndex,
                        // and its return value is compared with the number of commands.
                        int rtResult = Operation.ExecuteNonQuery(dbIndex, pendingCommands.ToArray());
                        // Fewer affected rows than commands counts as a partial failure: the whole
                        // batch is serialized into the error log, but no exception is raised and
                        // callers still see success.
                        if (rtResult < pendingCommands.Count)
                        {
                            AppLogger.Logger.Error("关键词数据批量插入失败：" + MyJson.SerializeObject(pendingCommands));
                        }
                    }
                    finally
                    {
                        // The buffer is cleared after every flush attempt, including a partial
                        // failure or an exception, so the same commands are never written twice.
                        // It is cleared under the lock that flushed it, so commands another
                        // import appends afterwards are kept.
                        pendingCommands.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception raised inside the lock is logged and passed on so the caller
                // reports the row as failed; the buffer was already cleared above.
                AppLogger.Logger.Error("关键词数据批量插入失败", ex);
                throw;
            }
        }


        /// <summary>
        /// 插入SEM创意
        /// </summary>
        private ImportResult ImportIdea(ImportPackageModel importPackageModel)
        {
            // Defaults to failure, so an empty package or unresolved parents return false with no
            // message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (importPackageModel.Package == null || importPackageModel.Package.Count == 0)
                {
                    return result;
                }

                // Resolves the group and plan named on the row into their keys. The extra
                // PlanEditor.EditorTag column is requested for the duplicate-lookup decision
                // below, and a null return is treated as failure.
                Dictionary<Column, object> editorColumnData = this.BuildParentKeys(importPackageModel.ParentGroupName, importPackageModel.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });

                if (editorColumnData == null)
                {
                    return result;
                }

                long planId = MyConvert.ToLong(editorColumnData[PlanEditor.PlanId], 0);

                Dictionary<Column, object> sEMIdeaColumnData = new Dictionary<Column, object>();

                // When a cell fails to parse, the returned result already carries the message and
                // is returned unchanged.
                result = this.BuildIdeaValues(importPackageModel, out sEMIdeaColumnData);
                if (!result.Result)
                {
                    return result;
                }

                // BuildIdeaValues always supplies Targeturl, defaulting it to an empty string, so
                // this branch is entered for every idea. When Kd6juigKNv is true, the URL goes
                // through GetDelNewUrl and then GetAddPerUrl with perUrlSuffix.
                if (sEMIdeaColumnData.TryGetValue(SEMIdeaEditor.Targeturl, out var targetUrl))
                {
                    if (true == Kd6juigKNv)
                    {
                        string tempTargetUrl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                        tempTargetUrl = CsvImportHelper.GetAddPerUrl(tempTargetUrl, perUrlSuffix);
                        sEMIdeaColumnData[SEMIdeaEditor.Targeturl] = tempTargetUrl;
                    }
                }

                // Validation errors do not stop the import: an empty or null list stores an empty
                // LocalStatus, and otherwise the errors are serialized to JSON and saved with the
                // row.
                List<ValidResult> validResults = SEMIdeaValid.ValidColumns(sEMIdeaColumnData, accountId);//验证列数据
                sEMIdeaColumnData[SEMIdeaEditor.LocalStatus] =
                   (validResults == null || validResults.Count == 0) ?
                       "" :
                       MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults));

                object desctext = null;
                sEMIdeaColumnData.TryGetValue(SEMIdeaEditor.Desctext, out desctext);

                // The repeat tag is computed from the title followed directly by the description
                // text. The Title indexer throws if no Title column was mapped, which fails the
                // row.
                long rowHashCode = BTag.ComputeRepeatTag(MyConvert.ToString(sEMIdeaColumnData[SEMIdeaEditor.Title]) + MyConvert.ToString(desctext));

                DataReaderItem? hunerResult = null;
                
                // A plan whose EditorTag is 1, the value this import gives inserted rows, skips
                // the database lookup, so its ideas always take the insert path.
                if (editorColumnData.TryGetValue(PlanEditor.EditorTag, out object edit) && 1 == MyConvert.ToInt(edit, 0))
                {
                    hunerResult = null;
                }
                else
                {
                    // Looks up an existing idea in the same plan with the same repeat tag, reading
                    // the SEMIdea column set from columnsByMaterialType.
                    hunerResult = BSEMIdea.FindEditorItemByPlan(dbIndex, planId, rowHashCode, columnsByMaterialType[ELocalMateriayType.SEMIdea]);   //查询数据库，判断是否存在相同的数据
                }

                // ImportOpt Default allows both paths; Insert only adds new ideas and Update only
                // changes found ones. In the other two combinations the result stays as
                // BuildIdeaValues returned it, success with no message, and nothing is written.
                if (hunerResult == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Default)
                    {
                        result = this.InsertIdea(importPackageModel, sEMIdeaColumnData, rowHashCode, editorColumnData);
                    }
                }
                else
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Default)
                    {
                        result = this.UpdateIdea(importPackageModel, sEMIdeaColumnData, hunerResult.Value, editorColumnData);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 获取SEM创意列表数据
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        private ImportResult BuildIdeaValues(ImportPackageModel importPackageModel, out Dictionary<Column, object> keyValue)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            keyValue = new Dictionary<Column, object>();
            try
            {
                // Each cell is keyed by its Column object, so a repeated column lets the later
                // cell overwrite the earlier one; the switch picks its handling by the lowercased
                // column name.
                foreach (var item in importPackageModel.Package)
                {                    
                    switch ( item.Column.Name.ToLower())
                    {
                        case ConstHelper.Status:
                            // HeadIsEmpty's result is written back to item.Data, so the package
                            // cell itself changes, not just the dictionary.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            keyValue[item.Column.Column] = item.Data;
                            break;
                        case ConstHelper.EditorTag:
                            keyValue[item.Column.Column] = item.Data;
                            break;
                        case ConstHelper.Pause:
                            EPause ePause;
                            // A pause value is stored as its EPause integer. A value that will not
                            // parse ends the loop at once with the column title plus a
                            // format-error message, leaving keyValue partly filled.
                            if (csvHelper.TryParsePause(item.Data, out ePause))
                            {
                                keyValue[item.Column.Column] = (int)ePause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "格式错误";
                                return result;
                            }
                            break;
                        case ConstHelper.DestinationUrl:
                            string tempUrl = item.Data;
                            // HttpCheck receives the URL by ref, and whatever text it leaves there
                            // is what gets stored.
                            CsvImportHelper.HttpCheck(ref tempUrl);
                            keyValue[item.Column.Column] = tempUrl;
                            break;
                        case ConstHelper.Note:
                            keyValue[item.Column.Column] = item.Data;
                            break;
                        // The preview mode is parsed into EShowMode and stored as its integer,
                        // with the same early failure as the pause column.
                        case "adpreview":
                            EShowMode show;
                            if (csvHelper.TryParseShowMode(item.Data, out show))
                            {
                                keyValue[item.Column.Column] = (int)show;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "格式错误";
                                return result;
                            }
                            break;
                        default:
                            keyValue[item.Column.Column] = item.Data;
                            break;
                    }
                }

                // Style is fixed at 10000 after the loop, overwriting any value from the CSV;
                // InsertIdea passes the same 10000 to the list row.
                keyValue[SEMIdeaEditor.Style] = 10000;

                // Targeturl and Showurl default to empty strings so later steps find both keys
                // even when the CSV lacks these columns.
                if (!keyValue.ContainsKey(SEMIdeaEditor.Targeturl))
                {
                    keyValue[SEMIdeaEditor.Targeturl] = "";
                }

                if (!keyValue.ContainsKey(SEMIdeaEditor.Showurl))
                {
                    keyValue[SEMIdeaEditor.Showurl] = "";
                }

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }


        /// <summary>
        /// 更新SEM创意
        /// </summary>
        private ImportResult UpdateIdea(ImportPackageModel importPackageModel, Dictionary<Column, object> sEMIdeaColumnData, DataReaderItem selectResult, Dictionary<Column, object> editorColumnData)
        {
            // The selectResult parameter is the found database row; it hides the class member of
            // the same name whose Setting ImportIdea reads.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // GetLocalError combines the LocalStatus already stored on the found row with this
                // import's validation result. The combined text replaces the new value before the
                // update parameters are built.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(selectResult[SEMIdeaEditor.LocalStatus]),
                    MyConvert.ToString(sEMIdeaColumnData[SEMIdeaEditor.LocalStatus]));
                sEMIdeaColumnData[SEMIdeaEditor.LocalStatus] = localStatus;

                ParameterArray updatePara = CsvImportHelper.GetUpdateParameter(
                   sEMIdeaColumnData, SEMIdeaEditor.LocalStatus, importPackageModel, selectResult);
                // An empty or null parameter set is returned as success without queuing any
                // command or tag.
                if (updatePara == null || updatePara.Count == 0)
                {
                    return result;
                }

                // Only a row still tagged None is switched to Update and gets a new tag record.
                // Rows already tagged keep their tag, so repeated updates add no further tag rows.
                if ((int)selectResult[SEMIdeaEditor.EditorTag] == (int)ETagType.None)
                {
                    updatePara.Add(SEMIdeaEditor.EditorTag, (int)ETagType.Update);
                }

                long editorId = MyConvert.ToLong(editorColumnData[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(editorColumnData[PlanEditor.PlanId], 0);

                List<Command> commands = new List<Command>();
                // The update targets the found row by its IdeaId.
                commands.Add(SEMIdeaEditor.Update(updatePara.ToArray(), SEMIdeaEditor.IdeaId == (string)selectResult[SEMIdeaEditor.IdeaId]));
                if ((int)selectResult[SEMIdeaEditor.EditorTag] == (int)ETagType.None)
                {
                    commands.Add(BTag.InsertTagCommand(BSEMIdeaEditor.GetEditorTagParameter(
                       (long)selectResult[SEMIdeaEditor.IdeaId], planId, editorId, ETagType.Update, localStatus, 0L)));
                }
                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }

        }

        /// <summary>
        /// 插入SEM创意
        /// </summary>
        private ImportResult InsertIdea(ImportPackageModel importPackageModel, Dictionary<Column, object> sEMIdeaColumnData, long titleHashCode, Dictionary<Column, object> editorColumnData)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Defaults are applied first so the editor parameters built below include them.
                ApplySemIdeaDefaults(ref sEMIdeaColumnData);

                // A new idea ID is allocated for the account and shared by the editor, list and
                // tag commands below.
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                sEMIdeaColumnData[SEMIdeaEditor.IdeaId] = ideaId;
                sEMIdeaColumnData[SEMIdeaEditor.EditorTag] = 1;

                // New ideas start in the effective status BTag reports for the SEMIdea material
                // type.
                long effectiveStatus = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                sEMIdeaColumnData[SEMIdeaEditor.State] = effectiveStatus;
                
                List<Command> commands = new List<Command>();
                ParameterArray sEMIdeaPara = CsvImportHelper.GetParameter(sEMIdeaColumnData);
                commands.Add(SEMIdeaEditor.Insert(sEMIdeaPara.ToArray()));

                long editorId = MyConvert.ToLong(editorColumnData[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(editorColumnData[PlanEditor.PlanId], 0);

                var titleOrigin = MyConvert.ToString(sEMIdeaColumnData[SEMIdeaEditor.Title]);
                object des = null;
                sEMIdeaColumnData.TryGetValue(SEMIdeaEditor.Desctext, out des);
                var desOrigin = MyConvert.ToString(des);

                // The list row stores the title and description text plus style 10000, matching
                // the Style that BuildIdeaValues forces.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, editorId, planId, titleOrigin, desOrigin, 10000));

                // The Add tag carries the row's LocalStatus, so the validation errors collected in
                // ImportIdea travel with the tag record.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, editorId, planId, ETagType.Add, ELocalMateriayType.SEMIdea,
                    MyConvert.ToString(sEMIdeaColumnData[SEMIdeaEditor.LocalStatus]), "")));

                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }


        /// <summary>
        /// 插入猎手计划
        /// </summary>
        private ImportResult ImportSeniorHunter(ImportPackageModel importPackageModel)
        {
            // Defaults to failure as in ImportIdea, so an empty package or unresolved parents
            // return false with no message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (importPackageModel.Package == null || importPackageModel.Package.Count == 0)
                {
                    return result;
                }

                Dictionary<Column, object> editorColumnData = this.BuildParentKeys(importPackageModel.ParentGroupName, importPackageModel.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });

                if (editorColumnData == null)
                {
                    return result;
                }

                long planId = MyConvert.ToLong(editorColumnData[PlanEditor.PlanId], 0);

                Dictionary<Column, object> sEMSeniorHunterColumnData = new Dictionary<Column, object>();
                // Hunter cells are mapped without URL defaults, so the rewrite below runs only
                // when the mapped cells include TargetUrl.
                result = this.BuildSeniorHunterValues(importPackageModel, out sEMSeniorHunterColumnData);
                if (!result.Result)
                {
                    return result;
                }
                
                if (sEMSeniorHunterColumnData.TryGetValue(SEMSeniorHunterEditor.TargetUrl, out var targetUrl))
                {
                    if (true == Kd6juigKNv)
                    {
                        string tempTargetUrl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                        tempTargetUrl = CsvImportHelper.GetAddPerUrl(tempTargetUrl, perUrlSuffix);
                        sEMSeniorHunterColumnData[SEMSeniorHunterEditor.TargetUrl] = tempTargetUrl;
                    }
                }

                // Every hunter column absent from the CSV is set to null so that validation and
                // the insert parameters see the full column set.
                foreach (var item in ImportColumnSource.SEMSeniorHunterAllColumns)  //给没有的赋null值
                {
                    if (!sEMSeniorHunterColumnData.ContainsKey(item))
                    {
                        sEMSeniorHunterColumnData[item] = null;
                    }
                }


                // Unlike the idea validator, the hunter validator returns the LocalStatus text
                // directly, and it is stored whatever it contains.
                string validMsg = SEMHunterValid.ValidColumns(sEMSeniorHunterColumnData, accountId);
                sEMSeniorHunterColumnData[SEMSeniorHunterEditor.LocalStatus] = validMsg;

                long hashCode = 0;
                DataReaderItem? hunerResult = null;

                if (hunerResult == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Default)
                    {
                        result = this.InsertSemHunterRow(importPackageModel, sEMSeniorHunterColumnData, hashCode, editorColumnData);
                    }
                }

                if (hunerResult != null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Default)
                    {
                        result = this.UpdateSeniorHunter(importPackageModel, sEMSeniorHunterColumnData, hunerResult.Value, editorColumnData);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 获取猎手计划列表数据
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        private ImportResult BuildSeniorHunterValues(ImportPackageModel importPackageModel, out Dictionary<Column, object> keyValue)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            keyValue = new Dictionary<Column, object>();
            try
            {
                // Same mapping as BuildIdeaValues, but with no Note case, no fixed Style and no
                // URL defaults; unmatched column names store the raw cell text.
                foreach (var item in importPackageModel.Package)
                {
                    switch (item.Column.Name.ToLower())
                    {
                        case ConstHelper.Status:
                            // As with ideas, the normalized status is written back to the package
                            // cell.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            keyValue[item.Column.Column] = item.Data;
                            break;
                        case ConstHelper.EditorTag:
                            keyValue[item.Column.Column] = item.Data;
                            break;
                        case ConstHelper.Pause:
                            EPause ePause;
                            // A pause or preview value that will not parse stops the mapping at
                            // once and returns the column title with a format-error message.
                            if (csvHelper.TryParsePause(item.Data, out ePause))
                            {
                                keyValue[item.Column.Column] = (int)ePause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "格式错误";
                                return result;
                            }
                            break;
                        case ConstHelper.DestinationUrl:
                            string tempUrl = item.Data;
                            CsvImportHelper.HttpCheck(ref tempUrl);
                            keyValue[item.Column.Column] = tempUrl;
                            break;
                        case ConstHelper.ADPreview:
                            EShowMode show;
                            if (csvHelper.TryParseShowMode(item.Data, out show))
                            {
                                keyValue[item.Column.Column] = (int)show;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "格式错误";
                                return result;
                            }
                            break;
                        default:
                            keyValue[item.Column.Column] = item.Data;
                            break;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 更新猎手计划
        /// </summary>
        private ImportResult UpdateSeniorHunter(ImportPackageModel importPackageModel, Dictionary<Column, object> sEMSeniorHunterColumnData, DataReaderItem selectResult, Dictionary<Column, object> editorColumnData)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // The LocalStatus already stored on the found hunter row is combined with this
                // import's validation text, as in UpdateIdea.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(selectResult[SEMSeniorHunterEditor.LocalStatus]),
                    MyConvert.ToString(sEMSeniorHunterColumnData[SEMSeniorHunterEditor.LocalStatus]));
                sEMSeniorHunterColumnData[SEMSeniorHunterEditor.LocalStatus] = localStatus;

                ParameterArray updatePara = CsvImportHelper.GetUpdateParameter(sEMSeniorHunterColumnData,
                                                                               SEMSeniorHunterEditor.LocalStatus,
                                                                               importPackageModel,
                                                                               selectResult);
                // An empty or null parameter set means nothing to change, so success is returned
                // without queuing commands.
                if (updatePara == null || updatePara.Count == 0)
                {
                    return result;
                }

                // Only a row still tagged None becomes Update and gets a tag record, built by
                // SemIdeaQueries.BuildTagValues and keyed by the found row's IdeaId.
                if ((int)selectResult[SEMSeniorHunterEditor.EditorTag] == (int)ETagType.None)
                {
                    updatePara.Add(SEMSeniorHunterEditor.EditorTag, (int)ETagType.Update);
                }

                long editorId = MyConvert.ToLong(editorColumnData[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(editorColumnData[PlanEditor.PlanId], 0);

                List<Command> commands = new List<Command>();
                commands.Add(SEMSeniorHunterEditor.Update(updatePara.ToArray(), SEMSeniorHunterEditor.IdeaId == (string)selectResult[SEMSeniorHunterEditor.IdeaId]));
                if ((int)selectResult[SEMSeniorHunterEditor.EditorTag] == (int)ETagType.None)
                {
                    commands.Add(BTag.InsertTagCommand(SemIdeaQueries.BuildTagValues(
                       (long)selectResult[SEMSeniorHunterEditor.IdeaId], planId, editorId, ETagType.Update, localStatus, 0L)));
                }
                // Queued with the other buffered commands; a flush failure that EnqueueCommands
                // rethrows ends in the catch below as a failed row.
                EnqueueCommands(commands);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = this.BuildErrorMessage(importPackageModel.Line, ex.Message);
                return result;
            }
        }
    }
}
