/*
 * Turns one parsed CSV row into queued database commands for three kinds of advanced creative:
 * article details, cards and hotspots. ImportCard and ImportHotspot resolve the parent group and
 * plan, map the row to a column dictionary, may rewrite the target URL, pad missing columns with
 * null, and store the validator's local status. When the import setting is Insert or All, they
 * pass the dictionary to the matching Insert method. Insert methods take a new idea id and queue a
 * creative row, an idea-list row and an Add tag, while Update methods queue a change keyed on the
 * stored idea id. Each method logs its own exceptions and returns them as a failed ImportResult.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        #region 高级创意导入
        /// <summary>
        /// 更新已存在的高级创意图文详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateArticleDetail(ImportPackageModel item, Dictionary<Column, object> importTemplateColumns,
            DataReaderItem excelInfo, Dictionary<Column, object> parentInfo)
        {
            // Success is the default here, so a row that yields no update parameters ends as a
            // success with nothing queued.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //验证本地状态错误
                string errorStatu = CsvImportHelper.GetLocalError(
                       MyConvert.ToString(excelInfo[SEMSeniorArticleDetailsEditor.LocalStatus]),
                       MyConvert.ToString(importTemplateColumns[SEMSeniorArticleDetailsEditor.LocalStatus]));
                // The merged status is written back into the dictionary before the parameters are
                // built, so GetUpdateParameter receives the merged value and not the one the
                // validator produced for this row alone.
                importTemplateColumns[SEMSeniorArticleDetailsEditor.LocalStatus] = errorStatu;
                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(importTemplateColumns, SEMSeniorArticleDetailsEditor.LocalStatus, item, excelInfo);
                // A null or empty parameter array means there is nothing to write, so the method
                // returns success without changing the tag or queuing anything.
                if (parameters == null || parameters.Count == 0)
                {
                    return result;
                }
                // Only a stored record tagged Normal is moved to Update. A record with any other
                // tag, such as Add, keeps it, so a locally added creative that is edited again
                // stays tagged Add.
                if (MyConvert.ToInt(excelInfo[SEMSeniorArticleDetailsEditor.EditorTag]) == (int)ETagType.Normal)
                {
                    parameters.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int)ETagType.Update, false);
                }
                // Parent ids fall back to 0 when the stored value cannot be converted; a key
                // missing from parentInfo would instead throw from the indexer and end in the
                // catch below.
                long groupid = MyConvert.ToLong(parentInfo[GroupEditor.GroupId], 0);
                long planID = MyConvert.ToLong(parentInfo[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                // The where condition compares against the idea id of the stored record, so the
                // update targets that existing creative and not any id held in the dictionary.
                commands.Add(SEMSeniorArticleDetailsEditor.Update(parameters.ToArray(), SEMSeniorArticleDetailsEditor.IdeaId == excelInfo[SEMSeniorArticleDetailsEditor.IdeaId]));
                // This checks the stored tag again rather than the parameter just added. A tag row
                // is queued only in the same case that moved the record from Normal to Update.
                if (MyConvert.ToInt(excelInfo[SEMSeniorArticleDetailsEditor.EditorTag]) == (int)ETagType.Normal)
                {
                    commands.Add(Prilarix.HuiChuan.Bll.BTag.InsertTagCommand(SemArticleSync.SemArticleQueries.BuildTagRecordParameters(MyConvert.ToLong(excelInfo[SEMSeniorArticleDetailsEditor.IdeaId]), planID, groupid, ETagType.Update, errorStatu, 0)));
                }
                // The update comes first and the optional tag insert second, and both are queued
                // together as one list.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing dictionary key, is logged and turned into a
                // failed result whose message carries the CSV line number, instead of propagating
                // to the caller.
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// Inserts a new article-detail creative from a mapped and validated column dictionary,
        /// under the group and plan given in parentInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertArticleDetail(ImportPackageModel item, Dictionary<Column, object> importTemplateColumns, long index,
           Dictionary<Column, object> parentInfo)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // ShowMode and Pause get defaults only when the key is absent. A key that is
                // present but holds null is left as null.
                if (!importTemplateColumns.ContainsKey(SEMSeniorArticleDetailsEditor.ShowMode))
                {
                    importTemplateColumns[SEMSeniorArticleDetailsEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!importTemplateColumns.ContainsKey(SEMSeniorArticleDetailsEditor.Pause))
                {
                    importTemplateColumns[SEMSeniorArticleDetailsEditor.Pause] = (int)Prilarix.HuiChuan.Common.EPause.pause;
                }
                // A fresh idea id for this account is written into the row and reused for the
                // idea-list and tag rows, so all three refer to the same creative.
                long ideaid = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                importTemplateColumns[SEMSeniorArticleDetailsEditor.IdeaId] = ideaid;
                importTemplateColumns[SEMSeniorArticleDetailsEditor.EditorTag] = (int)ETagType.Add;
                // State is taken from the effect status for SEMIdea, while the tag below uses the
                // SEMSeniorArticleDetails type.
                importTemplateColumns[SEMSeniorArticleDetailsEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // The parameters are built after IdeaId, EditorTag and State are set, so those
                // values are already in the dictionary when it is turned into parameters.
                ParameterArray parameters = CsvImportHelper.GetParameter(importTemplateColumns);
              
                //创意
                commands.Add(SEMSeniorArticleDetailsEditor.Insert(parameters.ToArray()));

                // Group and plan ids fall back to 0 when the parent values cannot be converted.
                // They feed only the idea-list and tag rows, which also take the title and local
                // status as text.
                long groupid = MyConvert.ToLong(parentInfo[GroupEditor.GroupId], 0);
                long planID = MyConvert.ToLong(parentInfo[PlanEditor.PlanId], 0);

                //创意报表
                commands.Add(BSEMIdeaList.InsertCommand(ideaid, groupid, planID, MyConvert.ToString(importTemplateColumns[SEMSeniorArticleDetailsEditor.Title]), "", 10130));
                //标签
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaid, groupid, planID, ETagType.Add, ELocalMateriayType.SEMSeniorArticleDetails, MyConvert.ToString(importTemplateColumns[SEMSeniorArticleDetailsEditor.LocalStatus]), "")));
                // Three commands are queued in this order: the creative insert, its idea-list row
                // with the literal 10130, and the Add tag carrying the validator's local status.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }
        #endregion

        #region 高级创意卡片导入
        /// <summary>
        /// 导入高级创意的卡片类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportCard(ImportPackageModel item)
        {
            // Failure is the default here, unlike in the Insert and Update methods. An empty or
            // null package, or a null parent lookup, therefore returns a failed result with no
            // message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (item.Package == null || item.Package.Count == 0)
                {
                    return result;
                }
                // The parents are looked up by the row's group and plan names, with
                // PlanEditor.EditorTag requested as an extra column. A null result ends the row as
                // a failure.
                Dictionary<Column, object> parentInfo = BuildParentKeys(item.ParentGroupName, item.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });
                if (parentInfo == null)
                {
                    return result;
                }
                Dictionary<Column, object> importTemplateColumns;
                // A failed mapping is returned unchanged with its own message. On success, this
                // result becomes the method's outcome when no insert runs.
                result = MapPackageToRecord(item, out importTemplateColumns);
                if (!result.Result)
                {
                    return result;
                }
                object targetUrl;
                // The target URL is rewritten only when the key is present and Kd6juigKNv is true.
                // GetDelNewUrl runs first, and its output then goes through GetAddPerUrl with
                // perUrlSuffix.
                if (importTemplateColumns.TryGetValue(SEMSeniorCardEditor.Targeturl, out targetUrl) && Kd6juigKNv == true)
                {
                    string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                    url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                    importTemplateColumns[SEMSeniorCardEditor.Targeturl] = url;
                }
                // Every column in SEMSeniorCardAllColumns that is missing from the row is added as
                // null, so later indexer reads of those keys do not throw. Because the keys then
                // exist, InsertCard's ContainsKey defaults apply only to keys outside that list.
                foreach (Column column in ImportColumnSource.SEMSeniorCardAllColumns)
                {
                    if (!importTemplateColumns.ContainsKey(column))
                    {
                        importTemplateColumns[column] = null;
                    }
                }
                //验证本地状态错误
                importTemplateColumns[SEMSeniorCardEditor.LocalStatus] = SEMSeniorCardValid.ValidColumns(importTemplateColumns, accountId);
                // The validator's result has just replaced any LocalStatus read from the row. Only
                // the Insert and All settings add the card; any other setting returns the
                // mapping's successful result with nothing queued.
                if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.All)
                {
                    result = InsertCard(item, importTemplateColumns, 0, parentInfo);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions from the parent lookup, mapping, validation or InsertCard all end
                // here as a failed result tagged with the row's line.
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Updates an existing card with the same merge, tag and queue steps as
        /// UpdateArticleDetail, using the card editor's columns and tag parameters from
        /// SemSeniorCards.SemCardQueries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateCard(ImportPackageModel item, Dictionary<Column, object> importTemplateColumns,
            DataReaderItem excelInfo, Dictionary<Column, object> parentInfo)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //验证本地状态错误
                string errorStatu = CsvImportHelper.GetLocalError(
                       MyConvert.ToString(excelInfo[SEMSeniorCardEditor.LocalStatus]),
                       MyConvert.ToString(importTemplateColumns[SEMSeniorCardEditor.LocalStatus]));
                // The merged local status replaces the row's own value before the parameter array
                // is built from the dictionary.
                importTemplateColumns[SEMSeniorCardEditor.LocalStatus] = errorStatu;
                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(importTemplateColumns, SEMSeniorCardEditor.LocalStatus, item, excelInfo);
                if (parameters == null || parameters.Count == 0)
                {
                    return result;
                }
                // Only a Normal card becomes Update, and the parameter is added to the already
                // built array so it is written with the other changes.
                if (MyConvert.ToInt(excelInfo[SEMSeniorCardEditor.EditorTag]) == (int)ETagType.Normal)
                {
                    parameters.Add(SEMSeniorCardEditor.EditorTag, (int)ETagType.Update, false);
                }
                long groupid = MyConvert.ToLong(parentInfo[GroupEditor.GroupId], 0);
                long planID = MyConvert.ToLong(parentInfo[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                // The card row is matched by the idea id read from the stored record.
                commands.Add(SEMSeniorCardEditor.Update(parameters.ToArray(), SEMSeniorCardEditor.IdeaId == excelInfo[SEMSeniorCardEditor.IdeaId]));
                if (MyConvert.ToInt(excelInfo[SEMSeniorCardEditor.EditorTag]) == (int)ETagType.Normal)
                {
                    // The tag row uses the stored idea id, the parent ids and the merged status,
                    // and it is added only for cards that were Normal.
                    commands.Add(Prilarix.HuiChuan.Bll.BTag.InsertTagCommand(SemSeniorCards.SemCardQueries.BuildTagParameters(MyConvert.ToLong(excelInfo[SEMSeniorCardEditor.IdeaId]), planID, groupid, ETagType.Update, errorStatu, 0)));
                }
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }


        }
        /// <summary>
        /// Builds a new card the way InsertArticleDetail builds an article detail. The differences
        /// are the card editor's columns, the literal 10136 in the idea-list row and the
        /// SEMSeniorCard type on the tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertCard(ImportPackageModel item, Dictionary<Column, object> importTemplateColumns, long index,
           Dictionary<Column, object> parentInfo)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                if (!importTemplateColumns.ContainsKey(SEMSeniorCardEditor.ShowMode))
                {
                    importTemplateColumns[SEMSeniorCardEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!importTemplateColumns.ContainsKey(SEMSeniorCardEditor.Pause))
                {
                    importTemplateColumns[SEMSeniorCardEditor.Pause] = (int)Prilarix.HuiChuan.Common.EPause.pause;
                }
                // The new idea id is allocated before any command is built, so it is taken even if
                // a later step throws.
                long ideaid = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                importTemplateColumns[SEMSeniorCardEditor.IdeaId] = ideaid;
                importTemplateColumns[SEMSeniorCardEditor.EditorTag] = (int)ETagType.Add;
                importTemplateColumns[SEMSeniorCardEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // The parameters are built from the dictionary after the id, Add tag and state are
                // written into it.
                ParameterArray parameters = CsvImportHelper.GetParameter(importTemplateColumns);
              
                //创意
                commands.Add(SEMSeniorCardEditor.Insert(parameters.ToArray()));

                long groupid = MyConvert.ToLong(parentInfo[GroupEditor.GroupId], 0);
                long planID = MyConvert.ToLong(parentInfo[PlanEditor.PlanId], 0);

                //创意报表
                commands.Add(BSEMIdeaList.InsertCommand(ideaid, groupid, planID, MyConvert.ToString(importTemplateColumns[SEMSeniorCardEditor.Title]), "", 10136));
                //标签
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaid, groupid, planID, ETagType.Add, ELocalMateriayType.SEMSeniorCard, MyConvert.ToString(importTemplateColumns[SEMSeniorCardEditor.LocalStatus]), "")));
                // The card insert, idea-list row and tag insert are queued together in that order.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }
        #endregion




        /// <summary>
        /// Hotspot counterpart of ImportCard, with the same failure defaults and steps, using the
        /// hotspot editor's columns, SEMSeniorHotspotAllColumns and SEMSeniorHotspotValid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportHotspot(ImportPackageModel item)
        {
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (item.Package == null || item.Package.Count == 0)
                {
                    return result;
                }
                Dictionary<Column, object> parentInfo = BuildParentKeys(item.ParentGroupName, item.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });
                if (parentInfo == null)
                {
                    return result;
                }
                Dictionary<Column, object> importTemplateColumns;
                result = MapPackageToRecord(item, out importTemplateColumns);
                if (!result.Result)
                {
                    return result;
                }
                object targetUrl;
                // As with cards, the URL is rewritten only when the key exists and Kd6juigKNv is
                // true, removing with GetDelNewUrl first and then appending perUrlSuffix.
                if (importTemplateColumns.TryGetValue(SEMSeniorHotspotEditor.Targeturl, out targetUrl) && Kd6juigKNv == true)
                {
                    string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                    url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);
                    importTemplateColumns[SEMSeniorHotspotEditor.Targeturl] = url;
                }
                // Padding every hotspot column with null lets the validator and InsertHotspot
                // index any of them without a missing-key exception.
                foreach (Column column in ImportColumnSource.SEMSeniorHotspotAllColumns)
                {
                    if (!importTemplateColumns.ContainsKey(column))
                    {
                        importTemplateColumns[column] = null;
                    }
                }
                //验证本地状态错误
                importTemplateColumns[SEMSeniorHotspotEditor.LocalStatus] = SEMSeniorHotspotValid.ValidColumns(importTemplateColumns, accountId);
                // Insert or All queues a new hotspot. Other settings return the mapping result
                // with nothing queued.
                if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.All)
                {
                    result = InsertHotspot(item, importTemplateColumns, 0, parentInfo);
                }
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Updates an existing hotspot by its stored idea id, with tag parameters built by
        /// HotspotSync.HotspotDataAccess.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateHotspot(ImportPackageModel item, Dictionary<Column, object> importTemplateColumns,
           DataReaderItem excelInfo, Dictionary<Column, object> parentInfo)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                //验证本地状态错误
                string errorStatu = CsvImportHelper.GetLocalError(
                       MyConvert.ToString(excelInfo[SEMSeniorHotspotEditor.LocalStatus]),
                       MyConvert.ToString(importTemplateColumns[SEMSeniorHotspotEditor.LocalStatus]));
                importTemplateColumns[SEMSeniorHotspotEditor.LocalStatus] = errorStatu;
                // An empty or null parameter array from this call ends the method as a success
                // with no commands.
                ParameterArray parameters = CsvImportHelper.GetUpdateParameter(importTemplateColumns, SEMSeniorHotspotEditor.LocalStatus, item, excelInfo);
                if (parameters == null || parameters.Count == 0)
                {
                    return result;
                }
                if (MyConvert.ToInt(excelInfo[SEMSeniorHotspotEditor.EditorTag]) == (int)ETagType.Normal)
                {
                    parameters.Add(SEMSeniorHotspotEditor.EditorTag, (int)ETagType.Update, false);
                }
                long groupid = MyConvert.ToLong(parentInfo[GroupEditor.GroupId], 0);
                long planID = MyConvert.ToLong(parentInfo[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                commands.Add(SEMSeniorHotspotEditor.Update(parameters.ToArray(), SEMSeniorHotspotEditor.IdeaId == excelInfo[SEMSeniorHotspotEditor.IdeaId]));
                // As above, a tag row is added only when the stored hotspot was tagged Normal.
                if (MyConvert.ToInt(excelInfo[SEMSeniorHotspotEditor.EditorTag]) == (int)ETagType.Normal)
                {
                    commands.Add(Prilarix.HuiChuan.Bll.BTag.InsertTagCommand(HotspotSync.HotspotDataAccess.BuildTagParameters(MyConvert.ToLong(excelInfo[SEMSeniorHotspotEditor.IdeaId]), planID, groupid, ETagType.Update, errorStatu, 0)));
                }
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// Builds a new hotspot with the literal 10137 in the idea-list row and the
        /// SEMSeniorHotspot type on the Add tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertHotspot(ImportPackageModel item, Dictionary<Column, object> importTemplateColumns, long index,
           Dictionary<Column, object> parentInfo)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                if (!importTemplateColumns.ContainsKey(SEMSeniorHotspotEditor.ShowMode))
                {
                    importTemplateColumns[SEMSeniorHotspotEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!importTemplateColumns.ContainsKey(SEMSeniorHotspotEditor.Pause))
                {
                    importTemplateColumns[SEMSeniorHotspotEditor.Pause] = (int)Prilarix.HuiChuan.Common.EPause.pause;
                }
                // One new idea id links the hotspot row, its idea-list row and its tag row.
                long ideaid = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                importTemplateColumns[SEMSeniorHotspotEditor.IdeaId] = ideaid;
                importTemplateColumns[SEMSeniorHotspotEditor.EditorTag] = (int)ETagType.Add;
                importTemplateColumns[SEMSeniorHotspotEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // IdeaId, EditorTag and State are already in the dictionary at this point, so the
                // insert parameters include them.
                ParameterArray parameters = CsvImportHelper.GetParameter(importTemplateColumns);
              
                //创意
                commands.Add(SEMSeniorHotspotEditor.Insert(parameters.ToArray()));

                long groupid = MyConvert.ToLong(parentInfo[GroupEditor.GroupId], 0);
                long planID = MyConvert.ToLong(parentInfo[PlanEditor.PlanId], 0);

                //创意报表
                commands.Add(BSEMIdeaList.InsertCommand(ideaid, groupid, planID, MyConvert.ToString(importTemplateColumns[SEMSeniorHotspotEditor.Title]), "", 10137));
                //标签
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaid, groupid, planID, ETagType.Add, ELocalMateriayType.SEMSeniorHotspot, MyConvert.ToString(importTemplateColumns[SEMSeniorHotspotEditor.LocalStatus]), "")));
                // The three hotspot commands go to EnqueueCommands as one list, with the creative
                // row first.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(item.Line, ex.Message);
                return result;
            }
        }
    }
}
