/*
 * Turns one parsed CSV row for an iOS app idea into a column-to-value dictionary and queues the
 * database commands that write it. ImportPackage resolves the parent plan with BuildParentKeys and
 * converts each cell with MapLibColumns. It then optionally rewrites the target URL, gives every
 * column in SEMSeniorIosAppAllColumns a key, runs SEMSeniorIosAppValid and passes the result to
 * InsertNewIdea or UpdateExistingIdea. Those two methods only build Command lists and hand them to
 * EnqueueCommands. Each method catches its own exceptions, logs them and returns a failed
 * ImportResult whose message carries package.Line, using shared state such as accountId,
 * csvHelper, dbIndex, selectResult and perUrlSuffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.Import;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using log4net;
using Diagnostics;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    public partial class HuiChuanCsvImport
    {
        #region 搜索直投
        /// <summary>
        /// Matches each cell to a rule by its lowercased column name and writes the converted value
        /// into editorRow under the cell's target Column, so a later cell with the same Column
        /// overwrites an earlier one. It fails only when a pause or show-mode value does not parse,
        /// or when an exception is thrown; in both cases editorRow keeps whatever was mapped before
        /// the failure. Unlike MapLibColumns, the 推广图片 cell triggers a package lookup, and the 2148
        /// column falls back to CreateThumbnail.
        /// </summary>
        private ImportResult MapPackageColumns2(ImportPackageModel package,
            out Dictionary<Column, object> editorRow)
        {
            // Starts as success; only a parse failure or an exception turns it false.
            ImportResult result = new ImportResult();
            result.Result = true;
            editorRow = new Dictionary<Column, object>();
            try
            {
                foreach (ImportDataModel row in package.Package)
                {
                    //用行列的title来判断行列数据
                    string name = row.Column.Name.ToLower();
                    switch (name)
                    {
                        case "推广单元id":
                            {
                                // The cleaned value is written back into the package's own row
                                // before it is stored, so the ImportPackageModel passed in is
                                // changed as well.
                                row.Data = CsvImportHelper.HeadIsEmpty(row.Data);//对unitid头部字符校验
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }

                        case "推广计划id":
                            {
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                        case "暂停推广":
                            {
                                EPause ePause;
                                // A pause value that parses is stored as the enum's integer.
                                // Otherwise mapping stops at this cell, and the cells after it are
                                // never put into editorRow.
                                if (csvHelper.TryParsePause(row.Data, out ePause))
                                {
                                    editorRow[row.Column.Column] = (int)ePause;
                                    continue;
                                }

                                // The message combines the column title with the fixed
                                // format-error text, so the user can see which column was
                                // rejected.
                                result.Result = false;
                                result.Message = row.Column.Title + "列格式不正确";
                                return result;
                            }
                        case "目标页面链接":
                            {
                                string targeturl = row.Data;
                                //专用--------链接处理
                                CsvImportHelper.HttpCheck(ref targeturl);


                                editorRow[row.Column.Column] = targeturl;
                                continue;
                            }
                        case "创意名称":
                            {
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                        case "展现方式":
                            {
                                EShowMode eShowMode;
                                // Same rule as the pause column: the parsed enum is stored as an
                                // int, and a parse failure ends the whole row with a named-column
                                // error.
                                if (csvHelper.TryParseShowMode(row.Data, out eShowMode))
                                {
                                    editorRow[row.Column.Column] = (int)eShowMode;
                                    continue;
                                }

                                result.Result = false;
                                result.Message = row.Column.Title + "列格式不正确";
                                return result;
                            }
                        // All download and monitoring link columns share one rule: they are either
                        // kept as written or passed through ResolveImageFilePath.
                        case "完整下载url":
                        case "点击监测链接":
                        case "curl监控链接":
                        case "展现监控链接":
                        case "下载开始监测链接":
                        case "下载完成监控链接":
                        case "应用安装完成监测链接":
                        case "应用激活监控链接":
                        case "深度链接监测链接":
                            {
                                string text = row.Data;
                                if (text.StartsWith("http://") || text.StartsWith("https://"))
                                {
                                    if (text.Contains(accountId.ToString().Trim()))
                                    {
                                        editorRow[row.Column.Column] = text;
                                        continue;
                                    }
                                }
                                // Whatever ResolveImageFilePath returns is stored, including null.
                                // There is no thumbnail fallback here, unlike the 2148 column
                                // below.
                                string text2 = ResolveImageFilePath(text);
                                editorRow[row.Column.Column] = text2;
                                continue;
                            }
                        case "推广图片":
                            {
                                // A value that converts to 0 clears the three related entries by
                                // setting them to null, rather than leaving them absent. The
                                // cell's own column is never written in this case, on any path.
                                long idByTitle = MyConvert.ToLong(row.Data, 0);
                                if (idByTitle == 0)
                                {
                                    editorRow[SEMSeniorAndroidDetailEditor.Appid] = null;
                                    editorRow[SEMSeniorAndroidDetailEditor.Channelid] = null;
                                    editorRow[SEMSeniorAndroidDetailEditor.MaterialLibRelations] = null;
                                    continue;
                                }
                                // Scalar query for the AppId of the
                                // MaterialAndroidAppChannelPackage row whose PackageKey equals the
                                // cell value, run against dbIndex.
                                Command command =
                                    MaterialAndroidAppChannelPackage.Select(MaterialAndroidAppChannelPackage.AppId);
                                command.WhereBuilder =
                                    MaterialAndroidAppChannelPackage.PackageKey == idByTitle;
                                object val = command.ExecuteScalar(dbIndex);
                                // A null scalar becomes 0 through val?.ToString(). When there is
                                // no match or the app id is not positive, the three related
                                // entries stay absent instead of being set to null as in the zero
                                // case above.
                                long appIdFromOldPackage = MyConvert.ToLong(val?.ToString(), 0L);
                                if (appIdFromOldPackage <= 0)
                                {
                                    continue;
                                }
                                editorRow[SEMSeniorAndroidDetailEditor.Appid] = appIdFromOldPackage;
                                // The channel id is the cell value itself, and the app id comes
                                // from the lookup.
                                editorRow[SEMSeniorAndroidDetailEditor.Channelid] = idByTitle;
                                // Exactly one relation is built, with LibType 2, IndexInMaterial 1
                                // and the cell value as LibId. It is serialized as a one-element
                                // JSON array.
                                MaterialLibRelationVo vo =
                                    new MaterialLibRelationVo {LibType = 2, IndexInMaterial = 1, LibId = idByTitle};
                                string jsonRelations =
                                    MyJson.SerializeObject(new MaterialLibRelationVo[] {vo});
                                editorRow[SEMSeniorAndroidDetailEditor.MaterialLibRelations] = jsonRelations;
                                continue;
                            }
                        default:
                            {
                                // A cell whose lowercased name equals message 32074 is skipped in
                                // this mapper, so editorRow gets no entry for it.
                                if (name == StringResources.StringLookup.GetMessage(32074))
                                {
                                    continue;
                                }
                                // Message 2148's column uses the same keep-or-resolve test as the
                                // link columns. When ResolveImageFilePath returns null,
                                // CreateThumbnail is tried on the original cell text, and its
                                // result is stored even if that is null too.
                                if (name == StringResources.StringLookup.GetMessage(2148))
                                {
                                    string imageUrl = row.Data;
                                    if (imageUrl.StartsWith("http://") || imageUrl.StartsWith("https://"))
                                    {
                                        if (imageUrl.Contains(accountId.ToString().Trim()))
                                        {
                                            editorRow[row.Column.Column] = imageUrl;
                                            continue;
                                        }
                                    }
                                    string imagePath = ResolveImageFilePath(imageUrl);
                                    if (imagePath == null)
                                    {
                                        imagePath = CreateThumbnail(imageUrl);
                                    }
                                    editorRow[row.Column.Column] = imagePath;
                                    continue;
                                }
                                // Any column without a rule is copied as raw text.
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                // BuildErrorMessage ties the exception text to the source line, and editorRow
                // keeps the entries mapped before the exception.
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Mapper used by ImportPackage, with the same per-column rules as MapPackageColumns2
        /// except for three differences. 推广图片 has no case here and falls through to the raw copy.
        /// The 2148 column has no thumbnail fallback. The 32074 column becomes a library relation
        /// with LibType 3 on SEMSeniorIosAppEditor.MaterialLibRelations instead of being skipped.
        /// </summary>
        private ImportResult MapLibColumns(ImportPackageModel package,
            out Dictionary<Column, object> editorRow)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            editorRow = new Dictionary<Column, object>();
            try
            {
                foreach (ImportDataModel row in package.Package)
                {
                    string name = row.Column.Name.ToLower();
                    switch (name)
                    {
                        case "推广单元id":
                            {
                                row.Data = CsvImportHelper.HeadIsEmpty(row.Data);//对unitid头部字符校验
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                        case "推广计划id":
                            {
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                        case "暂停推广":
                            {
                                EPause ePause;
                                // As in MapPackageColumns2, a parse failure returns at once, so
                                // the columns after this cell are not mapped.
                                if (csvHelper.TryParsePause(row.Data, out ePause))
                                {
                                    editorRow[row.Column.Column] = (int)ePause;
                                    continue;
                                }

                                result.Result = false;
                                result.Message = row.Column.Title + "列格式不正确";
                                return result;
                            }
                        case "目标页面链接":
                            {
                                string targeturl = row.Data;
                                CsvImportHelper.HttpCheck(ref targeturl);
                                editorRow[row.Column.Column] = targeturl;
                                continue;
                            }
                        case "创意名称":
                            {
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                        case "展现方式":
                            {
                                EShowMode eShowMode;
                                if (csvHelper.TryParseShowMode(row.Data, out eShowMode))
                                {
                                    editorRow[row.Column.Column] = (int)eShowMode;
                                    continue;
                                }

                                result.Result = false;
                                result.Message = row.Column.Title + "列格式不正确";
                                return result;
                            }
                        case "完整下载url":
                        case "点击监测链接":
                        case "curl监控链接":
                        case "展现监控链接":
                        case "下载开始监测链接":
                        case "下载完成监控链接":
                        case "应用安装完成监测链接":
                        case "应用激活监控链接":
                        case "深度链接监测链接":
                            {
                                string link = row.Data;
                                // Kept verbatim only for an http or https link that contains the
                                // account id text. Anything else goes through
                                // ResolveImageFilePath.
                                if (link.StartsWith("http://") || link.StartsWith("https://"))
                                {
                                    if (link.Contains(accountId.ToString().Trim()))
                                    {
                                        editorRow[row.Column.Column] = link;
                                        continue;
                                    }
                                }
                                // The resolved value is stored directly, null included.
                                editorRow[row.Column.Column] = ResolveImageFilePath(link);
                                continue;
                            }
                        default:
                            {
                                if (name == StringResources.StringLookup.GetMessage(2148))
                                {
                                    string imageUrl = row.Data;
                                    if (imageUrl.StartsWith("http://") || imageUrl.StartsWith("https://"))
                                    {
                                        if (imageUrl.Contains(accountId.ToString().Trim()))
                                        {
                                            editorRow[row.Column.Column] = imageUrl;
                                            continue;
                                        }
                                    }
                                    // Without the CreateThumbnail fallback of the other mapper, a
                                    // null from ResolveImageFilePath is stored as null.
                                    editorRow[row.Column.Column] = ResolveImageFilePath(imageUrl);
                                    continue;
                                }
                                if (name == StringResources.StringLookup.GetMessage(32074))
                                {
                                    // For example, a cell of "42" adds a relation {LibType 3,
                                    // IndexInMaterial 1, LibId 42} serialized into
                                    // MaterialLibRelations. A value that converts to 0 or a
                                    // negative number adds no relation and leaves that entry to
                                    // the fill step in ImportPackage.
                                    long libId = MyConvert.ToLong(row.Data, 0);
                                    if (libId > 0)
                                    {
                                        MaterialLibRelationVo vo =
                                            new MaterialLibRelationVo {LibType = 3, IndexInMaterial = 1, LibId = libId};
                                        editorRow[SEMSeniorIosAppEditor.MaterialLibRelations] =
                                            MyJson.SerializeObject(new MaterialLibRelationVo[] {vo});
                                    }
                                    // The column always receives the converted long, so an empty
                                    // or non-numeric cell is stored as 0 rather than as text.
                                    editorRow[row.Column.Column] = libId;
                                    continue;
                                }
                                // Unmatched columns are copied unchanged.
                                editorRow[row.Column.Column] = row.Data;
                                continue;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }

            return result;
        }
        #endregion


        #region SEM搜索直投

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportPackage(ImportPackageModel package)
        {
            // Starts as a failure, so an empty package or an unresolved plan returns Result false
            // with no message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }

                //通过计划名称获取计划ID与counter_tag
                Dictionary<Column, object> planRow = BuildParentKeys(package.ParentGroupName,
                    package.ParentPlanName, null, new List<Column> {PlanEditor.EditorTag});
                // Without a plan row there are no parent ids for the insert, so the row stops
                // here.
                if (planRow == null)
                {
                    return result;
                }

                long planId = MyConvert.ToLong(planRow[PlanEditor.PlanId], 0L);
                Dictionary<Column, object> editorRow = new Dictionary<Column, object>();
                // MapLibColumns replaces both the result and the dictionary; the empty dictionary
                // created just above is discarded.
                result = MapLibColumns(package, out editorRow);

                if (result.Result == false)
                {
                    return result;
                }

                object objTargetUrl;
                // The rewrite runs only when mapping produced a Targeturl entry and Kd6juigKNv is
                // true. The two helpers run in order, and their combined output replaces the
                // mapped URL.
                if (editorRow.TryGetValue(SEMSeniorIosAppEditor.Targeturl, out objTargetUrl) &&
                    Kd6juigKNv == true)
                {
                    string targeturl = MyConvert.ToString(objTargetUrl);

                    targeturl = CsvImportHelper.GetDelNewUrl(targeturl); //2019.03.06 删除"_new"
                    targeturl = CsvImportHelper.GetAddPerUrl(targeturl, perUrlSuffix); //加per

                    editorRow[SEMSeniorIosAppEditor.Targeturl] = targeturl;
                }


                //补充其他字段
                foreach (Column column in ImportColumnSource.SEMSeniorIosAppAllColumns)
                {
                    // Keys are only added, never overwritten, so mapped values survive. Later code
                    // can then index any listed column without a KeyNotFoundException; unmapped
                    // ones read as null.
                    if (!editorRow.ContainsKey(column))
                    {
                        editorRow[column] = null;
                    }
                }

                //校验
                string error = SEMSeniorIosAppValid.ValidColumns(editorRow, accountId);
                // The validator's return value is stored as LocalStatus, and nothing below
                // branches on it. A row that fails validation is therefore still written, carrying
                // its error text.
                editorRow[SEMSeniorIosAppEditor.LocalStatus] = error;

                long program_id = 0;
                DataReaderItem? row = null;
                if (row == null)
                {
                    //判断是否有计划ID，是否存在已存在
                    //满足条件的判定，修改，否则添加
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert ||
                        selectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                    {
                        // The insert runs only when the import option allows inserting. Otherwise
                        // the successful result from MapLibColumns is returned and no commands are
                        // queued.
                        result = InsertNewIdea(package, editorRow, program_id, planRow);
                    }
                }

                if (row != null)
                {
                    //修改
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update ||
                        selectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                    {
                        result = UpdateExistingIdea(package, editorRow, row.Value, planRow);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Merges the stored LocalStatus from un with the newly validated one through GetLocalError
        /// and builds update parameters by comparing editorRow against the stored row. If there are
        /// none, it returns success without queuing anything. A stored EditorTag of 0 also gets
        /// EditorTag 2 and an Update tag command.
        /// </summary>
        private ImportResult UpdateExistingIdea(ImportPackageModel package, Dictionary<Column, object> dicColumName,
            DataReaderItem un, Dictionary<Column, object> dicReferEntity)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                string localStatus =
                    CsvImportHelper.GetLocalError(MyConvert.ToString(un[SEMSeniorIosAppEditor.LocalStatus]),
                        MyConvert.ToString(
                            dicColumName[SEMSeniorIosAppEditor.LocalStatus]));
                // The merged status replaces the new one in the dictionary before the parameters
                // are built, so the update writes the merged value.
                dicColumName[SEMSeniorIosAppEditor.LocalStatus] = localStatus;
                ParameterArray paramInsert =
                    CsvImportHelper.GetUpdateParameter(dicColumName, SEMSeniorIosAppEditor.LocalStatus, package,
                        un);
                // No parameters means nothing differs from the stored row, so the call succeeds
                // without queuing a command.
                if (paramInsert == null || paramInsert.Count == 0)
                {
                    return result;
                }

                // Unboxing with (int) requires the stored EditorTag to be a boxed int. Any other
                // type throws, and the catch below turns that into a failed result.
                if ((int) un[SEMSeniorIosAppEditor.EditorTag] == 0)
                {
                    paramInsert.Add(SEMSeniorIosAppEditor.EditorTag, 2);
                }


                long groupId = MyConvert.ToLong(dicReferEntity[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(dicReferEntity[PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();
                commands.Add(
                    SEMSeniorIosAppEditor.Update(paramInsert.ToArray(),
                        SEMSeniorIosAppEditor.IdeaId == (string) un[SEMSeniorIosAppEditor.IdeaId]));
                // Both checks read the stored un value, not paramInsert, so the tag command is
                // added exactly when EditorTag 2 was added above.
                if ((int) un[SEMSeniorIosAppEditor.EditorTag] == 0)
                {
                    commands.Add(
                        BTag.InsertTagCommand(
                            SemHelpers.IosAppIdeaQueries.BuildTagParameters((long) un[SEMSeniorIosAppEditor.IdeaId], planId, groupId,
                                ETagType.Update,
                                localStatus, 0L)));
                }

                // The update and the optional tag command are queued together, in that order.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Sets ShowMode and Pause to 1 only when their keys are absent; a key that is present with
        /// a null value stays null. It then assigns a new idea id and queues three commands in
        /// order: the idea row insert, the idea list entry and an Add tag carrying LocalStatus.
        /// </summary>
        private ImportResult InsertNewIdea(ImportPackageModel package, Dictionary<Column, object> dicColumName,
            long program_id,
            Dictionary<Column, object> dicReferEntity)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                if (!dicColumName.ContainsKey(SEMSeniorIosAppEditor.ShowMode))
                {
                    dicColumName[SEMSeniorIosAppEditor.ShowMode] = 1;
                }

                if (!dicColumName.ContainsKey(SEMSeniorIosAppEditor.Pause))
                {
                    dicColumName[SEMSeniorIosAppEditor.Pause] = 1;
                }

                //add,移动生成本地主键
                long ideaId = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                dicColumName[SEMSeniorIosAppEditor.IdeaId] = ideaId;
                // New rows get EditorTag 1, while UpdateExistingIdea sets 2 on rows whose stored
                // tag is 0.
                dicColumName[SEMSeniorIosAppEditor.EditorTag] = 1;
                dicColumName[SEMSeniorIosAppEditor.State] =
                    BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();

                // Parameters are built only after IdeaId, EditorTag and State are set, so the
                // insert includes them.
                ParameterArray param = CsvImportHelper.GetParameter(dicColumName);
                commands.Add(SEMSeniorIosAppEditor.Insert(param.ToArray()));

                // The parent ids come from the plan row that BuildParentKeys returned in
                // ImportPackage.
                long groupId = MyConvert.ToLong(dicReferEntity[GroupEditor.GroupId], 0);
                long planId = MyConvert.ToLong(dicReferEntity[PlanEditor.PlanId], 0);
                // The list entry reuses the idea id and the mapped Title, with an empty string and
                // the fixed value 10127.
                commands.Add(BSEMIdeaList.InsertCommand(ideaId, groupId, planId,
                    MyConvert.ToString(dicColumName[SEMSeniorIosAppEditor.Title]), "", 10127));
                // The tag records ETagType.Add for the SEMSeniorIosApp type, with the validation
                // text stored in LocalStatus.
                commands.Add(BTag.InsertTagCommand(
                    BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorIosApp,
                        MyConvert.ToString(
                            dicColumName[SEMSeniorIosAppEditor.LocalStatus]), "")));
                // The commands are queued rather than executed here, so a database failure would
                // not show up in this result.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                // The failed result names the source line, and no commands from this row are
                // queued because EnqueueCommands is the last step before success.
                result.Message = BuildErrorMessage(package.Line, ex.Message);
                return result;
            }
        }

        #endregion
    }
}
