/*
 * Imports CSV rows for groups and the plans beneath them, one package of columns per call. A group
 * package is parsed into a column-to-value map, validated, and matched against the database by a
 * repeat tag built from its name. Then it is inserted or updated according to the shared import
 * settings. Each group map is kept by its name, so a later plan package can look up its parent
 * through ParentGroupName; groups must therefore be imported before their plans. Plans go through
 * the same steps as groups, scoped to the parent's GroupId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using BGroupList = Prilarix.LanmeNia.Bll.BGroupList;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// 惠川Csv导入
    /// </summary>
    public partial class HuiChuanCsvImport
    {
        #region 创建分组

        /// <summary>
        /// 创建分组
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private ImportResult ImportGroupPackage(ImportPackageModel model)
        {
            ImportResult result = new ImportResult { Result = true };

            try
            {
                //包内数据
                Dictionary<Column, object> dic;
                // Parsing stops at the first bad column and its failure is returned before any
                // validation or database lookup happens.
                result = ParsePackageColumns(model, out dic);
                if (result.Result == false)
                {
                    return result;
                }

                //验证
                List<ValidResult> createError = GroupValid.ValidColumns(dic);
                // LocalStatus stays an empty string when validation finds nothing; otherwise it
                // holds the serialized error models, so a row with errors is still imported,
                // carrying its errors with it.
                dic[GroupEditor.LocalStatus] = (createError == null || createError.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(createError), "");


                //是否存在
                long groupTag = BTag.ComputeRepeatTag(MyConvert.ToString(dic[GroupEditor.GroupName]));
                // The lookup matches on the name-derived tag rather than the raw name, and reads
                // only the columns registered for the Group material type, so those columns are
                // the ones available from old below.
                DataReaderItem? old = Prilarix.HuiChuan.Bll.BGroup.FindRepeatItem(dbIndex, groupTag, columnsByMaterialType[ELocalMateriayType.Group]);



                // An ImportOpt of 0 passes both the insert check here and the update check below,
                // so it acts as insert-or-update. Insert alone skips existing groups, and Update
                // alone skips new ones.
                if (!old.HasValue) //不存在
                {
                    //需要插入
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == 0)
                    {
                        // With Ignore, a brand-new group gets no negative words at all, because
                        // there are no stored values to keep.
                        if (selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            dic[GroupEditor.NegativeWords] = "";
                            dic[GroupEditor.NegativeQuerys] = "";
                        }

                        result = InsertNewGroup(model, groupTag, dic);
                    }
                }
                else
                {
                    // For an existing group, Ignore keeps the stored negative words and replaces
                    // the CSV values, while Sum merges the stored and new lists. Any other setting
                    // leaves the CSV values as parsed.
                    switch (selectResult.Setting.NoWord1Opt)
                    {
                        case NoWordOperat.Ignore:
                            string oldNegativeWords = (string)old.Value[GroupEditor.NegativeWords];
                            dic[GroupEditor.NegativeWords] = oldNegativeWords;

                            string oldNegativeQuerys = (string)old.Value[GroupEditor.NegativeQuerys];
                            dic[GroupEditor.NegativeQuerys] = oldNegativeQuerys;
                            break;
                        case NoWordOperat.Sum:
                            string newWords = MyConvert.ToString(dic[GroupEditor.NegativeWords]);
                            dic[GroupEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)old.Value[GroupEditor.NegativeWords], newWords, out int sLen);

                            string exactwords = MyConvert.ToString(dic[GroupEditor.NegativeQuerys]);
                            dic[GroupEditor.NegativeQuerys] = CsvImportHelper.SumNegativeWords((string)old.Value[GroupEditor.NegativeQuerys], exactwords, out int eLen);
                            break;
                    }
                    // Copying GroupId from the stored row is what lets the update's where clause
                    // target the existing group. ObjectiveType is also taken from the database, so
                    // the stored objective type is kept over the CSV value.
                    dic[GroupEditor.ObjectiveType] = old.Value[GroupEditor.ObjectiveType];
                    dic[GroupEditor.GroupId] = old.Value[GroupEditor.GroupId];
                    //需要更新
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == 0)
                    {
                        result = UpdateExistingGroup(model, dic, old.Value);
                    }
                }

                // The map is stored even when no insert or update ran, for example under
                // Update-only with a new group. Plan rows can therefore still find their parent by
                // name.
                StoreRecordByKey(GetFieldText(GroupEditor.GroupName, dic), dic);

                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = true;
                result.Message = BuildErrorMessage(model.Line, ex.Message);
                return result;
            }
        }



        /// <summary>
        /// 分组数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        ImportResult ParsePackageColumns(ImportPackageModel model, out Dictionary<Column, object> dic)
        {
            ImportResult result = new ImportResult { Result = true };
            // The out map is created before the try block, so callers always receive a non-null
            // dictionary, even when parsing throws.
            dic = new Dictionary<Column, object>();

            try
            {
                foreach (var item in model.Package)
                {
                    // Column names are lower-cased, so matching is case-insensitive. Any column
                    // not named in the switch is left out of the map entirely.
                    var lowerColumn = item.Column.Name.ToLower();
                    switch (lowerColumn)
                    {
                        case "groupname":
                            // HeadIsEmpty turns the raw name into the value that is stored, and it
                            // is that value that later feeds the repeat tag and the record key.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            dic[item.Column.Column] = item.Data;
                            break;

                        case "objectivetype":
                            if (csvHelper.TryParsePause(item.Data, out EPause ePause))
                            {
                                // Enum-typed columns are stored as their integer value, because
                                // the insert and update parameter builders read the map directly.
                                dic[item.Column.Column] = (int)ePause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "投放模式错误";
                                return result;
                            }
                            break;

                        case "negativewords":
                            if (csvHelper.TryParseDeliveryMode(item.Data, out EDeliveryMode eDeliveryMode))
                            {
                                dic[item.Column.Column] = (int)eDeliveryMode;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "投放模式错误";
                                return result;
                            }
                            break;

                        case "exactnegativewords":
                            if (csvHelper.TryParseSchedule(item.Data, out string smooth))
                            {
                                dic[item.Column.Column] = smooth;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "投放模式错误";
                                return result;
                            }
                            break;

                        case "pausedeliverymode":
                            if (csvHelper.TryParseObjectiveType(item.Data, out EObjectiveType op))
                            {
                                dic[item.Column.Column] = (int)op;
                            }
                            else
                            {
                                result.Message = item.Column.Title + "投放模式错误";
                                result.Result = false;
                                return result;
                            }
                            break;
                        case "budgetvalue":
                            // TryParseNumberOrNegative yields a double for the budget. A value
                            // that fails to parse ends the whole package with a failure message.
                            if (csvHelper.TryParseNumberOrNegative(item.Data, out double budgetValue))
                            {
                                dic[item.Column.Column] = budgetValue;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + "投放模式错误";
                                return result;
                            }
                            break;
                        case "timeparttype":
                        case "timepart":
                            // Both time columns are split on commas and stored as a JSON array.
                            // For example, "1,2,3" becomes ["1","2","3"]; a null cell gives a null
                            // array, which is serialized as it is.
                            string[] timepart = item.Data?.Split(',');
                            dic[item.Column.Column] = MyJson.SerializeObject(timepart);
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                // BuildErrorMessage joins the CSV line number with the exception text, so the
                // caller can report which row failed.
                result.Message = BuildErrorMessage(model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 更新导入分组
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dic"></param>
        /// <param name="qualify"></param>
        /// <returns></returns>
        private ImportResult UpdateExistingGroup(ImportPackageModel model, Dictionary<Column, object> dic, DataReaderItem qualify)
        {
            ImportResult result = new ImportResult { Result = true };

            try
            {
                // The stored error status and the newly computed one are combined by
                // GetLocalError, so earlier errors recorded on the row are not simply overwritten.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(qualify[GroupEditor.LocalStatus].Value), MyConvert.ToString(dic[GroupEditor.LocalStatus]));
                dic[GroupEditor.LocalStatus] = localStatus;

                // Only columns that differ from the stored row are expected in the returned
                // parameters. An empty or null result means nothing changed, so the method returns
                // success without touching the database.
                ParameterArray parameterArray = CsvImportHelper.GetUpdateParameter(dic, GroupEditor.LocalStatus, model, qualify);

                if (parameterArray == null || parameterArray.Count == 0)
                {
                    return result;
                }

                // An EditorTag of 0 on the stored row is raised to 2 in both the map and the
                // update. Any non-zero tag, such as 1 for a group added by an import, is kept as
                // it is.
                dic[GroupEditor.EditorTag] = qualify[GroupEditor.EditorTag];
                if ((int)qualify[GroupEditor.EditorTag] == 0)
                {
                    dic[GroupEditor.EditorTag] = 2;
                    parameterArray.Add(GroupEditor.EditorTag, 2);
                }
                List<Command> sqls = new List<Command>();

                //修改分组
                sqls.Add(GroupEditor.Update(parameterArray.ToArray(), GroupEditor.GroupId == (string)qualify[GroupEditor.GroupId]));

                //新建标签(新建的分组不需要新建标签)
                if ((int)qualify[GroupEditor.EditorTag] == 0)
                    sqls.Add(BTag.InsertTagCommand(BGroupEditor.GetEditorTagParameter((long)qualify[GroupEditor.GroupId], ETagType.Update, localStatus)));

                //执行
                if (Operation.ExecuteNonQuery(dbIndex, sqls.ToArray()) < sqls.Count)
                {
                    result.Result = false;
                    result.Message = "导入失败";
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 插入导入分组
        /// </summary>
        /// <param name="model"></param>
        /// <param name="groupTag"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        private ImportResult InsertNewGroup(ImportPackageModel model, long groupTag, Dictionary<Column, object> dic)
        {
            ImportResult result = new ImportResult { Result = true };

            try
            {
                List<Command> sqls = new List<Command>();

                // ApplyGroupDefaults receives the map by ref, letting it fill in default values
                // before the parameters are built from the map.
                ApplyGroupDefaults(ref dic);
                // A fresh group id is allocated per account for the Group material type. It is
                // written into the map so the insert, the list entry and the tag all share it.
                long groupID = AddMaterialID.GetAddIDBatch(accountId, ELocalMateriayType.Group);
                dic[GroupEditor.GroupId] = groupID;
                // EditorTag 1 marks a group as added by import. The update path only writes a tag
                // row when the stored value is 0, so a group inserted here gets no extra Update
                // tag on re-import.
                dic[GroupEditor.EditorTag] = 1;
                ParameterArray parameterArray = CsvImportHelper.GetParameter(dic);
                // Repeat stores the name-derived tag that FindRepeatItem later matches on, which
                // is how a second import of the same name finds this group.
                parameterArray.Add(GroupEditor.Repeat, groupTag);
                parameterArray.Add(GroupEditor.Schedule, importTitle);
                // Fixed values complete the insert: the import title as Schedule, today as the
                // start date, 2099-01-01 as the end date, all regions on, and an empty region
                // list.
                parameterArray.Add(GroupEditor.StartDate, DateTime.Now.Date);
                parameterArray.Add(GroupEditor.EndDate, new DateTime(2099, 01, 01));
                parameterArray.Add(GroupEditor.AllRegion, 1);
                parameterArray.Add(GroupEditor.Regions, new int[] { });
                sqls.Add(GroupEditor.Insert(parameterArray.ToArray()));

                // Three commands go out as one batch: the group row, a group list entry holding
                // the name, and an Add tag that carries the LocalStatus errors.
                sqls.Add(BGroupList.InsertCommand(dbIndex.ID, groupID, MyConvert.ToString(dic[GroupEditor.GroupName])));

                sqls.Add(BTag.InsertTagCommand(groupID, 0, 0, ETagType.Add, ELocalMateriayType.Group, MyConvert.ToString(dic[GroupEditor.LocalStatus])));

                if (Operation.ExecuteNonQuery(dbIndex, sqls.ToArray()) < sqls.Count)
                {
                    result.Result = false;
                    result.Message = "导入失败";
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ex);
                result.Result = false;
                result.Message = BuildErrorMessage(model.Line, ex.Message);
                return result;
            }
        }
        #endregion

        #region 创建计划

        /// <summary>
        /// 创建计划
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        ImportResult ImportPlanPackage(ImportPackageModel model)
        {

            try
            {
                ImportResult result = new ImportResult() { Result = true };

                // An empty package is treated as success, and nothing is imported or recorded for
                // it.
                if (model.Package == null || model.Package.Count == 0)
                {
                    return result;
                }

                //包内父级分组
                Dictionary<Column, object> groupDic = FindRecordByKey(model.ParentGroupName);
                // When no group with ParentGroupName was recorded earlier in this import, the plan
                // is silently skipped with a success result.
                if (groupDic == null)
                {
                    return result;
                }
                //包内数据数据
                Dictionary<Column, object> dic;
                result = ParsePackageValues(model, out dic);
                // LocalStatus is reset to empty here. It is filled with errors only further down,
                // once validation has run on the final values.
                dic[PlanEditor.LocalStatus] = "";

                //包内数据数据
                if (result.Result == false)
                {
                    return result;
                }

                // A plan's Type is copied from its parent group's ObjectiveType, so the plan
                // follows the group's objective.
                dic[PlanEditor.Type] = groupDic[GroupEditor.ObjectiveType];

                //数据库计划
                long planTag = BTag.ComputeRepeatTag(MyConvert.ToString(dic[PlanEditor.PlanName]));
                // The duplicate search is limited to plans under the parent's GroupId, so the same
                // plan name under another group counts as a new plan.
                DataReaderItem? qualify = BPlan.FindRepeatPlanRow(dbIndex,
                    MyConvert.ToLong(groupDic[GroupEditor.GroupId]), planTag, columnsByMaterialType[ELocalMateriayType.Plan]);

                if (!qualify.HasValue) //不存在
                {
                    // EditorTag 1 is set for every new plan, even when ImportOpt rules out the
                    // insert.
                    dic[PlanEditor.EditorTag] = 1;
                    //需要插入
                    if (selectResult.Setting.ImportOpt == ImportOperat.Insert || selectResult.Setting.ImportOpt == 0)
                    {
                        if (selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            dic[PlanEditor.NegativeWords] = "";
                            dic[PlanEditor.ExactNegativeWords] = "";
                        }
                        #region 修改结束时间
                        if (dic.TryGetValue(PlanEditor.EndDate, out object vEndDate))
                        {

                            DateTime endDate = MyConvert.ToDateTime(vEndDate);
                            // The yyMMdd check matches an end date of 2099-01-01, the same
                            // open-ended end date that new groups get. In that case, a start date
                            // before today is moved forward to today as a yyyy-MM-dd string, for
                            // example 2020-05-03 becomes today's date.
                            if (endDate.ToString("yyMMdd") == "990101")
                            {
                                if (dic.TryGetValue(PlanEditor.StartDate, out object vStartDate))
                                {
                                    DateTime startDate = MyConvert.ToDateTime(vStartDate);
                                    if (startDate < DateTime.Now.Date)
                                    {
                                        dic[PlanEditor.StartDate] = DateTime.Now.ToString("yyyy-MM-dd");
                                    }
                                }
                            }
                        }
                        #endregion

                        // Validation runs after the negative-word and date adjustments, so the
                        // recorded errors describe the values that are actually written.
                        List<ValidResult> errors = PlanValid.ValidColumns(dic);

                        if (errors != null && errors.Count > 0)
                        {
                            dic[PlanEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), "");
                        }

                        result = ImportPlan(dic, planTag, model, groupDic);
                    }
                }
                else
                {
                    // Taking PlanId and EditorTag from the stored row makes the update target the
                    // existing plan and lets its tag logic see the stored value.
                    dic[PlanEditor.PlanId] = qualify.Value[PlanEditor.PlanId];
                    dic[PlanEditor.EditorTag] = qualify.Value[PlanEditor.EditorTag];
                    //需要更新
                    if (selectResult.Setting.ImportOpt == ImportOperat.Update || selectResult.Setting.ImportOpt == 0)
                    {
                        // This is the same negative-word handling as for groups, but here it runs
                        // only when an update is allowed. Ignore restores the stored words, and
                        // Sum merges them with the CSV words.
                        switch (selectResult.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                string oldNegativeWords = (string)qualify.Value[PlanEditor.NegativeWords];
                                dic[PlanEditor.NegativeWords] = oldNegativeWords;

                                string oldNegativeQuerys = (string)qualify.Value[PlanEditor.ExactNegativeWords];
                                dic[PlanEditor.ExactNegativeWords] = oldNegativeQuerys;

                                break;
                            case NoWordOperat.Sum:
                                string newWords = MyConvert.ToString(dic[PlanEditor.NegativeWords]);
                                dic[PlanEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)qualify.Value[PlanEditor.NegativeWords], newWords, out int sLen);

                                string exactwords = MyConvert.ToString(dic[PlanEditor.ExactNegativeWords]);
                                dic[PlanEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)qualify.Value[PlanEditor.ExactNegativeWords], exactwords, out int eLen);

                                break;
                        }

                        List<ValidResult> errors = PlanValid.ValidColumns(dic);

                        if (errors != null && errors.Count > 0)
                        {
                            dic[PlanEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), "");
                        }

                        result = UpdateExistingPlan(dic, qualify.Value, model, groupDic);
                    }
                }

                // The plan map is stored under its group name and plan name, whatever branch ran
                // above.
                StoreNestedRecord(GetFieldText(GroupEditor.GroupName, groupDic), GetFieldText(PlanEditor.PlanName, dic), dic);

                return result;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【导入计划】", ex);
                // Any exception becomes a failed result carrying the raw exception message.
                return new ImportResult() { Result = false, Message = ex.Message };
            }
        }

        /// <summary>
        /// 修改导入计划
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="qualify"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private ImportResult UpdateExistingPlan(Dictionary<Column, object> dic, DataReaderItem qualify, ImportPackageModel model, Dictionary<Column, object> outDic)
        {
            ImportResult result = new ImportResult() { Result = true };
            try
            {
                // Previous and new error statuses are combined the same way as for groups before
                // the changed columns are collected.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(qualify[PlanEditor.LocalStatus].Value), MyConvert.ToString(dic[PlanEditor.LocalStatus]));
                dic[PlanEditor.LocalStatus] = localStatus;

                ParameterArray parameterArray = CsvImportHelper.GetUpdateParameter(dic, PlanEditor.LocalStatus, model, qualify);
                if (parameterArray.Count == 0)
                {
                    return result;
                }
                // The changed parameters are copied into a list so they can be searched by column
                // name for OptTarget and Bids.
                var tempList = parameterArray.ToArray().ToList();
                var optTargetParameter = tempList.Find(x => x.ColumnName == "OptTarget");
                var bidsParameter = tempList.Find(x => x.ColumnName == "Bids");
                Command updateBids = null;
                // When OptTarget changed but Bids did not, default bids are rebuilt for the new
                // target, so the bid data keeps up with it. This happens both on the plan row and
                // in the separate bid-type table.
                if (optTargetParameter != null && bidsParameter == null)
                {
                    EOptTarget oldOptTarget = (EOptTarget)dic[PlanEditor.OptTarget];
                    // bidType is 1 only when the new OptTarget's integer value is 3, and 0
                    // otherwise. For example, OptTarget 3 gives 1, and OptTarget 2 gives 0.
                    int bidType = 3 == MyConvert.ToInt(dic[PlanEditor.OptTarget]) ? 1 : 0;
                    parameterArray.Add(PlanEditor.Bids, MyJson.SerializeObject(BPlanEditorBidType.GetDefaultModel(bidType, oldOptTarget)));

                    updateBids = PlanEditorBidType.Update(BPlanEditorBidType.GetDefaultParameter((long)qualify[PlanEditor.PlanId], bidType, oldOptTarget).ToArray());
                    // The where clause limits the bid-type update to rows for this plan's id.
                    updateBids.WhereBuilder = PlanEditorBidType.PlanId == (string)qualify[PlanEditor.PlanId];
                }

                // As with groups, an untouched stored plan (EditorTag 0) is marked 2, and a tag
                // row is added further down.
                if ((int)qualify[PlanEditor.EditorTag] == 0)
                {
                    dic[PlanEditor.EditorTag] = 2;
                    parameterArray.Add(PlanEditor.EditorTag, 2);
                }

                List<Command> sqls = new List<Command>();
                sqls.Add(PlanEditor.Update(parameterArray.ToArray(), PlanEditor.PlanId == (string)qualify[PlanEditor.PlanId]));


                // The bid-type update is added after the plan update and runs in the same batch,
                // so its rows count toward the success check.
                if (updateBids != null)
                {
                    sqls.Add(updateBids);
                }

                if ((int)qualify[PlanEditor.EditorTag] == 0)
                    sqls.Add(BTag.InsertTagCommand(BPlanEditor.GetEditorTagParameter(qualify, (long)qualify[PlanEditor.PlanId], (long)qualify[PlanList.GroupId], ETagType.Update, localStatus)));

                // If the batch reports fewer affected rows than commands, the plan import is
                // marked as failed.
                if (Operation.ExecuteNonQuery(dbIndex, sqls.ToArray()) < sqls.Count)
                {
                    result.Result = false;
                    result.Message = "导入失败";
                }
                return result;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("【导入计划修改】", ex);
                result.Result = false;
                // The failure message puts the CSV line number in front of the exception text.
                result.Message = $"第{model.Line}行{ex.Message}";
                return result;
            }
        }
        #endregion
    }
}
