/*
 * Runs batch edits over one account's plan rows. Each public method opens a saving session through
 * Executer.JwInvokeAsSave and streams the plan rows with SqlNoLoggingDataReader. For every row it
 * builds column changes, an update command and a tag command, then hands them to
 * BTag.ExequteCommand. Progress goes through BTag.Report on every row, and the row callback
 * returns false when Report does. Text replace, text insert and price edits leave the per-row
 * decision to the Exceute_* helpers. Region and negative-word edits compute the new values here,
 * validate them with PlanValid.ValidColumn and fold the result into the row's local status.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM.Model;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Prilarix.Editor.BaiduSEM.Valid;
using static Prilarix.Data.V3.Sem;
using System.Windows;
using System.Windows.Controls;
using log4net;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// Replaces matched text in plan fields. searchStr is turned into a pattern by
        /// RegexChange.GetRegString and compiled once with IgnoreCase, so every row uses the same
        /// pattern. Exceute_PlanReplace decides per row whether anything changed and fills the
        /// parameters.
        /// </summary>
        public static void BatchEditeReplace(long accId, string searchStr, string replaceStr, Prilarix.Common.Progress aProgress, WordReplaceEditModel wordReplaceEditModel)
        {
            Regex _Regex = new Regex(Prilarix.Common.RegexChange.GetRegString(searchStr), RegexOptions.IgnoreCase);
            // All work happens inside this one session callback, so the row counter and the
            // command list exist only for this call and are shared by every row it reads.
            Executer.JwInvokeAsSave((index) =>
            {
                int i = 0;
                List<Command> commands = new List<Command>();
                // The query text comes from KCgWg1B6xJ(9855), with accId as its first argument and
                // the string from Magic() over the three database setting values as its second.
                // Every method here reads its rows with this same query.
                index.SqlNoLoggingDataReader(string.Format(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9855), accId, ((string)DBHelper.GetDatabaseSetting(index, new string[] { DBHelper.BasePathProtocolHead, DBHelper.BasePath, DBHelper.BaseFolderName }).Values.Magic())), (item) =>
                {
                    i++;
                    // The counter is incremented before Report and passed by ref, so Report may
                    // reset it. When Report returns false the callback stops editing rows.
                    if (!BTag.Report(aProgress, ConstGlobal.BaiduSem, ref i, 10000))
                    {
                        return false;
                    }
                    // para is fresh for each row, so changes from one plan never leak into the
                    // next row's update.
                    ParameterArray para = new ParameterArray();
                    string status = (string)item[PlanEditor.LocalStatus];
                    // Exceute_PlanReplace fills para through ref and returns true only when the
                    // row needs writing. Rows that return false produce no commands.
                    if (BPlan.Exceute_PlanReplace(status, item, wordReplaceEditModel, _Regex, ref para))
                    {
                        // In backup mode the new name and local status are recomputed from para,
                        // and Update_MatririalData writes them directly. This branch adds no
                        // update or tag command of its own.
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            string updateText = BPlan.DealWithParaName((string)item[PlanEditor.PlanName], para);
                            string localStatus = BPlan.DealWithPara((string)item[PlanEditor.LocalStatus], para);
                            BPlan.Update_MatririalData(index, para, (long)item[PlanEditor.PlanId], updateText, localStatus);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[PlanEditor.Tag];
                            // A row whose Tag is 0 is marked by writing 2 into the Tag column and
                            // recording ETagType.Update. Any other Tag keeps its own value as the
                            // tag type, so Tag 3 is inserted as (ETagType)3.
                            if ((int)item[PlanEditor.Tag] == 0)
                            {
                                para.Add(PlanEditor.Tag, 2);
                                tag = ETagType.Update;
                            }
                            commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], para));
                            // The tag row records the status read before the edit, together with
                            // the row's RepeatTag.
                            commands.Add(global::Prilarix.Data.V3.Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], tag, status, (long)item[PlanEditor.RepeatTag])));
                        }
                        // The commands list is declared once per session, not once per row, and
                        // this call runs only for rows that changed.
                        BTag.ExequteCommand(commands, index, 10000);
                    }
                    return true;
                });
            });
        }

        /// <summary>
        /// 插入替换
        /// </summary>
        public static void BatchEditeWordInsert(long accId, string searchStr, string replaceStr, Prilarix.Common.Progress aProgress, WordInsertEditModel wordInsertEditModel)
        {
            // Follows the same per-row flow as the replace edit, but Exceute_WordInsert decides
            // the change from wordInsertEditModel without a regex, and the backup check reads
            // NeedBackup from that model.
            Executer.JwInvokeAsSave((index) =>
            {
                int i = 0;
                List<Command> commands = new List<Command>();
                index.SqlNoLoggingDataReader(string.Format(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9855), accId, ((string)DBHelper.GetDatabaseSetting(index, new string[] { DBHelper.BasePathProtocolHead, DBHelper.BasePath, DBHelper.BaseFolderName }).Values.Magic())), (item) =>
                {
                    i++;
                    if (!BTag.Report(aProgress, ConstGlobal.BaiduSem, ref i, 10000))
                    {
                        return false;
                    }
                    ParameterArray para = new ParameterArray();
                    string status = (string)item[PlanEditor.LocalStatus];
                    if (BPlan.Exceute_WordInsert(status, item, wordInsertEditModel, ref para))
                    {
                        if (wordInsertEditModel.NeedBackup)
                        {
                            string updateText = BPlan.DealWithParaName((string)item[PlanEditor.PlanName], para);
                            string localStatus = BPlan.DealWithPara((string)item[PlanEditor.LocalStatus], para);
                            BPlan.Update_MatririalData(index, para, (long)item[PlanEditor.PlanId], updateText, localStatus);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[PlanEditor.Tag];
                            // Same tag rule as the replace edit: Tag 0 becomes column value 2 with
                            // ETagType.Update, and other values pass through unchanged.
                            if ((int)item[PlanEditor.Tag] == 0)
                            {
                                para.Add(PlanEditor.Tag, 2);
                                tag = ETagType.Update;
                            }
                            commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], para));
                            commands.Add(global::Prilarix.Data.V3.Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], tag, status, (long)item[PlanEditor.RepeatTag])));
                        }
                        BTag.ExequteCommand(commands, index, 10000);
                    }
                    return true;
                });
            });

        }

        /// <summary>
        /// Applies a price change to each plan. Unlike the text edits there is no backup path.
        /// Whether the tag is inserted or updated depends on Exequte_GetTagCommandType, not on the
        /// row's Tag value.
        /// </summary>
        public static void BatchEditePrice(long accId, Prilarix.Common.Progress aProgress, MEditPriceItem itemPrice)
        {
            Executer.JwInvokeAsSave((index) =>
            {
                int i = 0;
                List<Command> commands = new List<Command>();
                index.SqlNoLoggingDataReader(string.Format(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9855), accId, ((string)DBHelper.GetDatabaseSetting(index, new string[] { DBHelper.BasePathProtocolHead, DBHelper.BasePath, DBHelper.BaseFolderName }).Values.Magic())), (item) =>
                {
                    //设置进度条值
                    i++;
                    if (!BTag.Report(aProgress, ConstGlobal.BaiduSem, ref i, 10000))
                    {
                        return false;
                    }
                    ParameterArray para = new ParameterArray();

                    string status = (string)item[PlanEditor.LocalStatus];
                    // Exceute_Price fills para through ref. Argument order differs from the other
                    // Exceute_* helpers: the item comes first and the status third.
                    if (BPlan.Exceute_Price(item, itemPrice, status, ref para))
                    {
                        // Rows still tagged 0 get the Tag column set to 2 within the same update
                        // command.
                        if ((int)item[PlanEditor.Tag] == 0)
                        {
                            para.Add(PlanEditor.Tag, 2);
                        }
                        commands.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)item[PlanEditor.PlanId], para));
                        // localStatus is the pre-edit status merged with para and is used only
                        // when an existing tag is updated.
                        string localStatus = BPlan.DealWithPara(status, para);
                        // When Exequte_GetTagCommandType returns false, a new tag is inserted as
                        // Update with the original status and RepeatTag. Otherwise the existing
                        // tag is updated with the merged status and the row's Repeat column.
                        if (!BPlan.Exequte_GetTagCommandType(index, item))
                        {
                            commands.Add(global::Prilarix.Data.V3.Sem.Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], ETagType.Update, status, (long)item[PlanEditor.RepeatTag])));
                        }
                        else
                        {
                            commands.Add(BTag.UpdateTagCommand((long)item[PlanEditor.PlanId], Model.ELocalMateriayType.Plan, (int)item[PlanEditor.Tag], localStatus, (long)item[PlanEditor.Repeat]));
                        }
                        BTag.ExequteCommand(commands, index, 10000);
                    }
                    return true;
                });
            });
        }

        /// <summary>
        /// Edits region targets and per-region price factors. Price factors are merged or replaced
        /// first. The target list is then merged with the selection, collapsed to parent or child
        /// codes, validated, and written with its tag command.
        /// </summary>
        public static void BatchEditeRegion(long accId, Prilarix.Common.Progress aProgress, GetExSelectedModel planModel, RegionEditModel editModel)
        {
            // Only aColumn's Name is used below, as the key for this column's local status entry.
            Column aColumn = PlanEditor.RegionTarget;
            int count = planModel.mIndexs.Count;
            // dic is created once, outside the row loop, and is cleared at the start of each row.
            Dictionary<Column, object> dic = new Dictionary<Column, object>();
            Dictionary<string, double> allRegionprice = null;
            // The serialized selection is the default new target value and is also compared with
            // the row's current target to skip unchanged rows.
            string regionTargetValue = MyJson.SerializeObject(editModel.regions);
            Executer.JwInvokeAsSave((index) =>
            {
                List<Command> commands = new List<Command>();
                int i = 0;
                List<long> newplanid = new List<long>();
                index.SqlNoLoggingDataReader(string.Format(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9855), accId, ((string)DBHelper.GetDatabaseSetting(index, new string[] { DBHelper.BasePathProtocolHead, DBHelper.BasePath, DBHelper.BaseFolderName }).Values.Magic())), (item) =>
                {

                    // Each row starts a new update command, so parameters set for one plan are not
                    // reused.
                    var para = PlanEditor.Update();
                    dic.Clear();
                    i++;
                    if (!BTag.Report(aProgress, ConstGlobal.BaiduSem, ref i, 10000))
                    {
                        return false;
                    }
                    // These three values are the row's current target JSON, its region type and
                    // its price factor JSON, read before any change.
                    string region_target = (string)item[PlanEditor.RegionTarget];
                    var rType = (int)item[PlanEditor.RegionType];
                    var faC = (string)item[PlanEditor.RegionPriceFactor];
                    List<RegionPriceFactor> list_2 = new List<RegionPriceFactor>();
                    if (editModel.regions_price[0] != null)
                    {
                        // With exactly one selected plan, the new factors are just the edit's
                        // entries whose regionId appears in same_regions, ignoring the plan's
                        // stored factors.
                        if (count == 1 && planModel.mIndexs.Count == 1)
                        {
                            List<RegionPriceFactor> list3 = new List<RegionPriceFactor>();
                            list3 = editModel.regions_price.FindAll(regionPair => (editModel.same_regions.Contains(regionPair.regionId))).ToList();
                            dic[PlanEditor.RegionPriceFactor] = MyJson.SerializeObject(list3);
                        }
                        else if (faC != null)//老地域
                        {
                            var new_factor = MyJson.Deserialize<List<RegionPriceFactor>>(faC);
                            // In merge mode each stored factor is kept unless the edit has a
                            // non-zero factor for the same region. For example, stored {1: 1.2}
                            // with edit {1: 0} keeps 1.2, while edit {1: 1.5} gives 1.5.
                            if (new_factor != null && !editModel.replace)
                            {
                                foreach (var BD_region in new_factor)
                                {
                                    if (allRegionprice != null && allRegionprice.Find(regionPair => (MyConvert.ToInt(regionPair.Key, 0) == BD_region.regionId)).Key != null)
                                    {
                                        continue;
                                    }

                                    if (BD_region == null) continue;
                                    var region = editModel.regions_price.Find(_factor => (_factor.regionId == BD_region.regionId));
                                    if (region == null)
                                    {
                                        list_2.Add(BD_region);
                                        continue;
                                    }
                                    if (region != null && region.priceFactor == 0)
                                    {
                                        list_2.Add(BD_region);
                                        continue;
                                    }
                                    list_2.Add(region);
                                }
                            }
                            // In replace mode every edit entry is added as is. Otherwise only
                            // non-zero factors for regions not already stored are added, so zero
                            // factors never create new entries.
                            foreach (var region in editModel.regions_price)
                            {

                                if (editModel.replace)
                                {
                                    list_2.Add(region);
                                    continue;
                                }
                                if (new_factor == null && region.priceFactor == 0)
                                {
                                    continue;
                                }
                                if (new_factor == null && region.priceFactor != 0)
                                {
                                    list_2.Add(region);
                                    continue;
                                }
                                if (new_factor.Find(_factor => (_factor.regionId == region.regionId)) == null && region.priceFactor != 0)
                                {
                                    list_2.Add(region);
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the first edit entry is null, the price factor column is written as
                        // null.
                        dic[PlanEditor.RegionPriceFactor] = null;
                    }
                    // A non-empty merged list overrides any earlier value. In the single-plan
                    // branch list_2 stays empty, so the list3 value remains.
                    if (list_2.Count > 0 && list_2 != null)
                    {
                        dic[PlanEditor.RegionPriceFactor] = Prilarix.Common.MyJson.SerializeObject(list_2); //系列化
                    }

                    // 重复地域投放目标不变并且也没有修改  不执行后面地域目标的处理
                    if (rType == editModel.rtype && rType != 2 && editModel.regions_price == null)
                    {
                        // Returning here skips the row entirely, so no update or tag command is
                        // written for it, including any price factor change held in dic.
                        return true;
                    }
                    if (rType == 1)
                    {
                        // Region type 1 replaces the stored target with the text from
                        // KCgWg1B6xJ(9832) before the comparison and merge below.
                        region_target = ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9832);
                    }



                    // 选区值不变 不需要解析
                    if (regionTargetValue.Equals(region_target) && editModel.regions_price.Equals(item[PlanEditor.RegionPriceFactor]) || editModel.regions_price == null)
                    {
                        // Returning true moves on to the next row without writing this one.
                        return true;
                    }
                    // Replace mode, or an empty stored target, writes the serialized selection
                    // unchanged.
                    string newvalue = regionTargetValue;
                    if (!string.IsNullOrEmpty(region_target) && !editModel.replace)
                    {
                        var alterList = new List<int>();
                        // A stored target equal to the text from KCgWg1B6xJ(1020) starts the merge
                        // from an empty list instead of being deserialized.
                        if (region_target != ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(1020))
                        {
                            alterList = MyJson.Deserialize<List<int>>(region_target);
                        }
                        List<int> list = editModel.regions.ToList();
                        alterList.AddRange(list);
                        // 要将原来同个区域的关系解除 把更新的新关系写入
                        if (editModel.isM == true)
                        {
                            // In isM mode, codes in same_regions survive only if they are selected
                            // again. Example: stored [5,6], selection [7], same_regions [6,7]
                            // gives [5,6,7], then removal gives [5], and re-adding gives [5,7].
                            alterList.RemoveAll(regionPair => (editModel.same_regions.Contains(regionPair)));
                            alterList.AddRange(list);
                        }
                        // Distinct drops the duplicates left by appending the selection, keeping
                        // each code's first position.
                        alterList = alterList.Distinct().ToList();
                        // 根据删除的拿出父节点
                        var deleteCode = new Dictionary<int, List<int>>();
                        foreach (int tmpCode in alterList)
                        {
                            // Codes that RegionManager cannot resolve for EPlatform.KangYong are
                            // dropped. Codes at levels other than 0 and 1 are resolved but not
                            // kept.
                            var code = RegionManager.GetMediaRegion(EPlatform.KangYong, tmpCode);
                            if (code == null)
                            {
                                continue;
                            }
                            if (code.Level == 0)
                            {
                                // Setting null here wins over any child list collected earlier,
                                // and the null check below blocks later children. Input [1001,
                                // 10], where 1001 is a child of 10, therefore collapses to [10] in
                                // either order.
                                deleteCode[code.Code] = null;
                            }
                            if (code.Level == 1 && code.Parent != null)
                            {
                                if (!deleteCode.ContainsKey(code.Parent.Code))
                                {
                                    deleteCode[code.Parent.Code] = new List<int>();
                                }
                                if (deleteCode[code.Parent.Code] != null)
                                {
                                    deleteCode[code.Parent.Code].Add(code.Code);
                                }
                            }
                        }
                        var Code = new List<int>();
                        // Flattening writes a null entry as the parent code itself and otherwise
                        // writes its child codes.
                        foreach (int temp in deleteCode.Keys)
                        {
                            if (deleteCode[temp] == null)
                            {
                                Code.Add(temp);
                                continue;
                            }
                            Code.AddRange(deleteCode[temp]);
                        }
                        newvalue = MyJson.SerializeObject(Code);
                    }
                    // Region type 0 ignores the computed list and writes the account's region from
                    // BAccount.GetAccountRegion.
                    if (editModel.rtype == 0)
                    {
                        newvalue = BAccount.GetAccountRegion(accId); //账户区域
                    }
                    dic[PlanEditor.RegionTarget] = newvalue;
                    // The validation result is merged into the row's stored local status list
                    // under the RegionTarget column name.
                    var result = PlanValid.ValidColumn(PlanEditor.RegionTarget, newvalue, null, null);
                    var localList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);
                    var status = ValidCommon.GetLocalStatus(result, localList, aColumn.Name);
                    // GetUpdateParameters combines the collected column values, the row's current
                    // Tag and the merged status into one parameter set, keyed below on PlanId.
                    para.Parameters = new Parameters[] { GetUpdateParameters(dic, (int)item[PlanEditor.Tag], status) };
                    para.WhereBuilder = PlanEditor.PlanId == (string)item[PlanEditor.PlanId];
                    commands.Add(para);
                    // A new tag is inserted as Update with the RepeatTag read as a string, and the
                    // plan id is recorded. An existing tag is updated with RepeatTag read as a
                    // long.
                    if (!BPlan.Exequte_GetTagCommandType(index, item))
                    {
                        commands.Add(global::Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)item[PlanEditor.PlanId], 0, 0, ETagType.Update, Model.ELocalMateriayType.Plan, status, (string)item[PlanEditor.RepeatTag])));
                        newplanid.Add((long)item[PlanList.PlanId]);
                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item[PlanEditor.PlanId], Model.ELocalMateriayType.Plan, (int)item[PlanEditor.Tag], status, (long)item[PlanEditor.RepeatTag]));
                    }
                    // When execution succeeds, duplicate plan ids are removed from newplanid.
                    if (Prilarix.Editor.BaiduSEM.Bll.BTag.ExequteCommand(commands, index, 10000))
                    {
                        newplanid = newplanid.Distinct().ToList();
                    }


                    return true;
                });
            });
        }

        /// <summary>
        /// Rewrites negative and exact negative words for each plan. GetPlanEdit builds the new
        /// word sets, and rows for which it returns null are skipped.
        /// </summary>
        public static void BatchEditeNegativeWord(long accId, GetExSelectedModel planModel, MNegativeWords negativeWords, Prilarix.Common.Progress aProgress)
        {
            Executer.JwInvokeAsSave((index) =>
            {
                List<Command> commands = new List<Command>();
                int i = 0;
                // planEdit collects every plan edit returned by GetPlanEdit during the scan.
                List<PlanEdit> planEdit = new List<PlanEdit>();
                List<long> newplanid = new List<long>();
                index.SqlNoLoggingDataReader(string.Format(ee9r0G0KFRl0DChvf8.F508WFeyQ0E2wn7Gqe.KCgWg1B6xJ(9855), accId, ((string)DBHelper.GetDatabaseSetting(index, new string[] { DBHelper.BasePathProtocolHead, DBHelper.BasePath, DBHelper.BaseFolderName }).Values.Magic())), (item) =>
                {

                    i++;
                    if (!BTag.Report(aProgress, ConstGlobal.BaiduSem, ref i, 10000))
                    {
                        return false;
                    }
                    var plan = BPlan.GetPlanEdit(accId, (long)item[PlanEditor.PlanId], negativeWords);
                    if (plan == null)
                    {
                        return true;
                    }
                    planEdit.Add(plan);
                    // Both word arrays are serialized and validated together with accId, because
                    // the validation takes both lists at once.
                    string adWords = MyJson.SerializeObject(plan.NegativeWords);
                    string exWords = MyJson.SerializeObject(plan.ExactNegativeWords);
                    var result = PlanValid.ValidColumn(PlanEditor.NegativeWords, adWords, exWords, accId);
                    var localList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);
                    // The status is merged twice, first under the NegativeWords name and then
                    // under the ExactNegativeWords name, so the final status carries the result
                    // for both columns.
                    localList = ValidCommon.GetLocalStatusModel(result, localList, PlanEditor.NegativeWords.Name);
                    var status = ValidCommon.GetLocalStatus(result, localList, PlanEditor.ExactNegativeWords.Name);



                    // The count columns are taken from the array lengths, so they stay in step
                    // with the JSON written in the same command.
                    Dictionary<Column, object> dic = new Dictionary<Column, object> { { PlanEditor.NegativeWords, adWords }, { PlanEditor.ExactNegativeWords, exWords }, { PlanEditor.NegativeWordsCount, plan.NegativeWords.Length }, { PlanEditor.ExactNegativeWordsCount, plan.ExactNegativeWords.Length } };
                    // The null-conditional passes null Items to Update when GetUpdateParameters
                    // returns null.
                    Command para = PlanEditor.Update(GetUpdateParameters(dic, (int)item[PlanEditor.Tag], status)?.Items);
                    para.WhereBuilder = PlanEditor.PlanId == (string)item[PlanEditor.PlanId];
                    commands.Add(para);


                    //更新tag

                    bool type = BPlan.Exequte_GetTagCommandType(index, item);
                    int tag = (int)item[PlanEditor.Tag];
                    // When no tag command exists yet, a tag row is inserted as type 2. Otherwise
                    // the existing one is updated with the plan's current tag.
                    if (type != true)
                    {
                        tag = 2;
                        // Only plans that get a newly inserted tag are recorded in newplanid.
                        newplanid.Add((long)item[PlanList.PlanId]);
                        commands.Add(global::Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)item[PlanEditor.PlanId], 0, 0, (ETagType)tag, Model.ELocalMateriayType.Plan, status, (string)item[PlanEditor.RepeatTag])));
                    }
                    else
                    {
                        commands.Add(BTag.UpdateTagCommand((long)item[PlanEditor.PlanId], Model.ELocalMateriayType.Plan, tag, status, (long)item[PlanEditor.RepeatTag]));
                    }

                    if (Prilarix.Editor.BaiduSEM.Bll.BTag.ExequteCommand(commands, index, 10000))
                    {
                        newplanid = newplanid.Distinct().ToList();
                    }
                    // Returning true lets the reader continue with the next plan row.
                    return true;

                });
            });
        }
    }
}
