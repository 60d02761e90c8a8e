/*
 * Imports CSV rows for two kinds of SEM units, iOS details and image links, by turning each row
 * into queued database commands. For each row an Import method resolves the parent group and plan,
 * maps the cells into a column-to-value dictionary, and may rewrite the target URL. It then pads
 * every expected column with null, validates the row and stores the error text in LocalStatus, and
 * calls the matching Insert method when the import mode allows inserts. Insert and Update build a
 * small command batch for the unit row and its tag and pass it to EnqueueCommands. All methods
 * share the instance state accountId, selectResult, perUrlSuffix, Kd6juigKNv and csvHelper, and
 * each one catches exceptions, logs them and returns a failed ImportResult instead of throwing.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        #region code file

        /// <summary>
        ///  SEM高级版IOS平台单元导入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportIosDetail(ImportPackageModel entity)
        {
            // The result starts as a failure. An empty package or an unresolved parent returns
            // Result false with no Message, so the row is rejected silently.
            var reuslt = new ImportResult();
            try
            {
                reuslt.Result = false;
                if (entity.Package == null || entity.Package.Count == 0)
                    return reuslt;
                //父级计划信息                
                var dicParent = BuildParentKeys(entity.ParentGroupName, entity.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });
                // BuildParentKeys looks up the parent from the group and plan names. A null result
                // ends the import with the failed default.
                if (dicParent == null)
                    return reuslt;
                long parentPlanId = MyConvert.ToLong(dicParent[PlanEditor.PlanId], 0);
                //插入标签 数据库表:  ,program[10133],library[]
                Dictionary<Column, object> dicResult;
                // The mapping result replaces the failed default. When the import mode is neither
                // Insert nor InsertUpdate, this Result true is what is finally returned.
                reuslt = MapPackageColumns(entity, out dicResult);


                // On a mapping failure the message already names the bad column. dicResult is then
                // only partly filled, so it is not used.
                if (!reuslt.Result)
                    return reuslt;


                //特殊处理Targeturl，打开开关情况下，地址要加上参数
                object otargeturl;
                // The rewrite runs only when the row supplied a Targeturl cell and the Kd6juigKNv
                // switch is on. The value first goes through GetDelNewUrl, and GetAddPerUrl then
                // appends perUrlSuffix to that cleaned output.
                if (dicResult.TryGetValue(SEMSeniorIosDetailEditor.Targeturl, out otargeturl) && Kd6juigKNv == true)//有这个列，才进行转换
                {
                    string tempurl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(otargeturl));
                    tempurl = CsvImportHelper.GetAddPerUrl(tempurl, perUrlSuffix);
                    dicResult[SEMSeniorIosDetailEditor.Targeturl] = tempurl;
                }
                //补齐所有导入列
                foreach (Column col in ImportColumnSource.SEMSeniorIosDetailAllColumns)
                {
                    // Any column in SEMSeniorIosDetailAllColumns that is missing from the row is
                    // added with a null value, so later steps always find the key.
                    // InsertIosDetail's ContainsKey defaults therefore apply only to columns
                    // outside this list.
                    if (!dicResult.ContainsKey(col))
                        dicResult[col] = null;
                }
                // Validation returns error text instead of throwing. The text is stored in
                // LocalStatus and the row still goes on to insertion, so a row that fails
                // validation is kept with its error attached.
                string error = SEMSeniorIosDetailValid.ValidColumns(dicResult, accountId);
                dicResult[SEMSeniorIosDetailEditor.LocalStatus] = error;
                long targetId = 0;
                // For any other import mode nothing is inserted, and the mapped and validated
                // dictionary is dropped when the method returns.
                if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.InsertUpdate)
                    reuslt = InsertIosDetail(entity, dicResult, targetId, dicParent);
                return reuslt;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into a failed result. BuildErrorMessage builds
                // its message from the CSV line number and the exception text.
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }

        /// <summary>
        /// SEM高级版IOS平台单元修改
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dicResult"></param>
        /// <param name="oldDataItem"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateIosDetail(ImportPackageModel entity, Dictionary<Column, object> dicResult, DataReaderItem oldDataItem, Dictionary<Column, object> dicParent)
        {
            // The result starts as a success. When no column has changed, the method returns true
            // without queuing anything.
            ImportResult reuslt = new ImportResult();
            reuslt.Result = true;
            try
            {
                // GetLocalError takes the stored LocalStatus and the newly validated text. Its
                // result replaces the new value before parameters are built, so the update writes
                // this derived status.
                string olderror = CsvImportHelper.GetLocalError(MyConvert.ToString(oldDataItem[SEMSeniorIosDetailEditor.LocalStatus]), MyConvert.ToString(dicResult[SEMSeniorIosDetailEditor.LocalStatus]));
                dicResult[SEMSeniorIosDetailEditor.LocalStatus] = olderror;

                // GetUpdateParameter builds the update set from dicResult and the stored row, with
                // LocalStatus passed as a separate argument. A null or empty set means there is
                // nothing to write.
                ParameterArray parameter = CsvImportHelper.GetUpdateParameter(dicResult, SEMSeniorIosDetailEditor.LocalStatus, entity, oldDataItem);
                if (parameter == null || parameter.Count == 0)
                    return reuslt;
                // The existing comment says EditorTag 0 marks a pasted row, and such rows are set
                // to 2. Unboxing the stored tag as int throws if it holds another type, and that
                // exception lands in the catch block.
                if ((int)oldDataItem[SEMSeniorIosDetailEditor.EditorTag] == 0)//当前Editotag为粘贴需要被修改，参数值改为编辑2
                {
                    parameter.Add(SEMSeniorIosDetailEditor.EditorTag, 2);
                }
                // Both ids fall back to 0 when the value cannot be converted. dicParent must hold
                // both the GroupId and PlanId keys, or the dictionary indexer throws.
                long parentGroupId = MyConvert.ToLong(dicParent[GroupEditor.GroupId], 0);
                long parentPlanId = MyConvert.ToLong(dicParent[PlanEditor.PlanId], 0);
                List<Command> commands_Language = new List<Command>();
                // The update is filtered on the stored IdeaId, so only the existing unit row is
                // changed.
                commands_Language.Add(SEMSeniorIosDetailEditor.Update(parameter.ToArray(), SEMSeniorIosDetailEditor.IdeaId == (string)oldDataItem[SEMSeniorIosDetailEditor.IdeaId]));
                //修改贴息标签信息
                if ((int)oldDataItem[SEMSeniorIosDetailEditor.EditorTag] == 0)
                    commands_Language.Add(BTag.InsertTagCommand(SemSeniorIosDetails.SemIosDetailQueries.BuildTagParameters((long)oldDataItem[SEMSeniorIosDetailEditor.IdeaId], parentPlanId, parentGroupId, ETagType.Update, olderror, 0)));
                //执行以修改数据
                EnqueueCommands(commands_Language);
                // The update and the optional tag command are queued in one EnqueueCommands call.
                // Result stays true unless an exception was raised.
                return reuslt;
            }
            catch (Exception ex)
            {
                // Failure handling matches ImportIosDetail: log the error, mark the result failed
                // and attach the line-tagged message.
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }

        /// <summary>
        /// SEM高级版IOS平台单元新增
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dicResult"></param>
        /// <param name="targetId"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertIosDetail(ImportPackageModel entity, Dictionary<Column, object> dicResult, long targetId, Dictionary<Column, object> dicParent)
        {
            ImportResult reuslt = new ImportResult();
            reuslt.Result = true;
            try
            {
                // The default of 1 applies only when the key is absent. A key that is present with
                // a null value keeps null.
                if (!dicResult.ContainsKey(SEMSeniorIosDetailEditor.ShowMode))
                    dicResult[SEMSeniorIosDetailEditor.ShowMode] = 1;
                if (!dicResult.ContainsKey(SEMSeniorIosDetailEditor.Pause))
                    dicResult[SEMSeniorIosDetailEditor.Pause] = 1;
                // A fresh Idea-type id is drawn for this account for each row. It keys the unit
                // row, the idea list entry and the tag, which keeps all three linked.
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                dicResult[SEMSeniorIosDetailEditor.IdeaId] = ideaId;
                // Inserts write EditorTag 1, while updates write 2 for rows whose stored tag was
                // 0.
                dicResult[SEMSeniorIosDetailEditor.EditorTag] = 1;
                // State comes from BTag.GetEffectStatus for the SEMIdea type and overwrites any
                // imported value.
                dicResult[SEMSeniorIosDetailEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                // Parameters are built only after the id, tag and state are set, so the insert
                // carries all of them.
                ParameterArray parameter = CsvImportHelper.GetParameter(dicResult);
                commands.Add(SEMSeniorIosDetailEditor.Insert(parameter.ToArray()));
                long parentGroupId = MyConvert.ToLong(dicParent[GroupEditor.GroupId], 0);
                long parentPlanId = MyConvert.ToLong(dicParent[PlanEditor.PlanId], 0);
                // The idea list entry takes the imported title, an empty string and 10133, the
                // program number named in ImportIosDetail's tag comment.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, parentGroupId, parentPlanId, MyConvert.ToString(dicResult[SEMSeniorIosDetailEditor.Title]), "", 10133));
                // The Add tag records the LocalStatus validation text, so a row that failed
                // validation is still inserted and tagged with its error.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, parentGroupId, parentPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorIosDetail, MyConvert.ToString(dicResult[SEMSeniorIosDetailEditor.LocalStatus]), "")));
                // The three commands are queued together in this order: unit row, idea list entry,
                // tag.
                EnqueueCommands(commands);
                return reuslt;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }

        /// <summary>
        ///  SEM高级原生直达链接导入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportImgLink(ImportPackageModel entity)
        {
            // Follows the same steps as ImportIosDetail for image links. It maps with
            // MapPackageToRecord, pads from SEMSeniorImgLinkAllColumns, validates with
            // SEMImgLinkValid and inserts through InsertImgLink.
            var reuslt = new ImportResult();
            try
            {
                reuslt.Result = false;
                if (entity.Package == null || entity.Package.Count == 0)
                    return reuslt;
                //父级计划信息                
                var dicParent = BuildParentKeys(entity.ParentGroupName, entity.ParentPlanName, null, new List<Column>() { PlanEditor.EditorTag });
                if (dicParent == null)
                    return reuslt;
                long parentPlanId = MyConvert.ToLong(dicParent[PlanEditor.PlanId], 0);
                //插入标签 数据库表:  ,program[10012],library[]
                Dictionary<Column, object> dicResult;
                // MapPackageToRecord, not MapPackageColumns, maps the cells for this unit type.
                reuslt = MapPackageToRecord(entity, out dicResult);


                if (!reuslt.Result)
                    return reuslt;


                //特殊处理Targeturl，打开开关情况下，地址要加上参数
                object otargeturl;
                // This is the same conditional Targeturl rewrite, keyed on the image-link editor's
                // column.
                if (dicResult.TryGetValue(SEMSeniorImgLinkEditor.Targeturl, out otargeturl) && Kd6juigKNv == true)//有这个列，才进行转换
                {
                    string tempurl = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(otargeturl));
                    tempurl = CsvImportHelper.GetAddPerUrl(tempurl, perUrlSuffix);
                    dicResult[SEMSeniorImgLinkEditor.Targeturl] = tempurl;
                }
                //补齐所有导入列
                foreach (Column col in ImportColumnSource.SEMSeniorImgLinkAllColumns)
                {
                    // Missing image-link columns are padded with null in the same way, so
                    // InsertImgLink's ShowMode and Pause defaults apply only to keys outside
                    // SEMSeniorImgLinkAllColumns.
                    if (!dicResult.ContainsKey(col))
                        dicResult[col] = null;
                }
                // The validation text goes into LocalStatus whether or not it reports errors, and
                // insertion does not depend on it.
                string error = SEMImgLinkValid.ValidColumns(dicResult, accountId);
                dicResult[SEMSeniorImgLinkEditor.LocalStatus] = error;
                long targetId = 0;
                // Only the Insert and InsertUpdate modes add a row. Any other mode returns the
                // mapping result unchanged.
                if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.InsertUpdate)
                    reuslt = InsertImgLink(entity, dicResult, targetId, dicParent);
                return reuslt;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported with the CSV line number.
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }


        /// <summary>
        /// SEM高级原生直达链接修改
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dicResult"></param>
        /// <param name="oldDataItem"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateImgLink(ImportPackageModel entity, Dictionary<Column, object> dicResult, DataReaderItem oldDataItem, Dictionary<Column, object> dicParent)
        {
            ImportResult reuslt = new ImportResult();
            reuslt.Result = true;
            try
            {
                // The stored and new LocalStatus values are combined through GetLocalError before
                // the update set is built.
                string olderror = CsvImportHelper.GetLocalError(MyConvert.ToString(oldDataItem[SEMSeniorImgLinkEditor.LocalStatus]), MyConvert.ToString(dicResult[SEMSeniorImgLinkEditor.LocalStatus]));
                dicResult[SEMSeniorImgLinkEditor.LocalStatus] = olderror;

                // With no changed parameters the method returns success without queuing anything.
                ParameterArray parameter = CsvImportHelper.GetUpdateParameter(dicResult, SEMSeniorImgLinkEditor.LocalStatus, entity, oldDataItem);
                if (parameter == null || parameter.Count == 0)
                    return reuslt;
                // A stored EditorTag of 0 is moved to 2, as in UpdateIosDetail.
                if ((int)oldDataItem[SEMSeniorImgLinkEditor.EditorTag] == 0)//当前Editotag为粘贴需要被修改，参数值改为编辑2
                {
                    parameter.Add(SEMSeniorImgLinkEditor.EditorTag, 2);
                }
                // Both parent keys must exist in dicParent, and unconvertible values become 0.
                long parentGroupId = MyConvert.ToLong(dicParent[GroupEditor.GroupId], 0);
                long parentPlanId = MyConvert.ToLong(dicParent[PlanEditor.PlanId], 0);
                List<Command> commands_Language = new List<Command>();
                // The tag here comes from ImageLinkQueries.BuildTagValues, which takes the plan id
                // before the group id.
                commands_Language.Add(SEMSeniorImgLinkEditor.Update(parameter.ToArray(), SEMSeniorImgLinkEditor.IdeaId == (string)oldDataItem[SEMSeniorImgLinkEditor.IdeaId]));
                //修改贴息标签信息
                if ((int)oldDataItem[SEMSeniorImgLinkEditor.EditorTag] == 0)
                    commands_Language.Add(BTag.InsertTagCommand(SemImgLinkEditor.ImageLinkQueries.BuildTagValues((long)oldDataItem[SEMSeniorImgLinkEditor.IdeaId], parentPlanId, parentGroupId, ETagType.Update, olderror, 0)));
                //执行以修改数据
                EnqueueCommands(commands_Language);
                // Result stays true unless an exception was raised while building or queuing the
                // commands.
                return reuslt;
            }
            catch (Exception ex)
            {
                // Same failure handling as the other methods.
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }

        /// <summary>
        /// SEM高级原生直达链接新增
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dicResult"></param>
        /// <param name="targetId"></param>
        /// <param name="dicParent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertImgLink(ImportPackageModel entity, Dictionary<Column, object> dicResult, long targetId, Dictionary<Column, object> dicParent)
        {
            ImportResult reuslt = new ImportResult();
            reuslt.Result = true;
            try
            {
                if (!dicResult.ContainsKey(SEMSeniorImgLinkEditor.ShowMode))
                    dicResult[SEMSeniorImgLinkEditor.ShowMode] = 1;
                if (!dicResult.ContainsKey(SEMSeniorImgLinkEditor.Pause))
                    dicResult[SEMSeniorImgLinkEditor.Pause] = 1;
                // Image links also draw an Idea-type id, which is shared by the unit row, the idea
                // list entry and the tag.
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                dicResult[SEMSeniorImgLinkEditor.IdeaId] = ideaId;
                dicResult[SEMSeniorImgLinkEditor.EditorTag] = 1;
                // State is taken from the SEMIdea effect status, not from the CSV.
                dicResult[SEMSeniorImgLinkEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameter = CsvImportHelper.GetParameter(dicResult);
                commands.Add(SEMSeniorImgLinkEditor.Insert(parameter.ToArray()));
                long parentGroupId = MyConvert.ToLong(dicParent[GroupEditor.GroupId], 0);
                long parentPlanId = MyConvert.ToLong(dicParent[PlanEditor.PlanId], 0);
                // The idea list entry uses 10012, the program number in ImportImgLink's tag
                // comment, where iOS details use 10133.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, parentGroupId, parentPlanId, MyConvert.ToString(dicResult[SEMSeniorImgLinkEditor.Title]), "", 10012));
                // The Add tag uses the SEMSeniorImgLink material type and carries the validation
                // text.
                commands.Add(BTag.InsertTagCommand(BTag.GetParameter(ideaId, parentGroupId, parentPlanId, ETagType.Add, ELocalMateriayType.SEMSeniorImgLink, MyConvert.ToString(dicResult[SEMSeniorImgLinkEditor.LocalStatus]), "")));
                // The unit row, idea list entry and tag are queued together.
                EnqueueCommands(commands);
                return reuslt;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }

        /// <summary>
        /// Converts each cell of the package into dicResult, keyed by the cell's Column, and picks
        /// the conversion from the lower-cased column name. Cases are tested in order and the first
        /// match wins, and unlisted names are copied as raw text. A parse failure stops at once
        /// with Result false and a message naming the column title, leaving dicResult partly
        /// filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult MapPackageColumns(ImportPackageModel entity, out Dictionary<Column, object> dicResult)
        {
            ImportResult reuslt = new ImportResult();
            reuslt.Result = true;
            // dicResult is assigned before the try, so the out parameter is set on every return,
            // including the catch path.
            dicResult = new Dictionary<Column, object>();
            try
            {
                foreach (var item in entity.Package)
                {
                    // Lower-casing lets any casing of a name match the lower-cased nameof value;
                    // for example, TARGETURL matches the Targeturl case.
                    string columnLowerName = item.Column.Name.ToLower();
                    switch (columnLowerName)
                    {
                        case string c when c == nameof(SEMSeniorImgLinkEditor.Link).ToLower()://来源名称
                            // HeadIsEmpty's output is also written back into item.Data, so the
                            // package itself changes, not just dicResult.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            dicResult[item.Column.Column] = item.Data;
                            break;
                        case string c when c == nameof(SEMSeniorImgLinkEditor.Warnurl).ToLower()://监控地址
                            dicResult[item.Column.Column] = item.Data;
                            break;
                        // SelectionType is parsed with TryParsePause and stored as the numeric
                        // EPause value.
                        case string c when c == nameof(SEMSeniorImgLinkEditor.SelectionType).ToLower():
                            EPause pauseTmp;
                            if (csvHelper.TryParsePause(item.Data, out pauseTmp))
                            {
                                dicResult[item.Column.Column] = (int)pauseTmp;
                            }
                            else
                            {
                                reuslt.Result = false;
                                // This early return leaves the loop, so later cells are not
                                // mapped.
                                reuslt.Message = item.Column.Title + "值异常";
                                return reuslt;
                            }
                            break;
                        case string c when c == nameof(SEMSeniorImgLinkEditor.Targeturl).ToLower()://访问URL
                            string httpourl = item.Data;
                            // HttpCheck takes the URL by ref and may rewrite it, and the possibly
                            // changed value is what gets stored.
                            CsvImportHelper.HttpCheck(ref httpourl);
                            dicResult[item.Column.Column] = httpourl;
                            break;
                        case string c when c == nameof(SEMSeniorImgLinkEditor.Clearurl).ToLower()://清除访问URL
                            dicResult[item.Column.Column] = item.Data;
                            break;
                        case string c when c == nameof(SEMSeniorImgLinkEditor.ShowMode).ToLower()://展现方式
                            EShowMode showModeTmp;
                            // ShowMode is stored as its numeric EShowMode value, and a value that
                            // cannot be parsed fails the whole row.
                            if (csvHelper.TryParseShowMode(item.Data, out showModeTmp))
                            {
                                dicResult[item.Column.Column] = (int)showModeTmp;
                            }
                            else
                            {
                                reuslt.Result = false;
                                reuslt.Message = item.Column.Title + "值异常";
                                return reuslt;
                            }
                            break;
                        // The literal name link_url and several column titles looked up from
                        // StringResources all share this rule.
                        case "link_url"://移动落地页链接地址
                        case string linkColumn when linkColumn == StringResources.StringLookup.GetMessage(6612)
                            || linkColumn == StringResources.StringLookup.GetMessage(7628)
                            || linkColumn == StringResources.StringLookup.GetMessage(1934)
                            || linkColumn == StringResources.StringLookup.GetMessage(1952)
                            || linkColumn == StringResources.StringLookup.GetMessage(1970)
                            || linkColumn == StringResources.StringLookup.GetMessage(1988)
                            || linkColumn == StringResources.StringLookup.GetMessage(2006)
                            || linkColumn == StringResources.StringLookup.GetMessage(2024)
                            || linkColumn == StringResources.StringLookup.GetMessage(2148):
                            if (item.Data.StartsWith("http://") || item.Data.StartsWith("https://"))
                            {
                                if (item.Data.Contains(accountId.ToString().Trim()))
                                {
                                    dicResult[item.Column.Column] = item.Data;
                                    break;
                                }
                            }
                            // Values not kept above are replaced by whatever ResolveImageFilePath
                            // returns for them.
                            string linkUrl = ResolveImageFilePath(item.Data);
                            dicResult[item.Column.Column] = linkUrl;
                            break;
                        case string c when c == nameof(SEMSeniorImgLinkEditor.AdgroupId).ToLower():
                            // Text that cannot be parsed falls back to 0, and only a positive id
                            // adds a relation.
                            long lAdgroupId = MyConvert.ToLong(item.Data, 0);
                            if (lAdgroupId > 0)
                            {
                                // For example, the cell 678 stores 678 in its column and writes a
                                // JSON array to MaterialLibRelations holding one object with
                                // LibType 3, IndexInMaterial 1 and LibId 678. The text abc stores
                                // 0 and adds no relation.
                                MaterialLibRelationVo link_url = new MaterialLibRelationVo();
                                link_url.LibType = 3;
                                link_url.IndexInMaterial = 1;
                                link_url.LibId = lAdgroupId;
                                MaterialLibRelationVo[] materialLibRelationVos = new MaterialLibRelationVo[] { link_url };
                                string material_lib_relations = MyJson.SerializeObject(materialLibRelationVos, string.Empty);
                                // The relation is keyed by
                                // SEMSeniorIosDetailEditor.MaterialLibRelations, not by the cell's
                                // own column.
                                dicResult[SEMSeniorIosDetailEditor.MaterialLibRelations] = material_lib_relations;
                            }
                            dicResult[item.Column.Column] = lAdgroupId;
                            break;
                        default:
                            // Any other column is copied as raw text without conversion.
                            dicResult[item.Column.Column] = item.Data;
                            break;
                    }
                }
                return reuslt;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as a failed result that carries the CSV line
                // number.
                Diagnostics.AppLogger.Logger.Error(ex);
                reuslt.Result = false;
                reuslt.Message = BuildErrorMessage(entity.Line, ex.Message);
                return reuslt;
            }
        }
        #endregion
    }
}
