/*
 * Imports CSV rows for three creative types (goods hologram, atlas and title atlas) into the local
 * store. Each Import method resolves the row's parent group and plan, maps the package to a column
 * dictionary and may rewrite the target URL. It then fills unmapped columns with null, stores the
 * validation text in LocalStatus and routes to an Insert or Update method according to ImportOpt.
 * The Insert and Update methods write nothing themselves: they build a list of Command objects and
 * pass it to EnqueueCommands in one call. Every method catches exceptions, logs them and returns a
 * failed ImportResult whose message carries the CSV line.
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
using System.Linq;
using Diagnostics;
using GoodsHologramAds;
using SemAtlasEditing;
using SemTitleAtlas;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        /// <summary>
        /// 导入整合智能创意
        /// </summary>
        ImportResult ImportGoodsHologram(ImportPackageModel a)
        {
            // Result starts as false, so the early returns for an empty package or unresolved
            // parents report failure with no message.
            var ret = new ImportResult();
            ret.Result = false;
            try
            {
                // A null package and a package with zero entries are both rejected here, before
                // any lookup is done.
                if (a.Package == null || a.Package.Count == 0) return ret;
                // The parent keys are found from the group and plan names, and the plan's
                // EditorTag column is requested as well; the Insert and Update methods later read
                // GroupId and PlanId from this same dictionary.
                var z = this.BuildParentKeys(a.ParentGroupName, a.ParentPlanName, null
                    , new List<Column>() { PlanEditor.EditorTag });
                // A null result means the parents could not be resolved, and the row is dropped as
                // a failure.
                if (z == null) return ret;

                var n = MyConvert.ToLong(z[PlanEditor.PlanId], 0);
                var d = new Dictionary<Column, object>();
                // ret is replaced by the mapping result, so a mapping failure is returned with
                // whatever message MapPackageToRecord set.
                ret = this.MapPackageToRecord(a, out d);
                if (!ret.Result) return ret;

                //对Targeturl进行处理
                object objTargeturl;
                // The URL is rewritten only when the row supplied a Targeturl value and Kd6juigKNv
                // is true; otherwise the mapped value is kept as is.
                if (d.TryGetValue(SEMSeniorGoodsHologramEditor.Targeturl, out objTargeturl))
                {
                    if (Kd6juigKNv == true)
                    {
                        // GetDelNewUrl runs first and its output is then passed to GetAddPerUrl
                        // with perUrlSuffix, so the suffix is added to the already processed URL.
                        string targeturl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(objTargeturl));
                        targeturl = CsvImportHelper.GetAddPerUrl(targeturl, perUrlSuffix);
                        d[SEMSeniorGoodsHologramEditor.Targeturl] = targeturl;
                    }
                }

                //给没有赋值的列赋预设值
                foreach (var item in ImportColumnSource.SEMSeniorGoodsHologramAllColumns)
                {
                    // Only missing keys get null, and mapped values are never overwritten. The
                    // validator and the parameter builders can then index every column without a
                    // KeyNotFoundException.
                    if (!d.ContainsKey(item))
                    {
                        d[item] = null;
                    }
                }

                // Validation runs after the fill so that every column key exists. Its text is
                // stored in LocalStatus instead of stopping the import, so rows with errors are
                // still written.
                var validText = SEMSeniorGoodsHologramValid.ValidColumns(d, this.accountId);

                d[SEMSeniorGoodsHologramEditor.LocalStatus] = validText;

                // ideaId is passed on to the insert method, which gets its own new id from
                // AddMaterialID.
                var ideaId = 0L;
                var idea = default(DataReaderItem);

                object editorTag;
                if (z.TryGetValue(PlanEditor.EditorTag, out editorTag) && 1 == MyConvert.ToInt(editorTag, 0))
                {
                    idea = default(DataReaderItem);
                }
                else
                {
                    idea = default(DataReaderItem);
                }

                // Whether a record is inserted or updated depends on whether idea holds data, and
                // ImportOpt then gates the call. Insert or Auto allows creating, and Update or
                // Auto allows changing. If neither applies, for example Update with no existing
                // record, ret keeps the successful mapping result and nothing is queued.
                if (idea.Data == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Auto)
                        ret = this.InsertGoodsHologram(a, d, ideaId, z);
                }
                else
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Auto)
                        ret = this.UpdateGoodsHologram(a, d, idea, z);
                }

                return ret;
            }
            catch (Exception ex)
            {
                // The exception is logged in full, but the user sees only its message prefixed
                // through BuildErrorMessage with the package's CSV line.
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// Merges the imported columns into an existing goods hologram record. It queues the row
        /// update and, when the record's stored EditorTag is 0, an Update tag that carries the
        /// merged validation text.
        /// </summary>
        ImportResult UpdateGoodsHologram(ImportPackageModel a, Dictionary<Column, object> dictColumn, DataReaderItem DRIdea, Dictionary<Column, object> dictPlan)
        {
            var ret = new ImportResult();
            // Result starts as true, so an update that turns out to change nothing still counts as
            // success.
            ret.Result = true;
            try
            {
                // The stored LocalStatus of the existing record is combined with the new
                // validation text by GetLocalError. This merged text is written back to the row
                // and also goes into the tag below.
                var validText = CsvImportHelper.GetLocalError(MyConvert.ToString(DRIdea[SEMSeniorGoodsHologramEditor.Instance.LocalStatus])
                    , MyConvert.ToString(dictColumn[SEMSeniorGoodsHologramEditor.LocalStatus]));
                dictColumn[SEMSeniorGoodsHologramEditor.LocalStatus] = validText;

                // The update parameters are built from dictColumn together with the existing row
                // DRIdea, with LocalStatus passed in separately. A null or empty result queues
                // nothing and returns success.
                var parameters = CsvImportHelper.GetUpdateParameter(dictColumn, SEMSeniorGoodsHologramEditor.Instance.LocalStatus, a, DRIdea);

                if (parameters == null || parameters.Count == 0) return ret;

                //编辑项减1的时候，状态为修改状态
                if (MyConvert.ToInt(DRIdea[SEMSeniorGoodsHologramEditor.Instance.EditorTag], 0) == 0) parameters.Add(SEMSeniorGoodsHologramEditor.Instance.EditorTag, 2, false);

                // Both ids come from the parent-key dictionary. A missing key makes the indexer
                // throw, which the catch below turns into a failed result for this line.
                var groupId = MyConvert.ToLong(dictPlan[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(dictPlan[PlanEditor.PlanId], 0);

                var commands = new List<Command>();
                // The update is limited to the one row whose IdeaId equals the existing record's
                // id.
                commands.Add(SEMSeniorGoodsHologramEditor.Instance.Update(parameters.ToArray(),
                         SEMSeniorGoodsHologramEditor.Instance.IdeaId == MyConvert.ToLong(DRIdea[SEMSeniorGoodsHologramEditor.Instance.IdeaId])));

                // EditorTag is read again from DRIdea, the stored row, and not from the
                // parameters, which already hold 2 at this point. A stored 0 gets the tag 2 and an
                // Update tag, while a stored 1 or 2 gets neither.
                if (MyConvert.ToInt(DRIdea[SEMSeniorGoodsHologramEditor.Instance.EditorTag], 0) == 0)
                {
                    commands.Add(BTag.InsertTagCommand(HologramAdRepository.BuildTagParameters(
                        MyConvert.ToLong(DRIdea[SEMSeniorGoodsHologramEditor.Instance.IdeaId])
                        , planId, groupId, ETagType.Update, validText, 0)));
                }

                // The row update and its tag are queued together in a single list.
                EnqueueCommands(commands);

                return ret;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// Creates a new goods hologram record with a freshly allocated id. It queues three
        /// commands: the editor row, an idea list entry and an Add tag.
        /// </summary>
        ImportResult InsertGoodsHologram(ImportPackageModel a, Dictionary<Column, object> dictColumn, long ideaId, Dictionary<Column, object> dictPlan)
        {
            var ret = new ImportResult();
            ret.Result = true;
            try
            {
                // ShowMode and Pause default to 1 only when the key is absent; a key that exists
                // with a null value keeps null.
                if (!dictColumn.ContainsKey(SEMSeniorGoodsHologramEditor.Instance.ShowMode))
                    dictColumn[SEMSeniorGoodsHologramEditor.Instance.ShowMode] = 1;

                if (!dictColumn.ContainsKey(SEMSeniorGoodsHologramEditor.Instance.Pause))
                    dictColumn[SEMSeniorGoodsHologramEditor.Instance.Pause] = 1;

                // The new id is allocated per account under the Idea material type, and the ideaId
                // argument is not used for it.
                long lNewIdeaID = AddMaterialID.GetAddIDBatch(this.accountId, ELocalMateriayType.Idea);

                dictColumn[SEMSeniorGoodsHologramEditor.Instance.IdeaId] = lNewIdeaID;
                // The tag is set to 1 on insert. The update path adds 2 only when the stored tag
                // is 0, so a row inserted here and imported again keeps 1 and gets no Update tag.
                dictColumn[SEMSeniorGoodsHologramEditor.Instance.EditorTag] = 1;
                dictColumn[SEMSeniorGoodsHologramEditor.Instance.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);

                var commands = new List<Command>();

                // The parameters are built only after IdeaId, EditorTag and State are set, so
                // these three values are part of the inserted row.
                ParameterArray p = CsvImportHelper.GetParameter(dictColumn);
                commands.Add(SEMSeniorGoodsHologramEditor.Instance.Insert(p.ToArray()));

                var groupId = MyConvert.ToLong(dictPlan[GroupEditor.GroupId], 0);
                // These ids tie the idea list entry and the tag to the parent plan and group. The
                // list entry also records the Title and the SEMSeniorGoodsHologram template type.
                var planId = MyConvert.ToLong(dictPlan[PlanEditor.PlanId], 0);
                //SEMSeniorGoodsHologram
                commands.Add(BSEMIdeaList.InsertCommand(lNewIdeaID, groupId, planId, MyConvert.ToString(dictColumn[SEMSeniorGoodsHologramEditor.Title]), "", Convert.ToInt32(Prilarix.HuiChuan.Common.EIdeaTemplateType.SEMSeniorGoodsHologram)));

                // The Add tag takes the validation text stored in LocalStatus, so validation
                // errors travel with the new record.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(lNewIdeaID, groupId, planId, ETagType.Add
               , ELocalMateriayType.SEMSeniorGoodsHologram, MyConvert.ToString(dictColumn[SEMSeniorGoodsHologramEditor.Instance.LocalStatus]), "")));

                // The editor row, the idea list entry and the tag are queued in that order, in one
                // call.
                EnqueueCommands(commands);

                return ret;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// 导入图集创意
        /// </summary>
        ImportResult ImportAtlas(ImportPackageModel a)
        {
            // Follows the same steps as the goods hologram import, but with the atlas editor,
            // column list and validator.
            var ret = new ImportResult();
            ret.Result = false;
            try
            {
                if (a.Package == null || a.Package.Count == 0) return ret;
                var z = this.BuildParentKeys(a.ParentGroupName, a.ParentPlanName, null
                    , new List<Column>() { PlanEditor.EditorTag });
                // Parents that cannot be resolved reject the row before any mapping work is done.
                if (z == null) return ret;

                var n = MyConvert.ToLong(z[PlanEditor.PlanId], 0);
                var d = new Dictionary<Column, object>();
                ret = this.MapPackageToRecord(a, out d);
                if (!ret.Result) return ret;

                //对Targeturl进行处理
                object objTargeturl;
                // The atlas Targeturl is rewritten under the same Kd6juigKNv condition, and again
                // only when the column was mapped.
                if (d.TryGetValue(SEMSeniorAtlasEditor.Targeturl, out objTargeturl))
                {
                    if (Kd6juigKNv == true)
                    {
                        string targeturl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(objTargeturl));
                        targeturl = CsvImportHelper.GetAddPerUrl(targeturl, perUrlSuffix);
                        d[SEMSeniorAtlasEditor.Targeturl] = targeturl;
                    }
                }

                //给没有赋值的列赋预设值
                foreach (var item in ImportColumnSource.SEMSeniorAtlasAllColumns)
                {
                    // The atlas column list decides which keys get null here. A column missing
                    // from that list and from the CSV stays absent from the dictionary.
                    if (!d.ContainsKey(item))
                    {
                        d[item] = null;
                    }
                }

                // SEMSeniorAtlasValid builds the text that is stored in LocalStatus. Errors found
                // here are recorded on the row rather than blocking the import.
                var validText = SEMSeniorAtlasValid.ValidColumns(d, this.accountId);


                d[SEMSeniorAtlasEditor.LocalStatus] = validText;

                var ideaId = 0L;
                var idea = default(DataReaderItem);

                object editorTag;
                if (z.TryGetValue(PlanEditor.EditorTag, out editorTag) && 1 == MyConvert.ToInt(editorTag, 0))
                {
                    idea = default(DataReaderItem);
                }
                else
                {
                    idea = default(DataReaderItem);
                }

                // Insert and update are chosen here by the same ImportOpt gating as for the goods
                // hologram.
                if (idea.Data == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Auto)
                        ret = this.InsertAtlas(a, d, ideaId, z);
                }
                else
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Auto)
                        ret = this.UpdateAtlas(a, d, idea, z);
                }

                return ret;
            }
            catch (Exception ex)
            {
                // The failure message is tied to the CSV line, so one bad row does not stop the
                // other packages.
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// Updates an existing atlas record. The tag values come from
        /// SemAtlasEditorQueries.BuildTagValues instead of the builder used for the goods hologram.
        /// </summary>
        ImportResult UpdateAtlas(ImportPackageModel a, Dictionary<Column, object> dictColumn, DataReaderItem DRIdea, Dictionary<Column, object> dictPlan)
        {
            var ret = new ImportResult();
            ret.Result = true;
            try
            {
                // The stored and the new validation text are merged, and the merged text replaces
                // the incoming LocalStatus before the parameters are built.
                var validText = CsvImportHelper.GetLocalError(MyConvert.ToString(DRIdea[SEMSeniorAtlasEditor.Instance.LocalStatus])
                    , MyConvert.ToString(dictColumn[SEMSeniorAtlasEditor.LocalStatus]));
                dictColumn[SEMSeniorAtlasEditor.LocalStatus] = validText;

                var parameters = CsvImportHelper.GetUpdateParameter(dictColumn, SEMSeniorAtlasEditor.Instance.LocalStatus, a, DRIdea);

                // When nothing differs from the stored atlas row, nothing is queued and the result
                // stays successful.
                if (parameters == null || parameters.Count == 0) return ret;

                //编辑项减1的时候，状态为修改状态
                if (MyConvert.ToInt(DRIdea[SEMSeniorAtlasEditor.Instance.EditorTag], 0) == 0) parameters.Add(SEMSeniorAtlasEditor.Instance.EditorTag, 2, false);

                var groupId = MyConvert.ToLong(dictPlan[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(dictPlan[PlanEditor.PlanId], 0);

                var commands = new List<Command>();
                // The atlas update is limited to the row that has the existing IdeaId.
                commands.Add(SEMSeniorAtlasEditor.Instance.Update(parameters.ToArray(),
                         SEMSeniorAtlasEditor.Instance.IdeaId == MyConvert.ToLong(DRIdea[SEMSeniorAtlasEditor.Instance.IdeaId])));

                // The Update tag is added only for rows whose stored EditorTag was 0, the same
                // rows that were just given tag 2.
                if (MyConvert.ToInt(DRIdea[SEMSeniorAtlasEditor.Instance.EditorTag], 0) == 0)
                {
                    commands.Add(BTag.InsertTagCommand(SemAtlasEditorQueries.BuildTagValues(
                        MyConvert.ToLong(DRIdea[SEMSeniorAtlasEditor.Instance.IdeaId])
                        , planId, groupId, ETagType.Update, validText, 0)));
                }

                // The row update and the optional tag are queued together.
                EnqueueCommands(commands);

                return ret;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// Inserts a new atlas record. It fills the same defaults and queues the same three
        /// commands as the goods hologram insert, but with atlas types.
        /// </summary>
        ImportResult InsertAtlas(ImportPackageModel a, Dictionary<Column, object> dictColumn, long ideaId, Dictionary<Column, object> dictPlan)
        {
            var ret = new ImportResult();
            ret.Result = true;
            try
            {
                if (!dictColumn.ContainsKey(SEMSeniorAtlasEditor.Instance.ShowMode))
                    dictColumn[SEMSeniorAtlasEditor.Instance.ShowMode] = 1;

                if (!dictColumn.ContainsKey(SEMSeniorAtlasEditor.Instance.Pause))
                    dictColumn[SEMSeniorAtlasEditor.Instance.Pause] = 1;

                // Atlas inserts draw their id from the same Idea sequence as the other creative
                // types.
                long lNewIdeaID = AddMaterialID.GetAddIDBatch(this.accountId, ELocalMateriayType.Idea);

                dictColumn[SEMSeniorAtlasEditor.Instance.IdeaId] = lNewIdeaID;
                dictColumn[SEMSeniorAtlasEditor.Instance.EditorTag] = 1;
                dictColumn[SEMSeniorAtlasEditor.Instance.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);

                var commands = new List<Command>();

                ParameterArray p = CsvImportHelper.GetParameter(dictColumn);
                // The atlas row is inserted with every column in dictColumn, including the nulls
                // that the caller filled in.
                commands.Add(SEMSeniorAtlasEditor.Instance.Insert(p.ToArray()));

                //图集创意
                var groupId = MyConvert.ToLong(dictPlan[GroupEditor.GroupId], 0);
                // The idea list entry is tagged with the SEMSeniorAtlas template type, and the Add
                // tag uses the SEMSeniorAtlas material type.
                var planId = MyConvert.ToLong(dictPlan[PlanEditor.PlanId], 0);
                commands.Add(BSEMIdeaList.InsertCommand(lNewIdeaID, groupId, planId, MyConvert.ToString(dictColumn[SEMSeniorAtlasEditor.Title]), "", Convert.ToInt32(Prilarix.HuiChuan.Common.EIdeaTemplateType.SEMSeniorAtlas)));

                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(lNewIdeaID, groupId, planId, ETagType.Add
                , ELocalMateriayType.SEMSeniorAtlas, MyConvert.ToString(dictColumn[SEMSeniorAtlasEditor.Instance.LocalStatus]), "")));

                // All three atlas commands are queued in one call.
                EnqueueCommands(commands);

                return ret;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// 标题图集创意
        /// </summary>
        ImportResult ImportTitleAtlas(ImportPackageModel a)
        {
            // Result starts as false so that the early returns in the title atlas import report
            // failure.
            var ret = new ImportResult();
            ret.Result = false;
            try
            {
                if (a.Package == null || a.Package.Count == 0) return ret;
                var z = this.BuildParentKeys(a.ParentGroupName, a.ParentPlanName, null
                    , new List<Column>() { PlanEditor.EditorTag });
                if (z == null) return ret;

                var n = MyConvert.ToLong(z[PlanEditor.PlanId], 0);
                var d = new Dictionary<Column, object>();
                // A failed mapping for a title atlas row is returned unchanged together with its
                // message.
                ret = this.MapPackageToRecord(a, out d);
                if (!ret.Result) return ret;

                //对Targeturl进行处理
                object objTargeturl;
                // The title atlas Targeturl is rewritten only when the column is present and
                // Kd6juigKNv is true.
                if (d.TryGetValue(SEMSeniorTitleAtlasEditor.Targeturl, out objTargeturl))
                {
                    if (Kd6juigKNv == true)
                    {
                        string targeturl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(objTargeturl));
                        targeturl = CsvImportHelper.GetAddPerUrl(targeturl, perUrlSuffix);
                        d[SEMSeniorTitleAtlasEditor.Targeturl] = targeturl;
                    }
                }

                //给没有赋值的列赋预设值
                foreach (var item in ImportColumnSource.SEMSeniorTitleAtlasAllColumns)
                {
                    // Absent title atlas columns are set to null so that SEMSeniorTitleAtlasValid
                    // can index every column.
                    if (!d.ContainsKey(item))
                    {
                        d[item] = null;
                    }
                }

                // The title atlas validation text becomes the row's LocalStatus and does not stop
                // the import.
                var validText = SEMSeniorTitleAtlasValid.ValidColumns(d, this.accountId);


                d[SEMSeniorTitleAtlasEditor.LocalStatus] = validText;

                var ideaId = 0L;
                var idea = default(DataReaderItem);

                object editorTag;
                if (z.TryGetValue(PlanEditor.EditorTag, out editorTag) && 1 == MyConvert.ToInt(editorTag, 0))
                {
                    idea = default(DataReaderItem);
                }
                else
                {
                    idea = default(DataReaderItem);
                }

                // Insert is used only under Insert or Auto, and update only under Update or Auto.
                if (idea.Data == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.Auto)
                        ret = this.InsertSemTitleAtlas(a, d, ideaId, z);
                }
                else
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.Auto)
                        ret = this.UpdateTitleAtlas(a, d, idea, z);
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Any exception becomes a failed result for this CSV line.
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// Updates an existing title atlas record. The tag values come from
        /// SemTitleAtlasQueries.BuildTagParameters.
        /// </summary>
        ImportResult UpdateTitleAtlas(ImportPackageModel a, Dictionary<Column, object> dictColumn, DataReaderItem DRIdea, Dictionary<Column, object> dictPlan)
        {
            var ret = new ImportResult();
            ret.Result = true;
            try
            {
                // The title atlas merge keeps the stored LocalStatus text and adds the new
                // validation text to it.
                var validText = CsvImportHelper.GetLocalError(MyConvert.ToString(DRIdea[SEMSeniorTitleAtlasEditor.Instance.LocalStatus])
                    , MyConvert.ToString(dictColumn[SEMSeniorTitleAtlasEditor.LocalStatus]));
                dictColumn[SEMSeniorTitleAtlasEditor.LocalStatus] = validText;

                var parameters = CsvImportHelper.GetUpdateParameter(dictColumn, SEMSeniorTitleAtlasEditor.Instance.LocalStatus, a, DRIdea);

                // When there are no update parameters, no command is queued and success is
                // returned.
                if (parameters == null || parameters.Count == 0) return ret;

                //编辑项减1的时候，状态为修改状态
                if (MyConvert.ToInt(DRIdea[SEMSeniorTitleAtlasEditor.Instance.EditorTag], 0) == 0) parameters.Add(SEMSeniorTitleAtlasEditor.Instance.EditorTag, 2, false);

                var groupId = MyConvert.ToLong(dictPlan[GroupEditor.GroupId], 0);
                var planId = MyConvert.ToLong(dictPlan[PlanEditor.PlanId], 0);

                var commands = new List<Command>();
                // The title atlas update is limited to the stored IdeaId.
                commands.Add(SEMSeniorTitleAtlasEditor.Instance.Update(parameters.ToArray(),
                         SEMSeniorTitleAtlasEditor.Instance.IdeaId == MyConvert.ToLong(DRIdea[SEMSeniorTitleAtlasEditor.Instance.IdeaId])));

                // As in the other update methods, only a stored tag of 0 produces an Update tag,
                // which carries the merged text.
                if (MyConvert.ToInt(DRIdea[SEMSeniorTitleAtlasEditor.Instance.EditorTag], 0) == 0)
                {
                    commands.Add(BTag.InsertTagCommand(SemTitleAtlasQueries.BuildTagParameters(
                        MyConvert.ToLong(DRIdea[SEMSeniorTitleAtlasEditor.Instance.IdeaId])
                        , planId, groupId, ETagType.Update, validText, 0)));
                }

                // The title atlas update and its tag are queued in one call.
                EnqueueCommands(commands);

                return ret;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                ret.Result = false;
                ret.Message = this.BuildErrorMessage(a.Line, ex.Message);
                return ret;
            }
        }
    }
}
