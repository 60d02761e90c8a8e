/*
 * Imports CSV packages for senior SEM creatives and queues the database commands that store them.
 * Each ImportXxxPackage method rejects an empty package, resolves the parent group and plan with
 * BuildParentKeys, and maps the package with MapPackageToRecord. When Kd6juigKNv is true it
 * rewrites the target URL, then fills every expected column, validates the row into LocalStatus,
 * and picks the insert or update method allowed by selectResult.Setting.ImportOpt. Insert methods
 * take a new ID from AddMaterialID and queue three commands under it: the detail row, the idea
 * list row and the tag row. Update methods merge the local status with the stored record, promote
 * an unchanged record to edited, and queue its update. Every method catches its own exceptions and
 * returns them as a failed ImportResult tagged with the CSV line number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.HuiChuan.Valid;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.Control;
using CsvHelper;
using QuaveNor.v3;
using Prilarix.Data.V3.Ellanix;
using Diagnostics;
using SemSeniorWindowSync;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// CSV导入
    /// </summary>
    public partial class HuiChuanCsvImport
    {
        #region Private mehod
        /// <summary>
        /// 保存数据
        /// </summary>
        private ImportResult InsertPopularBooth(ImportPackageModel item, Dictionary<Column, object> row, long batch, Dictionary<Column, object> p)
        {
            // Result starts true, so reaching the end without an exception counts as success; only
            // the catch block sets it to false.
            ImportResult r = new ImportResult();
            r.Result = true;

            try
            {
                //赋默认值
                if (!row.ContainsKey(SEMSeniorPopularBoothEditor.ShowMode))
                {
                    // The default display mode applies only when the key is absent; an existing
                    // key is kept as is, even when its value is null.
                    row[SEMSeniorPopularBoothEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!row.ContainsKey(SEMSeniorPopularBoothEditor.Pause))
                {
                    // Pause follows the same rule: a missing column defaults to enabled.
                    row[SEMSeniorPopularBoothEditor.Pause] = (int)EPause.enable;
                }

                // A new ID is taken for each call under the Idea material type, and all three
                // commands below use it as their key, so it must be obtained before any of them is
                // built.
                long addID = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);

                // ID, Add tag and state are written into row before GetParameter runs, so they
                // become part of the insert parameters.
                row[SEMSeniorPopularBoothEditor.IdeaId] = addID;
                row[SEMSeniorPopularBoothEditor.EditorTag] = (int)ETagType.Add;
                // State comes from the SEMIdea effect status and overwrites any value the CSV
                // supplied.
                row[SEMSeniorPopularBoothEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);

                // The three commands are collected in one list and queued in a single
                // EnqueueCommands call.
                List<Command> cms = new List<Command>();

                // Parameters are built from every key now in row, including the defaults and the
                // ID set above.
                ParameterArray pa = CsvImportHelper.GetParameter(row);

                cms.Add(SEMSeniorPopularBoothEditor.Insert(pa.ToArray()));

                //添加主表
                long groupId = MyConvert.ToLong(p[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                // The idea list entry uses the same ID and the row title. The last argument is
                // fixed per creative kind: 10116 here, 10010 for PT mixed, 10129 for window.
                cms.Add(BSEMIdeaList.InsertCommand(addID, groupId, planId, MyConvert.ToString(row[SEMSeniorPopularBoothEditor.Title]), "", 10116));

                // Tag record marking the new ID as added for the popular booth material type; it
                // carries the validation result read from LocalStatus, so that key must be present
                // in row or the indexer throws.
                cms.Add(
                    BTag.InsertTagCommand(
                        BTag.GetParameter(
                            addID,
                            groupId,
                            planId,
                            ETagType.Add,
                            ELocalMateriayType.SEMSeniorPopularBooth,
                            MyConvert.ToString(row[SEMSeniorPopularBoothEditor.LocalStatus]), ""
                            )
                        )
                    );

                // The returned result only says whether building and queuing the commands threw.
                EnqueueCommands(cms);

                return r;
            }
            catch (Exception e)
            {
                // Any exception above, such as a missing key or a failed cast, is logged and
                // returned as a failed result with the CSV line number instead of propagating.
                AppLogger.Logger.Error(e);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, e.Message);
                return r;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private ImportResult InsertPtMixed(ImportPackageModel item, Dictionary<Column, object> row, long batch, Dictionary<Column, object> p)
        {
            // Same steps as InsertPopularBooth, but with the PT mixed editor, the PT mixed tag
            // material type and its own list number.
            ImportResult r = new ImportResult();
            r.Result = true;

            try
            {
                //赋默认值
                if (!row.ContainsKey(SEMSeniorPTMixedEditor.ShowMode))
                {
                    row[SEMSeniorPTMixedEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!row.ContainsKey(SEMSeniorPTMixedEditor.Pause))
                {
                    row[SEMSeniorPTMixedEditor.Pause] = (int)EPause.enable;
                }

                // The ID must exist before the insert parameters are built, because row carries it
                // into all three commands.
                long addID = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);

                row[SEMSeniorPTMixedEditor.IdeaId] = addID;
                row[SEMSeniorPTMixedEditor.EditorTag] = (int)ETagType.Add;
                // The effect status is always taken from SEMIdea, whatever the creative kind.
                row[SEMSeniorPTMixedEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);

                List<Command> cms = new List<Command>();

                // Column defaults are filled by ImportPtMixedPackage before this call, so the
                // indexers below on Title and LocalStatus find their keys.
                ParameterArray pa = CsvImportHelper.GetParameter(row);

                cms.Add(SEMSeniorPTMixedEditor.Insert(pa.ToArray()));

                //添加主表
                long groupId = MyConvert.ToLong(p[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                // 10010 is this kind's value for the idea list insert.
                cms.Add(BSEMIdeaList.InsertCommand(addID, groupId, planId, MyConvert.ToString(row[SEMSeniorPTMixedEditor.Title]), "", 10010));

                cms.Add(
                    BTag.InsertTagCommand(
                        BTag.GetParameter(
                            addID,
                            groupId,
                            planId,
                            ETagType.Add,
                            ELocalMateriayType.SEMSeniorPTMixed,
                            MyConvert.ToString(row[SEMSeniorPTMixedEditor.LocalStatus]), ""
                            )
                        )
                    );

                // Queued together, the detail, list and tag commands share the ID taken above.
                EnqueueCommands(cms);

                return r;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, e.Message);
                return r;
            }
        }

        /// <summary>
        /// 导入整理数据
        /// </summary>
        private ImportResult ImportPtMixedPackage(ImportPackageModel item)
        {
            ImportResult r = new ImportResult();
            // Result starts false, so the early exits below (empty package, unresolved parents)
            // report failure with no message.
            r.Result = false;

            try
            {
                // A null package or one with zero entries is rejected before any lookup.
                if (item.Package == null || item.Package.Count == 0)
                    return r;

                // Parents are resolved by group and plan name, and the plan's EditorTag is
                // requested as well so the later branch can read it from p.
                Dictionary<Column, object> p = BuildParentKeys(
                    item.ParentGroupName,
                    item.ParentPlanName
                    , null
                    , new List<Column>() { PlanEditor.EditorTag }
                    );

                // A null result means the parent group or plan could not be resolved, so the line
                // is rejected.
                if (p == null)
                {
                    return r;
                }

                long planID = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                Dictionary<Column, object> formatRow = new Dictionary<Column, object>();

                // MapPackageToRecord replaces both r and formatRow; the empty dictionary created
                // above is discarded when the out parameter is assigned.
                r = MapPackageToRecord(item, out formatRow);
                //格式化不通过
                if (r.Result == false)
                {
                    // On a formatting failure the mapper's result, with its message, is returned
                    // unchanged.
                    return r;
                }

                //整合 
                if (formatRow.ContainsKey(SEMSeniorPTMixedEditor.Targeturl) && Kd6juigKNv == true)
                {
                    string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(formatRow[SEMSeniorPTMixedEditor.Targeturl]));

                    //补
                    url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);

                    formatRow[SEMSeniorPTMixedEditor.Targeturl] = url;
                }
                // Every expected PT mixed column gets a key, null when the CSV lacked it, so
                // validation and the later row[...] lookups in the insert and update methods do
                // not throw KeyNotFoundException.
                foreach (var c in ImportColumnSource.SEMSeniorPTMixedAllColumns)
                {
                    if (!formatRow.ContainsKey(c))
                    {
                        formatRow[c] = null;
                    }
                }

                // Validation runs after the URL rewrite and the column fill, so it sees the final
                // values. Its result string is stored in LocalStatus and later flows into the tag
                // record.
                string tag = SEMSeniorPTMixedValid.ValidColumns(formatRow, accountId);
                formatRow[SEMSeniorPTMixedEditor.LocalStatus] = tag;

                // batch stays 0 and is passed on to the insert method.
                long batch = 0;


                DataReaderItem? row = null;
                object parentTag;
                if (p.TryGetValue(PlanEditor.EditorTag, out parentTag) && (int)ETagType.Add == MyConvert.ToInt(parentTag, 0))
                    row = null;
                else
                    row = null;

                // The insert path also needs ImportOpt to be Insert or IUOnly; under any other
                // option r keeps the mapper's successful result and nothing is queued.
                if (row == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.IUOnly)
                        r = InsertPtMixed(item, formatRow, batch, p);
                }
                else
                {
                    // The update path needs ImportOpt to be Update or IUOnly.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.IUOnly)
                        r = UpdatePtMixed(item, formatRow, row.Value, p);
                }

                return r;
            }
            catch (Exception e)
            {
                // Errors from parent lookup, mapping or validation end here as a failed result
                // with the CSV line number.
                AppLogger.Logger.Error(e);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, e.Message);
                return r;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private ImportResult UpdatePtMixed(ImportPackageModel item, Dictionary<Column, object> row, DataReaderItem e, Dictionary<Column, object> p)
        {
            // Starting at true means a call that finds nothing to change still reports success.
            ImportResult r = new ImportResult();
            r.Result = true;

            try
            {
                // The local status stored on the existing record e is merged with the new
                // validation result, and the merged tag is written back to row so it reaches both
                // the update parameters and the tag record.
                string tag = CsvImportHelper.GetLocalError(
                    MyConvert.ToString(e[SEMSeniorPTMixedEditor.LocalStatus])
                    , MyConvert.ToString(row[SEMSeniorPTMixedEditor.LocalStatus])
                    );

                row[SEMSeniorPTMixedEditor.LocalStatus] = tag;

                // Parameters are built by weighing row against the existing record e. A null or
                // empty set means nothing to update, so success is returned without queuing
                // anything.
                ParameterArray pa = CsvImportHelper.GetUpdateParameter(row, SEMSeniorPTMixedEditor.LocalStatus, item, e);

                if (pa == null || pa.Count == 0)
                    return r;

                // Only a record currently marked NoChange is promoted to Edited; records already
                // tagged Add or Edited keep their tag.
                if ((int)e[SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.NoChange)
                {
                    pa.Add(SEMSeniorPTMixedEditor.EditorTag, (int)ETagType.Edited);
                }

                // Parent IDs come from p and default to 0 when a value cannot be converted; a
                // missing key throws into the catch below.
                long groupId = MyConvert.ToLong(p[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                List<Command> cms = new List<Command>();

                cms.Add(SEMSeniorPTMixedEditor.Update(pa.ToArray(), SEMSeniorPTMixedEditor.IdeaId == (string)e[SEMSeniorPTMixedEditor.IdeaId]));

                // An Update tag entry is added only on the first edit of an unchanged record, the
                // same condition as above, so later edits add no further tag rows.
                if ((int)e[SEMSeniorPTMixedEditor.EditorTag] == (int)ETagType.NoChange)
                {
                    cms.Add(
                BTag.InsertTagCommand(
                        IdeaCommandFactory.SemEditorQueries.BuildTagValues(
                            (long)e[SEMSeniorPTMixedEditor.IdeaId],
                            planId,
                            groupId,
                            ETagType.Update,
                            tag,
                            0L
                            )
                        )
                    );
                }

                // The update and the optional tag command are queued together.
                EnqueueCommands(cms);

                return r;
            }
            catch (Exception ex)
            {
                // A failed cast on a column of e, for example EditorTag or IdeaId, also ends here
                // as a failed result.
                AppLogger.Logger.Error(ex);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private ImportResult InsertWindow(ImportPackageModel item, Dictionary<Column, object> row, long batch, Dictionary<Column, object> p)
        {
            // Window insert: same steps as the PT mixed insert, using the window editor and the
            // window tag material type.
            ImportResult r = new ImportResult();
            r.Result = true;

            try
            {
                //赋默认值
                if (!row.ContainsKey(SEMSeniorWindowEditor.ShowMode))
                {
                    row[SEMSeniorWindowEditor.ShowMode] = (int)Prilarix.HuiChuan.Common.EShowMode.Preferred;
                }
                if (!row.ContainsKey(SEMSeniorWindowEditor.Pause))
                {
                    row[SEMSeniorWindowEditor.Pause] = (int)EPause.enable;
                }

                // The new ID is taken once per call and shared by the detail, list and tag
                // commands.
                long addID = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Idea);

                row[SEMSeniorWindowEditor.IdeaId] = addID;
                row[SEMSeniorWindowEditor.EditorTag] = (int)ETagType.Add;
                // State is set from the SEMIdea effect status and overwrites any imported value.
                row[SEMSeniorWindowEditor.State] = BTag.GetEffectStatus(ELocalMateriayType.SEMIdea);

                List<Command> cms = new List<Command>();

                // Parameters include the defaults, ID, tag and state just written into row.
                ParameterArray pa = CsvImportHelper.GetParameter(row);

                cms.Add(SEMSeniorWindowEditor.Insert(pa.ToArray()));

                //添加主表
                long groupId = MyConvert.ToLong(p[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                // 10129 is the window kind's value for the idea list insert.
                cms.Add(BSEMIdeaList.InsertCommand(addID, groupId, planId, MyConvert.ToString(row[SEMSeniorWindowEditor.Title]), "", 10129));

                // The tag row records the new ID as added, with the LocalStatus set by
                // ImportWindowPackage.
                cms.Add(
                    BTag.InsertTagCommand(
                        BTag.GetParameter(
                            addID,
                            groupId,
                            planId,
                            ETagType.Add,
                            ELocalMateriayType.SEMSeniorWindow,
                            MyConvert.ToString(row[SEMSeniorWindowEditor.LocalStatus]), ""
                            )
                        )
                    );

                // Success is returned once the three commands are queued.
                EnqueueCommands(cms);

                return r;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, e.Message);
                return r;
            }
        }

        /// <summary>
        /// 导入整理数据
        /// </summary>
        private ImportResult ImportWindowPackage(ImportPackageModel item)
        {
            // Early exits below report failure without a message.
            ImportResult r = new ImportResult();
            r.Result = false;

            try
            {
                if (item.Package == null || item.Package.Count == 0)
                    return r;

                // The plan's EditorTag is requested along with the parent keys, so p can be
                // queried for it below.
                Dictionary<Column, object> p = BuildParentKeys(
                    item.ParentGroupName,
                    item.ParentPlanName
                    , null
                    , new List<Column>() { PlanEditor.EditorTag }
                    );

                if (p == null)
                {
                    return r;
                }

                long planID = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                Dictionary<Column, object> formatRow = new Dictionary<Column, object>();

                // The mapper's result replaces r; a failure returns its message unchanged.
                r = MapPackageToRecord(item, out formatRow);
                //格式化不通过
                if (r.Result == false)
                {
                    return r;
                }

                //整合 
                if (formatRow.ContainsKey(SEMSeniorWindowEditor.Targeturl) && Kd6juigKNv == true)
                {
                    string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(formatRow[SEMSeniorWindowEditor.Targeturl]));

                    //补
                    url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);

                    formatRow[SEMSeniorWindowEditor.Targeturl] = url;
                }
                // Filling the window column set keeps the insert's lookups on Title and
                // LocalStatus from throwing.
                foreach (var c in ImportColumnSource.SEMSeniorWindowAllColumns)
                {
                    if (!formatRow.ContainsKey(c))
                    {
                        formatRow[c] = null;
                    }
                }

                // The window validator's result becomes LocalStatus and is passed on to the tag
                // record.
                string tag = SEMSeniorWindowValid.ValidColumns(formatRow, accountId);
                formatRow[SEMSeniorWindowEditor.LocalStatus] = tag;

                long batch = 0;


                DataReaderItem? row = null;
                object parentTag;
                if (p.TryGetValue(PlanEditor.EditorTag, out parentTag) && (int)ETagType.Add == MyConvert.ToInt(parentTag, 0))
                    row = null;
                else
                    row = null;

                // Insert runs only under Insert or IUOnly; otherwise the mapper's successful
                // result is returned with nothing queued.
                if (row == null)
                {
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.IUOnly)
                        r = InsertWindow(item, formatRow, batch, p);
                }
                else
                {
                    // Update requires Update or IUOnly.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.IUOnly)
                        r = UpdateWindow(item, formatRow, row.Value, p);
                }

                return r;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, e.Message);
                return r;
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private ImportResult UpdateWindow(ImportPackageModel item, Dictionary<Column, object> row, DataReaderItem e, Dictionary<Column, object> p)
        {
            // Nothing to change still counts as success.
            ImportResult r = new ImportResult();
            r.Result = true;

            try
            {
                // The stored status and the new validation result are merged into one tag that
                // feeds both the update and the tag record.
                string tag = CsvImportHelper.GetLocalError(
                    MyConvert.ToString(e[SEMSeniorWindowEditor.LocalStatus])
                    , MyConvert.ToString(row[SEMSeniorWindowEditor.LocalStatus])
                    );

                row[SEMSeniorWindowEditor.LocalStatus] = tag;

                // A null or empty parameter set ends the method early without queuing.
                ParameterArray pa = CsvImportHelper.GetUpdateParameter(row, SEMSeniorWindowEditor.LocalStatus, item, e);

                if (pa == null || pa.Count == 0)
                    return r;

                // First edit of an unchanged record: EditorTag becomes Edited; other tags are left
                // alone.
                if ((int)e[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.NoChange)
                {
                    pa.Add(SEMSeniorWindowEditor.EditorTag, (int)ETagType.Edited);
                }

                long groupId = MyConvert.ToLong(p[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                List<Command> cms = new List<Command>();

                cms.Add(SEMSeniorWindowEditor.Update(pa.ToArray(), SEMSeniorWindowEditor.IdeaId == (string)e[SEMSeniorWindowEditor.IdeaId]));

                // The tag entry uses the same NoChange check, so it is written at most once per
                // record, when it moves from NoChange to Edited.
                if ((int)e[SEMSeniorWindowEditor.EditorTag] == (int)ETagType.NoChange)
                {
                    cms.Add(
                BTag.InsertTagCommand(
                        SemSeniorWindowCommands.BuildTagParameters(
                            (long)e[SEMSeniorWindowEditor.IdeaId],
                            planId,
                            groupId,
                            ETagType.Update,
                            tag,
                            0L
                            )
                        )
                    );
                }

                // The update and the optional tag command are queued as one batch.
                EnqueueCommands(cms);

                return r;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, ex.Message);
                return r;
            }
        }

        /// <summary>
        /// 导入整理数据
        /// </summary>
        private ImportResult ImportIndustrySeniorPackage(ImportPackageModel item)
        {
            // Same flow as the PT mixed and window package methods, using the industry senior
            // columns, validator and row methods.
            ImportResult r = new ImportResult();
            r.Result = false;

            try
            {
                if (item.Package == null || item.Package.Count == 0)
                    return r;

                Dictionary<Column, object> p = BuildParentKeys(
                    item.ParentGroupName,
                    item.ParentPlanName
                    , null
                    , new List<Column>() { PlanEditor.EditorTag }
                    );

                if (p == null)
                {
                    return r;
                }

                long planID = MyConvert.ToLong(p[PlanEditor.PlanId], 0L);

                Dictionary<Column, object> formatRow = new Dictionary<Column, object>();

                // formatRow comes entirely from the mapper; a failure stops here with the mapper's
                // message.
                r = MapPackageToRecord(item, out formatRow);
                //格式化不通过
                if (r.Result == false)
                {
                    return r;
                }

                //整合 
                if (formatRow.ContainsKey(SEMSeniorIndustrySeniorEditor.Targeturl) && Kd6juigKNv == true)
                {
                    string url = CsvImportHelper.GetDelNewUrl(MyConvert.ToString(formatRow[SEMSeniorIndustrySeniorEditor.Targeturl]));

                    //补
                    url = CsvImportHelper.GetAddPerUrl(url, perUrlSuffix);

                    formatRow[SEMSeniorIndustrySeniorEditor.Targeturl] = url;
                }
                // Every industry senior column is given a key, null when absent, before
                // validation.
                foreach (var c in ImportColumnSource.SEMSeniorIndustrySeniorAllColumns)
                {
                    if (!formatRow.ContainsKey(c))
                    {
                        formatRow[c] = null;
                    }
                }

                // The validation result is stored in LocalStatus for the row method that follows.
                string tag = SEMSeniorIndustrySeniorValid.ValidColumns(formatRow, accountId);
                formatRow[SEMSeniorIndustrySeniorEditor.LocalStatus] = tag;

                long batch = 0;


                DataReaderItem? row = null;
                object parentTag;
                if (p.TryGetValue(PlanEditor.EditorTag, out parentTag) && (int)ETagType.Add == MyConvert.ToInt(parentTag, 0))
                    row = null;
                else
                    row = null;

                if (row == null)
                {
                    // Insert needs Insert or IUOnly; any other option returns the mapper's result
                    // unchanged.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == ImportOperat.IUOnly)
                        r = InsertIndustryRow(item, formatRow, batch, p);
                }
                else
                {
                    // Update needs Update or IUOnly.
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == ImportOperat.IUOnly)
                        r = UpdateIndustryRow(item, formatRow, row.Value, p);
                }

                return r;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(e);
                r.Result = false;
                r.Message = BuildErrorMessage(item.Line, e.Message);
                return r;
            }
        }
        #endregion
    }
}
