/*
 * Turns one parsed CSV row of an SEM creative kind into queued database commands. The import
 * methods check the row's package, resolve parent group and plan keys with BuildParentKeys, and
 * map the row into a column dictionary. They then optionally rewrite the target URL, pad every
 * listed column with null and store the validator's LocalStatus. Next they pick an insert or
 * update method from selectResult.Setting.ImportOpt and hand it the same dictionary and parent
 * keys. Inserts allocate a new idea ID and enqueue an editor-table insert, an idea-list insert and
 * an Add tag together; updates enqueue an update and, for rows whose EditorTag is 0, an Update
 * tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using CsvHelper;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model.Import;
using Diagnostics;
using SemSeniorEditorQueries;
using HuiChuanTable = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// 汇川数据导入
    /// </summary>
    public partial class HuiChuanCsvImport
    {
        #region 插入-SEM高级搜索推广

        /// <summary>
        /// 插入-SEM高级搜索推广
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertSemHunterRow(
            ImportPackageModel package,
            Dictionary<Column, object> AddOrLocalEmptys,
            long EditorTag,
            Dictionary<Column, object> UnionValues)
        {
            // Starts as success, so a row that reaches EnqueueCommands without throwing reports
            // true with no message.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // ShowMode and Pause default to 1 only when the key is absent; a key that is
                // present with a null value counts as present, so the default is then not applied.
                if (!AddOrLocalEmptys.ContainsKey(HuiChuanTable.SEMSeniorHunterEditor.ShowMode))
                {
                    AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.ShowMode] = 1;
                }
                if (!AddOrLocalEmptys.ContainsKey(HuiChuanTable.SEMSeniorHunterEditor.Pause))
                {
                    AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.Pause] = 1;
                }

                // The new ID is allocated before GetParameter runs so that the insert parameters
                // carry it, and the same value links the idea-list row and the tag row built
                // below.
                var localMaterial = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);
                AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.IdeaId] = localMaterial;
                // A newly inserted row always gets EditorTag 1, whatever editorTag argument the
                // caller passes.
                AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.EditorTag] = 1;

                // State for this kind comes from the effect status for
                // ELocalMateriayType.SEMHunter and is set before the parameters are built, so it
                // is part of the insert.
                AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMHunter);
                var commands = new List<Command>();
                // The parameters are built from the whole dictionary, so every key the caller
                // added, including null-padded columns, goes into the insert.
                ParameterArray parameter = CsvImportHelper.GetParameter(AddOrLocalEmptys);
                commands.Add(HuiChuanTable.SEMSeniorHunterEditor.Insert(parameter.ToArray()));
                // The parent dictionary must hold both GroupId and PlanId keys; a missing key
                // throws KeyNotFoundException, which the catch turns into a failed result. Values
                // that don't convert become 0.
                long l_GroupId = MyConvert.ToLong(UnionValues[HuiChuanTable.GroupEditor.GroupId], 0);
                long l_PlanId = MyConvert.ToLong(UnionValues[HuiChuanTable.PlanEditor.PlanId], 0);

                // This kind passes both Title and DescText to the idea list, while the other
                // insert methods here pass an empty description. A missing Title or DescText key
                // throws and fails the row.
                commands.Add(BSEMIdeaList.InsertCommand(localMaterial, l_GroupId, l_PlanId, MyConvert.ToString(AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.Title]), MyConvert.ToString(AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.DescText]), 10126));
                //处理标签信息

                commands.Add(BTag.InsertTagCommand(
                              BTag.GetParameter(
                                  localMaterial,
                                  l_GroupId,
                                  l_PlanId,
                                  ETagType.Add,
                                  ELocalMateriayType.SEMHunter,
                                  MyConvert.ToString(AddOrLocalEmptys[HuiChuanTable.SEMSeniorHunterEditor.LocalStatus]),
                                  "")));

                // All three commands are queued together as the last step, so a throw earlier in
                // the method leaves nothing queued for this row.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception e)
            {
                // The exception is logged, and the returned message pairs the row's package line
                // with the exception text.
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }
        }

        #endregion

        #region 插入和修改-SEM 高级搜索推广 物料名
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertSemTagAbstractRow(
            ImportPackageModel package,
            Dictionary<Column, object> values,
            long editorTag,
            Dictionary<Column, object> parentValues)
        {
            // The result starts as true. An insert that completes reports success, and a failure
            // is reported only through the catch block.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // As in the other insert methods, the defaults apply only to absent keys. After
                // ImportSemTagAbstract pads the dictionary, a listed column that was never mapped
                // is already present with a null value.
                if (!values.ContainsKey(HuiChuanTable.SEMTagAbstractEditor.ShowMode))
                {
                    values[HuiChuanTable.SEMTagAbstractEditor.ShowMode] = 1;
                }
                if (!values.ContainsKey(HuiChuanTable.SEMTagAbstractEditor.Pause))
                {
                    values[HuiChuanTable.SEMTagAbstractEditor.Pause] = 1;
                }

                // One ID from AddMaterialID is shared by the editor row, the idea-list row and the
                // Add tag, so all three refer to the same material.
                long localMaterial = AddMaterialID.GetAddIDBatch(this.accountId, ELocalMateriayType.Idea);
                values[HuiChuanTable.SEMTagAbstractEditor.IdeaId] = localMaterial;
                values[HuiChuanTable.SEMTagAbstractEditor.EditorTag] = 1;

                // State uses the effect status for ELocalMateriayType.SEMIdea, while the tag below
                // is filed under ELocalMateriayType.SEMTagAbstract.
                values[HuiChuanTable.SEMTagAbstractEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameter = CsvImportHelper.GetParameter(values);
                commands.Add(HuiChuanTable.SEMTagAbstractEditor.Insert(parameter.ToArray()));
                long l_GroupId = MyConvert.ToLong(parentValues[HuiChuanTable.GroupEditor.GroupId], 0);
                long l_PlanId = MyConvert.ToLong(parentValues[HuiChuanTable.PlanEditor.PlanId], 0);
                // Only Title is passed to the idea list; the description argument is an empty
                // string. The trailing numeric argument differs between the insert methods in this
                // class.
                commands.Add(BSEMIdeaList.InsertCommand(localMaterial, l_GroupId, l_PlanId, MyConvert.ToString(values[HuiChuanTable.SEMTagAbstractEditor.Title]), "", 10139));
                //处理标签信息
                commands.Add(BTag.InsertTagCommand(
                              BTag.GetParameter(
                                  localMaterial,
                                  l_GroupId,
                                  l_PlanId,
                                  ETagType.Add,
                                  ELocalMateriayType.SEMTagAbstract,
                                  MyConvert.ToString(values[HuiChuanTable.SEMTagAbstractEditor.LocalStatus]),
                                  "")));
                // The editor insert, idea-list insert and tag insert are queued as one batch, in
                // that order.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }
        }

        /// <summary>
        /// 导入SEM高级创意数据
        /// </summary>
        /// <param name="package">当前行数据包</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportSemTagAbstract(ImportPackageModel package)
        {
            // The result starts as false, so an empty package or an unresolved parent returns a
            // failure with no message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                // A row with a null or empty package is skipped before any parent lookup or
                // mapping is done.
                if (package.Package == null || package.Package.Count == 0)
                { return result; }
                //获取父级参数ID
                var GpGroupIdAndPlanEditorTag = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { HuiChuanTable.PlanEditor.EditorTag });
                // BuildParentKeys is also asked for the plan's EditorTag column; a null return
                // means the parent group or plan could not be resolved, and the row fails
                // silently.
                if (GpGroupIdAndPlanEditorTag == null) { return result; }
                long PlanId = MyConvert.ToLong(GpGroupIdAndPlanEditorTag[HuiChuanTable.PlanEditor.PlanId], 0);
                Dictionary<Column, object> Ico_ImportSeets = new Dictionary<Column, object>();
                // The mapping result replaces the initial result. When the mapping fails, its
                // ImportResult, with whatever message it holds, is returned unchanged.
                result = MapPackageToRecord(package, out Ico_ImportSeets);
                if (!result.Result)
                { return result; }
                #region SEM高级创意主数据特高精点代码处理
                object targetUrl;
                // The URL is rewritten only when the row mapped a TargetUrl and Kd6juigKNv is
                // true. The new-style form is stripped first and then perUrlSuffix is added, so
                // the order of the two helper calls matters.
                if (Ico_ImportSeets.TryGetValue(HuiChuanTable.SEMTagAbstractEditor.TargetUrl, out targetUrl))
                {
                    if (this.Kd6juigKNv == true)
                    {
                        var targeturlDelNew = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(targetUrl));
                        targeturlDelNew = CsvImportHelper.GetAddPerUrl(targeturlDelNew, this.perUrlSuffix);
                        Ico_ImportSeets[HuiChuanTable.SEMTagAbstractEditor.TargetUrl] = targeturlDelNew;
                    }
                }
                // This padding runs after the URL step, so an unmapped TargetUrl becomes null here
                // and is never rewritten. It also makes every listed column present as a key for
                // the validator and for the later reads of Title and LocalStatus.
                foreach (Column item in ImportColumnSource.SEMSeniorTagAbstractAllColumns)
                {
                    if (Ico_ImportSeets.ContainsKey(item) == false)
                    {
                        Ico_ImportSeets[item] = null;
                    }
                }


                // The validator sees the fully padded dictionary, and its output is written back
                // as LocalStatus so the insert or update stores it.
                var localStatus = SEMTagAbstractValid.ValidColumns(Ico_ImportSeets, accountId);
                Ico_ImportSeets[HuiChuanTable.SEMTagAbstractEditor.LocalStatus] = localStatus;
                #endregion
                long l_Add_EditorTag = 0;
                Nullable<DataReaderItem> read = null;
                object optEditorTag;
                // MyConvert.ToInt falls back to 0, so a missing or non-numeric plan EditorTag
                // takes the else branch.
                if (GpGroupIdAndPlanEditorTag.TryGetValue(HuiChuanTable.PlanEditor.EditorTag, out optEditorTag) && 1 == MyConvert.ToInt(optEditorTag, 0))
                {
                    read = null;
                }
                else
                {
                    read = null;
                }
                if (read == null)
                {
                    // When read holds no existing record, the row is inserted only if ImportOpt is
                    // Insert or All; under Update alone the result from mapping is returned.
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Insert || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = InsertSemTagAbstractRow(package, Ico_ImportSeets, l_Add_EditorTag, GpGroupIdAndPlanEditorTag);
                    }
                }
                // When read holds an existing record, it goes to the update method only if
                // ImportOpt is Update or All.
                if (read != null)
                {
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Update || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = UpdateSemTagAbstractRow(package, Ico_ImportSeets, read.Value, GpGroupIdAndPlanEditorTag);
                    }
                }


                return result;
            }
            catch (Exception e)
            {
                // Errors thrown here or outside the insert and update methods' own handlers are
                // logged and reported against the package line.
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }
        }

        /// <summary>
        /// 处理条件的数据 新增/修改/忽略
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateSemTagAbstractRow(
            ImportPackageModel package,
            Dictionary<Column, object> values,
            DataReaderItem UpdateIdea,
            Dictionary<Column, object> parentValues)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {

                // The stored LocalStatus and the new one are merged by GetLocalError, and the
                // merged value replaces the new one before the parameters are built, so the update
                // writes the merged status.
                var errorMessage = CsvImportHelper.GetLocalError(MyConvert.ToString(UpdateIdea[HuiChuanTable.SEMTagAbstractEditor.LocalStatus]), MyConvert.ToString(values[HuiChuanTable.SEMTagAbstractEditor.LocalStatus]));
                values[HuiChuanTable.SEMTagAbstractEditor.LocalStatus] = errorMessage;

                // GetUpdateParameter receives the existing record and the LocalStatus column. A
                // null or empty result means there is nothing to write, and the method returns
                // success with no commands queued.
                ParameterArray parameter = CsvImportHelper.GetUpdateParameter(values, HuiChuanTable.SEMTagAbstractEditor.LocalStatus, package, UpdateIdea);
                if (parameter == null || parameter.Count == 0)
                {
                    return result;
                }
                // The existing EditorTag is unboxed as int, so a stored value of another type
                // throws and fails the row. For example, a stored 0 adds EditorTag 2 to the
                // update, while a stored 1 leaves the tag unchanged.
                if (0 == (int)UpdateIdea[HuiChuanTable.SEMTagAbstractEditor.EditorTag])
                {
                    parameter.Add(HuiChuanTable.SEMTagAbstractEditor.EditorTag, (int?)2, false);
                }
                long l_GroupId = MyConvert.ToLong(parentValues[HuiChuanTable.GroupEditor.GroupId], 0);
                long l_PlanId = MyConvert.ToLong(parentValues[HuiChuanTable.PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();

                // The update is limited to the row whose IdeaId equals the existing record's
                // IdeaId, read here as a string.
                commands.Add(HuiChuanTable.SEMTagAbstractEditor.Update(
                                parameter.ToArray(),
                                HuiChuanTable.SEMTagAbstractEditor.IdeaId == (string)UpdateIdea[HuiChuanTable.SEMTagAbstractEditor.IdeaId]));

                // The Update tag is added under the same EditorTag-is-0 condition as the EditorTag
                // 2 parameter above. The tag parameters take the plan ID before the group ID and
                // reuse the merged status as the message.
                if (0 == (int)UpdateIdea[HuiChuanTable.SEMTagAbstractEditor.EditorTag])
                {
                    commands.Add(BTag.InsertTagCommand(
                   BSEMTagAbstractEditor.GetEditorTagParameter(
                       (long)UpdateIdea[HuiChuanTable.SEMTagAbstractEditor.IdeaId],
                       l_PlanId,
                       l_GroupId,
                       ETagType.Update,
                       errorMessage,
                       0)));
                }
                // The update and the optional tag are queued together only after every cast and
                // lookup has succeeded.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }

        }

        #endregion

        #region 插入和修改- SEM 高级搜索子链
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult InsertSemSubChainRow(
            ImportPackageModel package,
            Dictionary<Column, object> values,
            long editorTag,
            Dictionary<Column, object> parentValues)
        {
            // The result starts as true, so an insert that completes reports success.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Pause and ShowMode fall back to 1 only for absent keys; keys padded with null by
                // ImportSemSubChain keep their null value.
                if (!values.ContainsKey(HuiChuanTable.SEMSeniorSubChainEditor.ShowMode))
                {
                    values[HuiChuanTable.SEMSeniorSubChainEditor.ShowMode] = 1;
                }
                if (!values.ContainsKey(HuiChuanTable.SEMSeniorSubChainEditor.Pause))
                {
                    values[HuiChuanTable.SEMSeniorSubChainEditor.Pause] = 1;
                }

                // The allocated ID goes into IdeaId before the parameters are built, and the same
                // ID is reused for the idea list and the tag.
                long localMaterial = AddMaterialID.GetAddIDBatch(this.accountId, ELocalMateriayType.Idea);
                values[HuiChuanTable.SEMSeniorSubChainEditor.IdeaId] = localMaterial;
                values[HuiChuanTable.SEMSeniorSubChainEditor.EditorTag] = 1;

                // State comes from the SEMIdea effect status, while the tag is filed under
                // ELocalMateriayType.SEMSubChain. EditorTag is forced to 1 whatever the editorTag
                // argument holds.
                values[HuiChuanTable.SEMSeniorSubChainEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);
                List<Command> commands = new List<Command>();
                ParameterArray parameter = CsvImportHelper.GetParameter(values);
                commands.Add(HuiChuanTable.SEMSeniorSubChainEditor.Insert(parameter.ToArray()));
                long l_GroupId = MyConvert.ToLong(parentValues[HuiChuanTable.GroupEditor.GroupId], 0);
                long l_PlanId = MyConvert.ToLong(parentValues[HuiChuanTable.PlanEditor.PlanId], 0);
                // The idea-list entry gets only the Title and an empty description; a missing
                // Title key throws and the row fails.
                commands.Add(BSEMIdeaList.InsertCommand(localMaterial, l_GroupId, l_PlanId, MyConvert.ToString(values[HuiChuanTable.SEMSeniorSubChainEditor.Title]), "", 10144));
                //处理标签信息
                commands.Add(BTag.InsertTagCommand(
                              BTag.GetParameter(
                                  localMaterial,
                                  l_GroupId,
                                  l_PlanId,
                                  ETagType.Add,
                                  ELocalMateriayType.SEMSubChain,
                                  MyConvert.ToString(values[HuiChuanTable.SEMSeniorSubChainEditor.LocalStatus]),
                                  "")));
                // The three commands are queued at the end, so no partial batch is queued when an
                // earlier step throws.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }
        }

        /// <summary>
        /// 导入SEM高级搜索子链数据
        /// </summary>
        /// <param name="package">当前行数据包</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportSemSubChain(ImportPackageModel package)
        {
            // An empty package or an unresolved parent returns this failure, which has no message.
            var result = new ImportResult() { Result = false };
            try
            {
                if (package.Package == null || package.Package.Count == 0)
                { return result; }
                //获取父级参数ID
                var GpGroupIdAndPlanEditorTag = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { HuiChuanTable.PlanEditor.EditorTag });
                // The plan's EditorTag is requested along with the parent keys; a null dictionary
                // stops the row.
                if (GpGroupIdAndPlanEditorTag == null) { return result; }
                long PlanId = MyConvert.ToLong(GpGroupIdAndPlanEditorTag[HuiChuanTable.PlanEditor.PlanId], 0);
                var Ico_ImportSeets = new Dictionary<Column, object>();
                // When the mapping fails, its result is returned as it stands.
                result = MapPackageToRecord(package, out Ico_ImportSeets);
                if (!result.Result)
                { return result; }
                #region SEM高级创意主数据特高精点代码处理
                // The rewrite runs only for a mapped TargetUrl when Kd6juigKNv is true.
                // GetDelNewUrl runs first and GetAddPerUrl then appends perUrlSuffix.
                if (Ico_ImportSeets.TryGetValue(HuiChuanTable.SEMSeniorSubChainEditor.TargetUrl, out var TargetUrl))
                {
                    if (this.Kd6juigKNv == true)
                    {
                        var targeturlDelNew = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(TargetUrl));
                        targeturlDelNew = CsvImportHelper.GetAddPerUrl(targeturlDelNew, this.perUrlSuffix);
                        Ico_ImportSeets[HuiChuanTable.SEMSeniorSubChainEditor.TargetUrl] = targeturlDelNew;
                    }
                }
                // Every column in SEMSeniorSubChainAllColumns gets a key, null when unmapped, so
                // that later indexer reads and the validator find each one.
                foreach (Column item in ImportColumnSource.SEMSeniorSubChainAllColumns)
                {
                    if (Ico_ImportSeets.ContainsKey(item) == false)
                    {
                        Ico_ImportSeets[item] = null;
                    }
                }

                // The validation output becomes the row's LocalStatus, which the insert stores and
                // the update merges with the existing status.
                var localStatus = SEMSubChainValid.ValidColumns(Ico_ImportSeets, accountId);
                Ico_ImportSeets[HuiChuanTable.SEMSeniorSubChainEditor.LocalStatus] = localStatus;
                #endregion
                long l_Add_EditorTag = 0;
                Nullable<DataReaderItem> read = null;
                // A plan EditorTag that is missing or does not convert is treated as 0 by
                // MyConvert.ToInt.
                if (GpGroupIdAndPlanEditorTag.TryGetValue(HuiChuanTable.PlanEditor.EditorTag, out var optEditorTag) && 1 == MyConvert.ToInt(optEditorTag, 0))
                {
                    read = null;
                }
                else
                {
                    read = null;
                }
                if (read == null)
                {
                    // The insert runs under ImportOpt Insert or All; under Update alone this
                    // branch leaves the mapping result in place.
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Insert || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = InsertSemSubChainRow(package, Ico_ImportSeets, l_Add_EditorTag, GpGroupIdAndPlanEditorTag);
                    }
                }
                if (read != null)
                {
                    // An existing record is updated only when ImportOpt is Update or All.
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Update || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = UpdateSemSubChainRow(package, Ico_ImportSeets, read.Value, GpGroupIdAndPlanEditorTag);
                    }
                }


                return result;
            }
            catch (Exception e)
            {
                // The failure message uses the package line, so it points at the CSV row that
                // threw.
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }
        }

        /// <summary>
        /// 处理条件的数据 新增/修改/忽略
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult UpdateSemSubChainRow(
            ImportPackageModel package,
            Dictionary<Column, object> values,
            DataReaderItem UpdateIdea,
            Dictionary<Column, object> parentValues)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {

                // The existing and new LocalStatus values are merged first, so that
                // GetUpdateParameter compares and writes the merged status.
                var errorMessage = CsvImportHelper.GetLocalError(MyConvert.ToString(UpdateIdea[HuiChuanTable.SEMSeniorSubChainEditor.LocalStatus]), MyConvert.ToString(values[HuiChuanTable.SEMSeniorSubChainEditor.LocalStatus]));
                values[HuiChuanTable.SEMSeniorSubChainEditor.LocalStatus] = errorMessage;

                // A null or empty parameter set means no column changed, and success is returned
                // without queuing anything.
                ParameterArray parameter = CsvImportHelper.GetUpdateParameter(values, HuiChuanTable.SEMSeniorSubChainEditor.LocalStatus, package, UpdateIdea);
                if (parameter == null || parameter.Count == 0)
                {
                    return result;
                }
                // The cast to int requires the stored EditorTag to be a boxed int. When it is 0,
                // EditorTag 2 is added to the update.
                if (0 == (int)UpdateIdea[HuiChuanTable.SEMSeniorSubChainEditor.EditorTag])
                {
                    parameter.Add(HuiChuanTable.SEMSeniorSubChainEditor.EditorTag, (int?)2, false);
                }
                long l_GroupId = MyConvert.ToLong(parentValues[HuiChuanTable.GroupEditor.GroupId], 0);
                long l_PlanId = MyConvert.ToLong(parentValues[HuiChuanTable.PlanEditor.PlanId], 0);
                List<Command> commands = new List<Command>();

                // The update is filtered on IdeaId, matched against the existing record's IdeaId
                // read as a string.
                commands.Add(HuiChuanTable.SEMSeniorSubChainEditor.Update(
                                parameter.ToArray(),
                                HuiChuanTable.SEMSeniorSubChainEditor.IdeaId == (string)UpdateIdea[HuiChuanTable.SEMSeniorSubChainEditor.IdeaId]));

                // When the stored EditorTag is 0, an Update tag is also queued.
                // SemSeniorEditorCommands.BuildTagParameters takes the IdeaId as a long, the plan
                // ID before the group ID, and the merged status.
                if (0 == (int)UpdateIdea[HuiChuanTable.SEMSeniorSubChainEditor.EditorTag])
                {
                    commands.Add(BTag.InsertTagCommand(
                                  SemSeniorEditorCommands.BuildTagParameters(
                                      (long)UpdateIdea[HuiChuanTable.SEMSeniorSubChainEditor.IdeaId],
                                      l_PlanId,
                                      l_GroupId,
                                      ETagType.Update,
                                      errorMessage,
                                      0)));
                }
                // The update and the optional tag are queued together as the final step.
                EnqueueCommands(commands);
                return result;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }

        }
        #endregion

        #region 导入- SEM高级创意(Android端)

        /// <summary>
        /// 导入SEM高级创意(Android端)数据
        /// </summary>
        /// <param name="package">当前行数据包</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportSemAndroid(ImportPackageModel package)
        {
            // Starts as false, so an empty package or an unresolved parent returns a failure with
            // no message.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                // Rows with no package data are skipped before any parent lookup is made.
                if (package.Package == null || package.Package.Count == 0)
                { return result; }
                //获取父级参数ID
                var GpGroupIdAndPlanEditorTag = BuildParentKeys(package.ParentGroupName, package.ParentPlanName, null, new List<Column> { HuiChuanTable.PlanEditor.EditorTag });
                // A null parent dictionary means the group or plan could not be resolved.
                if (GpGroupIdAndPlanEditorTag == null) { return result; }
                long PlanId = MyConvert.ToLong(GpGroupIdAndPlanEditorTag[HuiChuanTable.PlanEditor.PlanId], 0);
                Dictionary<Column, object> Ico_ImportSeets = new Dictionary<Column, object>();
                // Android rows are mapped by ConvertPackageColumns instead of MapPackageToRecord;
                // a failed mapping returns that result.
                result = ConvertPackageColumns(package, out Ico_ImportSeets);
                if (!result.Result)
                { return result; }
                #region SEM高级创意主数据特高精点代码处理
                // This kind stores its URL in the Targeturl column. It is rewritten only when
                // present and Kd6juigKNv is true, first with GetDelNewUrl and then with
                // GetAddPerUrl and perUrlSuffix.
                if (Ico_ImportSeets.TryGetValue(HuiChuanTable.SEMSeniorAndroidEditor.Targeturl, out var Targeturl))
                {
                    if (this.Kd6juigKNv == true)
                    {
                        var targeturlDelNew = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(Targeturl));
                        targeturlDelNew = CsvImportHelper.GetAddPerUrl(targeturlDelNew, this.perUrlSuffix);
                        Ico_ImportSeets[HuiChuanTable.SEMSeniorAndroidEditor.Targeturl] = targeturlDelNew;
                    }
                }

                // Padding with SEMSeniorAndroidAllColumns comes after the URL step, so a Targeturl
                // that was unmapped before is null from here on.
                foreach (Column item in ImportColumnSource.SEMSeniorAndroidAllColumns)
                {
                    if (Ico_ImportSeets.ContainsKey(item) == false)
                    {
                        Ico_ImportSeets[item] = null;
                    }
                }
                // SEMSeniorAndroidValid checks the padded dictionary and its output is stored as
                // LocalStatus.
                var localStatus = SEMSeniorAndroidValid.ValidColumns(Ico_ImportSeets, accountId);
                Ico_ImportSeets[HuiChuanTable.SEMSeniorAndroidEditor.LocalStatus] = localStatus;
                #endregion
                long l_Add_EditorTag = 0;
                Nullable<DataReaderItem> read = null;
                // A plan EditorTag that is missing or does not convert falls to 0 and takes the
                // else branch.
                if (GpGroupIdAndPlanEditorTag.TryGetValue(HuiChuanTable.PlanEditor.EditorTag, out var optEditorTag) && 1 == MyConvert.ToInt(optEditorTag, 0))
                {
                    read = null;
                }
                else
                {
                    read = null;
                }
                if (read == null)
                {
                    // The row goes to InsertAndroidIdea only under ImportOpt Insert or All.
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Insert || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = InsertAndroidIdea(package, Ico_ImportSeets, l_Add_EditorTag, GpGroupIdAndPlanEditorTag);
                    }
                }
                if (read != null)
                {
                    // An existing record goes to UpdateAndroidIdea only under ImportOpt Update or
                    // All.
                    if (this.selectResult.Setting.ImportOpt == ImportOperat.Update || this.selectResult.Setting.ImportOpt == ImportOperat.All)
                    {
                        result = UpdateAndroidIdea(package, Ico_ImportSeets, read.Value, GpGroupIdAndPlanEditorTag);
                    }
                }


                return result;
            }
            catch (Exception e)
            {
                // Errors are logged and reported with the package line, like the other import
                // methods.
                AppLogger.Logger.Error(e);
                result.Result = false;
                result.Message = BuildErrorMessage(package.Line, e.Message);
                return result;
            }
        }
        #endregion
    }
}
