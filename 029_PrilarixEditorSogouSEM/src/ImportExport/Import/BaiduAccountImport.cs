using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 账户导入(包括推广计划，推广单元，关键词，创意)要保证顺序层级导入
    /// </summary>
    public class BaiduAccountImport
    {
        /// <summary>
        /// 异步导入用的导出ID
        /// </summary>
        private object StoreCode;
        /// <summary>
        /// 进度条
        /// </summary>
        private Progress progress;
        /// <summary>
        /// 选择的数据
        /// </summary>
        private ImportSelectResult importSelectResult;
        /// <summary>
        /// 新账户数据表计数
        /// </summary>
        private DBIndex newIndex;
        /// <summary>
        /// 账户ID
        /// </summary>
        private long mAccountID;
        /// <summary>
        /// 账户名
        /// </summary>
        private string mAccountName;
        #region 已经导入的通用存储
        /// <summary>
        /// 导入导出创意(不管怎么样对关键词进行统计)
        /// </summary>
        ConcurrentDictionary<long, long> dicImpExpIdeaGroup = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 导入导出关键词
        /// </summary>
        private List<long> lstImpExpKeywordGroup = new List<long>();

        /// <summary>
        /// Used as a set, with key equal to value: IdeaImport stores the target group ID here after
        /// each idea row, and the concurrent type lets it be written from its Parallel.Invoke
        /// branch while the keyword branch writes the dictionary above.
        /// </summary>
        ConcurrentDictionary<long, long> dicImpExpKeywordGroup = new ConcurrentDictionary<long, long>();

        private List<long> lstImpExpIdeaGroup = new List<long>();

        /// <summary>
        /// Set of target plan IDs, key equal to value, under which at least one source group row
        /// was processed; UnitAndEditorImport writes it and Import hands its keys to
        /// BGroupEditor.UpdateTagRepeat.
        /// </summary>
        ConcurrentDictionary<long, long> dicImpExpKeywordPlan = new ConcurrentDictionary<long, long>();

        private List<long> lstImpExpKeywordPlan = new List<long>();

        /// <summary>
        /// Set of target plan IDs, one per selected plan whose source row was found, written by
        /// PlanImport; Import only tests its count before calling BPlanEditor.UpdateTagRepeat for
        /// the whole newIndex.
        /// </summary>
        ConcurrentDictionary<long, long> dicImpIdeaGroup = new ConcurrentDictionary<long, long>();

        private List<long> lstImpIdeaGroup = new List<long>();
        #endregion
        /// <summary>
        /// 百度账户导入构造函数
        /// </summary>
        /// <param name="aProgress">导入进度条</param>
        /// <param name="aAcc">账户ID</param>
        /// <param name="aAccName">账户名称</param>
        /// <param name="aResult">用户的选择记录</param>
        public BaiduAccountImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            StoreCode = MyGuid.NewGuid();
            // progress may be null; each import level tests it for null before reading IsCancel,
            // and it goes to every BTag.Report call together with mAccountDir.
            progress = aProgress;
            // Supplies the source platform and account, the selected plan IDs mapped to names, and
            // the Setting options read at every level; the target table index below comes from the
            // target account id alone, whereas PlanImport builds the source index from platform
            // type plus source account.
            importSelectResult = aResult;
            //获取这个导入账户的数据所在表的索引
            this.newIndex = DBKeyHelper.GetTableIndex(aAcc);
            //获取账户ID
            this.mAccountID = aAcc;
            this.mAccountName = aAccName;
        }
        
        /// <summary>
        /// 百度账户导入
        /// </summary>
        /// <returns></returns>
        public ImportResult Import()
        {
            // Default success result; the try block replaces it with PlanImport's result, so on
            // success Import returns exactly what PlanImport reported.
            ImportResult re = new ImportResult { Result = true };
            try
            {
                Stopwatch sw = new Stopwatch();
                //推广计划导入
                re = PlanImport();
                //修改打了Tag的推广单元的标签
                if (dicImpIdeaGroup.Count > 0)
                {
                    // These repeat-tag steps run only after PlanImport has walked the whole plan,
                    // group, keyword and idea tree, each only if its dictionary recorded at least
                    // one ID; a PlanImport that reported failure still reaches them, since it
                    // catches its own exceptions.
                    BPlanEditor.UpdateTagRepeat(newIndex);
                }
                if (dicImpExpKeywordPlan.Count > 0)
                {
                    // Keys are the target plan IDs under which groups were processed.
                    BGroupEditor.UpdateTagRepeat(newIndex, dicImpExpKeywordPlan.Keys.ToList());
                }
                if (dicImpExpIdeaGroup.Count > 0)
                {
                    // Keys are the target group IDs under which keyword rows were processed.
                    BKeywordEditor.UpdateTagRepeat(newIndex, dicImpExpIdeaGroup.Keys.ToList());
                }
                //导入有编号的物料ID
                AddMaterialID.SetUUID(mAccountID);
                // The account's material ID step runs last, after every GetAddIDBatch call made
                // during the import.
                return re;
            }
            catch (Exception ex)
            {
                // Only exceptions from the UpdateTagRepeat calls or SetUUID arrive here, since
                // PlanImport handles its own; they turn the result into a failure carrying the
                // exception message.
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.Import", ex);
                re.Result = false;
                re.Message = ex.Message;
                return re;
            }
        }
        /// <summary>
        /// 百度推广计划导入
        /// </summary>
        /// <returns></returns>
        private ImportResult PlanImport()
        {
            // Walks the selected source plans one by one: looks each up locally by a tag id from
            // its name, queues insert or update commands, then imports that plan's groups before
            // moving on, so plan order sets the order of everything below it.
            ImportResult re = new ImportResult { Result = true };
            try
            {
                // Source store index; it differs from newIndex because it is built from the
                // platform type and the source account rather than the target account.
                DBIndex tableIndex = DBKeyHelper.GetTableIndex((int)importSelectResult.PlatformType, importSelectResult.PlanSelect.AccID);
                // Keys are source plan IDs; their values, read inside the loop, are the names used
                // both for the local lookup and as the name of an inserted plan.
                List<long> lstSelected = importSelectResult.PlanSelect.DicSelectPlans.Keys.ToList();
                DataReaderItem? account = BAccount.GetAccountReader(mAccountID, new SqlColumn[] { Sem.Account.RegionTarget });
                // account is read through .Value, so a missing account row throws
                // InvalidOperationException and the outer catch returns a failed result before any
                // plan is handled; the region target read here goes into every plan insert and
                // update.
                string regionTarget = (string)account.Value[Sem.Account.RegionTarget];
                int i = 0;
                // One command list serves the whole plan loop; it is handed to ExequteCommand
                // after every plan with 10000 and once more with 0 after the loop.
                List<Command> lstCmd = new List<Command>();
                foreach (long itemPlanId in lstSelected)
                {
                    i++;
                    try
                    {
                        // i is incremented first and passed by ref to Report with 10000; a false
                        // return leaves the loop, skipping the remaining plans but still reaching
                        // the final ExequteCommand and Report after it.
                        if (!BTag.Report(this.progress, mAccountDir, ref i, 10000))
                        {
                            break;
                        }
                        // Reads the full source row; a plan no longer present in the source is
                        // skipped without touching the local store or the dictionaries.
                        DataReaderItem? dri = BPlan.SelectSingePlan(importSelectResult.PlanSelect.AccID,
                            itemPlanId, BPlan.mAllSource, importSelectResult.PlatformType);
                        if (!dri.HasValue)
                        {
                            continue;
                        }
                        string name;
                        // The ID came from this dictionary's own keys, so name is the entry stored
                        // for it.
                        importSelectResult.PlanSelect.DicSelectPlans.TryGetValue(itemPlanId, out name);
                        // The tag id from the name keys the local lookup below, so plans are
                        // matched by name, not by source ID; ExistName searches newIndex over
                        // BPlan.mAllSource.
                        long excelTagId = BTag.GetTagId(name);
                        // Set whenever no local plan matched, whatever ImportOpt says, and passed
                        // to UnitAndEditorImport so group lookups are skipped under a plan that
                        // did not exist locally.
                        bool isAdd = false;
                        //推广计划中按照名称查找计划
                        DataReaderItem? drPlan = BPlan.ExistName(this.newIndex, excelTagId, BPlan.mAllSource);
                        // Holds the inserted or matched local plan ID that every child row of this
                        // plan is written under; it stays 0 when no plan matched and nothing is
                        // inserted.
                        long newPlanId = 0;
                        if (!drPlan.HasValue)
                        {
                            //不存在计划
                            isAdd = true;
                            // The insert path runs only for Insert or InsertAndUpdate; under
                            // Update alone a missing plan gets no commands.
                            if (importSelectResult.Setting.ImportOpt == ImportOperat.Insert || importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                            {
                                NegativeWordModel noword1 = null;
                                // For a new plan, Ignore replaces the source negative words with
                                // the configured defaults and sets both counts to 0; any other
                                // option leaves noword1 null for the copy helper and the
                                // validator.
                                if (importSelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    noword1 = new NegativeWordModel();
                                    noword1.NegativeWords = DefaultValueConfig.mDefaultNegativeWords;
                                    noword1.ExactNegativeWords = DefaultValueConfig.mDefaultNegativeWords;
                                    noword1.NegativeWordsCount = 0;
                                    noword1.ExactNegativeWordsCount = 0;
                                }
                                // The new local plan ID comes from the target account's batch
                                // before validation, so a plan with validation errors still gets
                                // an ID and is stored.
                                newPlanId = AddMaterialID.GetAddIDBatch(mAccountID, ELocalMateriayType.Plan);
                                // Validation errors don't block the insert: they are serialized to
                                // JSON into localStatus, which stays empty when the list is empty,
                                // and that status is written to both the editor row and the Tag
                                // row.
                                List<ValidResult> lstError = PlanValid.ValidModel(dri.Value, mAccountID, noword1,false);
                                string localStatus = string.Empty;
                                if (lstError.Count > 0)
                                {
                                    localStatus = Prilarix.Common.MyJson.SerializeObject(ValidCommon.GetErrorModels(lstError), "");
                                }
                                // Three commands per new plan, in this order: the editor row
                                // copied from the source with the chosen name and region target,
                                // the plan list entry in newIndex, and a Tag row of type Add for
                                // the plan with both parent IDs 0.
                                lstCmd.Add(Sem.PlanEditor.Insert(BPlanEditor.GetCopyAddParameter(dri.Value, name, newPlanId, BPlan.mAllSource, noword1, importSelectResult, regionTarget, localStatus)));
                                lstCmd.Add(BPlanList.InsertCommand(this.newIndex, newPlanId, name));
                                lstCmd.Add(Sem.Tag.Insert(BTag.GetParameter(newPlanId, 0, 0, ETagType.Add, ELocalMateriayType.Plan, localStatus, "")));
                            }
                        }
                        else
                        {
                            //存在计划
                            newPlanId = (long)drPlan.Value[Sem.PlanEditor.PlanId];
                            //如果推广计划的导入方式是[更新]或[自动]
                            if (importSelectResult.Setting.ImportOpt == ImportOperat.Update
                                || importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                            {
                                NegativeWordModel noword1 = null;
                                // Negative words for an existing plan: Replace takes the source
                                // words and counts as they are; Sum merges the local words
                                // (drPlan) with the source words (dri) and keeps the counts
                                // SumNegativeWords returns; any other option leaves noword1 null.
                                switch (importSelectResult.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Replace:
                                        noword1 = new NegativeWordModel();
                                        noword1.NegativeWords = (string)dri.Value[Sem.PlanEditor.NegativeWords];
                                        noword1.ExactNegativeWords = (string)dri.Value[Sem.PlanEditor.ExactNegativeWords];
                                        noword1.NegativeWordsCount = (int)dri.Value[Sem.PlanEditor.NegativeWordsCount];
                                        noword1.ExactNegativeWordsCount = (int)dri.Value[Sem.PlanEditor.ExactNegativeWordsCount];
                                        break;
                                    case NoWordOperat.Sum:
                                        noword1 = new NegativeWordModel();
                                        int nCount;
                                        noword1.NegativeWords = CsvImportHelper.SumNegativeWords((string)drPlan.Value[Sem.PlanEditor.NegativeWords], (string)dri.Value[Sem.PlanEditor.NegativeWords], out nCount);
                                        noword1.NegativeWordsCount = nCount;
                                        int nCount1;
                                        noword1.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)drPlan.Value[Sem.PlanEditor.ExactNegativeWords], (string)dri.Value[Sem.PlanEditor.ExactNegativeWords], out nCount1);
                                        noword1.ExactNegativeWordsCount = nCount1;
                                        break;
                                }
                                // Validates the source row with the negative words chosen above;
                                // UpdatePlanLocalStatus merges these errors into the stored local
                                // status instead of overwriting it.
                                List<ValidResult> lstError = PlanValid.ValidModel(dri.Value, mAccountID, noword1, false);

                                // Only appends to lstCmd; nothing is queued when neither a field
                                // nor the status changed.
                                UpdatePlanLocalStatus(dri.Value, drPlan.Value, lstError, noword1, regionTarget, ref lstCmd);
                            }
                        }
                        // Runs after each plan with 10000, before that plan's groups are imported;
                        // the groups use their own command list.
                        BTag.ExequteCommand(lstCmd, newIndex, 10000);
                        // Recorded whether the plan was inserted, updated or left unchanged, as
                        // long as its source row was found.
                        dicImpIdeaGroup[newPlanId] = newPlanId;
                        //推广单元导入
                        this.UnitAndEditorImport(tableIndex, itemPlanId, newPlanId, isAdd);
                    }
                    catch (Exception ex)
                    {
                        // A failing plan is only logged; the loop moves on to the next selected
                        // plan and the result stays successful.
                        MyLog.mLogFile.Error(ex.Message);
                    }
                }
                // 最后一次
                BTag.ExequteCommand(lstCmd, newIndex, 0);
                // 0取消
                BTag.Report(this.progress, mAccountDir, ref i, 0);
                // Reached after a full pass or after a break from Report, once the final
                // ExequteCommand with 0 and the closing Report with 0 have run.
                return re;
            }
            catch (Exception ex)
            {
                // Failures outside the per-plan try, such as building the source index, reading
                // the selection or reading the account, end here as a failed result.
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.PlanImport", ex);
                re.Result = false;
                re.Message = ex.Message;
                return re;
            }
        }
        /// <summary>
        /// 更新推广计划本地状态相关信息
        /// </summary>
        /// <param name="drExcel"></param>
        /// <param name="drDb"></param>
        /// <param name="lstError"></param>
        /// <param name="noword1"></param>
        /// <param name="aRegion"></param>
        /// <param name="lstCmd"></param>
        private void UpdatePlanLocalStatus(DataReaderItem drExcel, DataReaderItem drDb, List<ValidResult> lstError, NegativeWordModel noword1, string aRegion, ref List<Command> lstCmd)
        {
            // Builds one parameter set for the existing local plan: the new local status if it
            // differs, plus any field changes the helper finds between source and local row; an
            // empty set means no command is queued.
            ParameterArray pa = new ParameterArray();
            string localstatus = (string)drDb[Sem.PlanEditor.LocalStatus];
            // Merges the stored status with the new validation errors; the merged status is
            // written only when CheckErrors reports false for the pair.
            string newLocalStatus = CsvImportHelper.ConvertLocalErrors(localstatus, lstError);
            if (!CsvImportHelper.CheckErrors(localstatus, newLocalStatus))
            {
                pa.Add(Sem.PlanEditor.LocalStatus, newLocalStatus);
            }
            // The helper appends changed plan fields, using noword1 for the negative words and
            // aRegion for the region target.
            BPlanEditor.GetImportUpdateParamete(pa, drExcel, drDb, noword1, aRegion);
            if (pa.Count == 0)
            {
                return;
            }
            //修改了本地的数据，表示这个账户的数据上传后会生成一个新账户，
            if ((int)drDb[Sem.PlanEditor.Tag] == 0)
            {
                // Tag 0 marks a row not yet changed locally: only then is the row set to Update
                // and, below, a Tag row of type Update inserted; a row that already has a tag
                // keeps it and gets no second Tag row.
                pa.Add(Sem.PlanEditor.Tag, (int)ETagType.Update);
            }
            #region 组合
            lstCmd.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (string)drDb[Sem.PlanEditor.PlanId], pa.ToArray()));
            // Both Tag checks read the original drDb value, so the update command and its Tag row
            // are queued together or the Tag row is left out.
            if ((int)drDb[Sem.PlanEditor.Tag] == 0)
            {
                // The Tag row carries the plan ID and the merged status, with both parent IDs 0 as
                // for plan inserts.
                lstCmd.Add(Sem.Tag.Insert(BTag.GetParameter((long)drDb[Sem.PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, newLocalStatus, "")));
            }
            #endregion
        }
        /// <summary>
        /// 推广单元 与 推广创意导入
        /// </summary>
        /// <param name="sourceIndex">导入文件计数</param>
        /// <param name="sourcePlanId">导入文件计划ID</param>
        /// <param name="newPlanID">本地备份计划ID</param>
        private void UnitAndEditorImport(DBIndex sourceIndex, long sourcePlanId, long newPlanID, bool isAdd)
        {
            // Imports the groups of one source plan under newPlanID and, for each group, its
            // keywords and ideas; it keeps its own command list and does not throw, since every
            // exception is logged here.
            try
            {
                // A cancelled progress skips this plan's groups entirely, before any source read.
                if ((this.progress != null) && (this.progress.IsCancel))
                {
                    return;
                }
                // Reads the source plan's groups from the source store with the columns in
                // BGroup.mImportSource.
                DataReader rwnew = BGroup.SelectByPlanId(sourceIndex.ID, sourcePlanId, BGroup.mImportSource.ToArray(), this.importSelectResult.PlatformType);
                List<Command> lstCmd = new List<Command>();
                int i = 0;
                foreach (DataReaderItem row in rwnew.Read())
                {
                    i++;
                    if (!BTag.Report(this.progress, mAccountDir, ref i, 10000))
                    {
                        break;
                    }
                    // Groups are matched by a tag id from their name inside the target plan, so
                    // the same name under another plan is a different group.
                    long tagid = BTag.GetTagId((string)row[Sem.GroupEditor.GroupName]);
                    bool isGroupAdd = false;
                    //判断这个物料是否要进行下一步的逻辑处理
                    DataReaderItem? drGroup = null;
                    // When the parent plan was new, no local group can exist under it, so the
                    // lookup is skipped and drGroup stays null, sending the row down the insert
                    // path.
                    if (!isAdd)
                    {
                        drGroup = BGroup.ExistName(this.newIndex, newPlanID, tagid, BGroup.mImportSource);
                    }
                    long newGroupID = 0;
                    //如果推广组不存在
                    if (!drGroup.HasValue)
                    {
                        // Tells KeywordImport to skip keyword lookups under this group; it is set
                        // whether or not ImportOpt allows the insert.
                        isGroupAdd = true;
                        if (this.importSelectResult.Setting.ImportOpt == ImportOperat.Insert || this.importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                        {
                            NegativeWordModel noword1 = null;

                            // Same rule as for new plans: Ignore replaces the source negative
                            // words with the defaults and zero counts, any other option leaves
                            // null.
                            if (importSelectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                noword1 = new NegativeWordModel();
                                noword1.NegativeWords = DefaultValueConfig.mDefaultNegativeWords;
                                noword1.ExactNegativeWords = DefaultValueConfig.mDefaultNegativeWords;
                                noword1.NegativeWordsCount = 0;
                                noword1.ExactNegativeWordsCount = 0;
                            }
                            // The new group ID is taken before validation; the errors become the
                            // JSON local status written to the editor row and the Tag row.
                            newGroupID = AddMaterialID.GetAddIDBatch(mAccountID, ELocalMateriayType.Group);
                            List<ValidResult> lstError = GroupValid.ValidModel(row, mAccountID, noword1);
                            string localStatus = string.Empty;
                            if (lstError.Count > 0)
                            {
                                localStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(lstError), "");
                            }
                            // Three commands: the editor row copied from the source, the group
                            // list entry linking newGroupID to newPlanID with the source name, and
                            // an Add Tag row whose third ID is the plan.
                            lstCmd.Add(Sem.GroupEditor.Insert(BGroupEditor.GetCopyAddParameter(row, newGroupID, BGroup.mAllSource, noword1, this.importSelectResult, localStatus)));
                            lstCmd.Add(BGroupList.InsertCommand(newGroupID, newPlanID, (string)row[Sem.GroupEditor.GroupName]));
                            lstCmd.Add(Sem.Tag.Insert(BTag.GetParameter(newGroupID, 0, newPlanID, ETagType.Add, ELocalMateriayType.Group, localStatus, "")));
                        }
                    }
                    else
                    {
                        newGroupID = (long)drGroup.Value[Sem.GroupEditor.GroupId];
                        if (this.importSelectResult.Setting.ImportOpt == ImportOperat.Update || this.importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                        {
                            NegativeWordModel noword1 = null;
                            // Replace copies the source words through ToString and the counts by
                            // cast; Sum merges local (drGroup) with source (row) words and keeps
                            // the returned counts; other options leave noword1 null.
                            switch (importSelectResult.Setting.NoWord1Opt)
                            {
                                case NoWordOperat.Replace:
                                    noword1 = new NegativeWordModel();
                                    noword1.NegativeWords = row[Sem.GroupEditor.NegativeWords].ToString();
                                    noword1.ExactNegativeWords = row[Sem.GroupEditor.ExactNegativeWords].ToString();
                                    noword1.NegativeWordsCount = (int)row[Sem.GroupEditor.NegativeWordsCount];
                                    noword1.ExactNegativeWordsCount = (int)row[Sem.GroupEditor.ExactNegativeWordsCount];
                                    break;
                                case NoWordOperat.Sum:
                                    {
                                        noword1 = new NegativeWordModel();
                                        int nCount;
                                        noword1.NegativeWords = CsvImportHelper.SumNegativeWords((string)drGroup.Value[Sem.GroupEditor.NegativeWords], (string)row[Sem.GroupEditor.NegativeWords], out nCount);
                                        noword1.NegativeWordsCount = nCount;
                                        int nCount1;
                                        noword1.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)drGroup.Value[Sem.GroupEditor.ExactNegativeWords], (string)row[Sem.GroupEditor.ExactNegativeWords], out nCount1);
                                        noword1.ExactNegativeWordsCount = nCount1;
                                        break;
                                    }
                            }
                            List<ValidResult> lstError = GroupValid.ValidModel(row, mAccountID, noword1);
                            // Passes newPlanID so that a first-time Update Tag row for the group
                            // records its plan.
                            UpdateGroupLocalStatus(row, drGroup.Value, newPlanID, lstError, noword1, ref lstCmd);
                        }
                    }
                    // Recorded once per group row, including groups whose insert ImportOpt did not
                    // allow; key and value are the same plan ID.
                    dicImpExpKeywordPlan[newPlanID] = newPlanID;
                    //处理推广创意与关键词
                    System.Threading.Tasks.Parallel.Invoke(() =>
                    {
                        // Runs alongside IdeaImport through Parallel.Invoke, which returns only
                        // when both finish; each branch builds its own command list and catches
                        // its own exceptions, so a failure in one is logged and does not stop the
                        // other.
                        KeywordImport(sourceIndex, (long)row[Sem.GroupEditor.GroupId], newGroupID, newPlanID, isGroupAdd);
                    }, () =>
                    {
                        // row[GroupId] is the source group ID, used only to read the source ideas;
                        // the new rows go under newGroupID and newPlanID.
                        IdeaImport(sourceIndex, (long)row[Sem.GroupEditor.GroupId], newGroupID, newPlanID);
                    });
                    //执行Sql
                    BTag.ExequteCommand(lstCmd, newIndex, 10000);
                }
                // Inside the loop a group's commands reach ExequteCommand with 10000 only after
                // both child imports have finished; this last call with 0 follows the loop, also
                // after a break.
                BTag.ExequteCommand(lstCmd, newIndex, 0);
                BTag.Report(this.progress, mAccountDir, ref i, 0);
            }
            catch (Exception ex)
            {
                // Any failure ends this plan's group import after logging; PlanImport then
                // continues with the next plan.
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.UnitAndEditorImport", ex);
            }
        }
        /// <summary>
        /// 更新推广单元本地状态的关联信息
        /// </summary>
        /// <param name="drExcel"></param>
        /// <param name="drDb"></param>
        /// <param name="lstError"></param>
        /// <param name="noword1"></param>
        /// <param name="lstCmd"></param>
        private void UpdateGroupLocalStatus(DataReaderItem drExcel, DataReaderItem drDb, long aPlanId, List<ValidResult> lstError, NegativeWordModel noword1, ref List<Command> lstCmd)
        {
            // Group counterpart of UpdatePlanLocalStatus: merged status if it changed, field
            // changes from BGroupEditor.GetImportUpdateParamete, and nothing queued when both are
            // empty; it catches and logs its own exceptions, so a bad row loses only its update.
            try
            {
                ParameterArray pa = new ParameterArray();
                string localstatus = (string)drDb[Sem.GroupEditor.LocalStatus];
                string newLocalStatus = CsvImportHelper.ConvertLocalErrors(localstatus, lstError);
                if (!CsvImportHelper.CheckErrors(localstatus, newLocalStatus))
                {
                    pa.Add(Sem.GroupEditor.LocalStatus, newLocalStatus);
                }
                BGroupEditor.GetImportUpdateParamete(pa, drExcel, drDb, noword1);
                if (pa.Count == 0)
                {
                    return;
                }
                //修改了本地的数据，表示这个账户的数据上传后会生成一个新账户，
                if ((int)drDb[Sem.GroupEditor.Tag] == 0)
                {
                    // First local change of an untouched group (Tag 0): mark it Update and, below,
                    // insert an Update Tag row that carries aPlanId as the parent plan.
                    pa.Add(Sem.GroupEditor.Tag, (int)ETagType.Update);
                }
                lstCmd.Add(BGroupEditor.UpdateCommand(Sem.GroupEditor.GroupId == (string)drDb[Sem.GroupEditor.GroupId], pa.ToArray()));
                if ((int)drDb[Sem.GroupEditor.Tag] == 0)
                {
                    lstCmd.Add(Sem.Tag.Insert(BTag.GetParameter((long)drDb[Sem.GroupEditor.GroupId], 0, aPlanId, ETagType.Update, ELocalMateriayType.Group, newLocalStatus, "")));
                }
            }
            catch (Exception ex)
            {
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.UpdateGroupLocalStatus", ex);
            }
        }
        /// <summary>
        /// 关键词导入
        /// </summary>
        /// <param name="sourceIndex">导入文件计数</param>
        /// <param name="sourceGroupID">导入文件推广组ID</param>
        /// <param name="newGroupID">本量备份推广组ID</param>
        /// <param name="newPlanID">本地备份计划ID</param>
        private void KeywordImport(DBIndex sourceIndex, long sourceGroupID, long newGroupID, long newPlanID, bool isAdd)
        {
            // Imports the keywords of one source group under newGroupID on a Parallel.Invoke
            // branch next to IdeaImport, with its own command list and counter; among the instance
            // fields it writes only dicImpExpIdeaGroup.
            try
            {
                // Cancellation is checked once on entry; inside the loop Report decides whether to
                // go on.
                if ((this.progress != null) && (this.progress.IsCancel))
                {
                    return;
                }
                List<Command> lstCmd = new List<Command>();
                // Reads every keyword of the source group with all columns in BKeyword.mAllColumn.
                DataReader rwKeyword = BKeyword.SelectByGroup(sourceIndex.ID, sourceGroupID, BKeyword.mAllColumn, this.importSelectResult.PlatformType);
                int i = 0;
                foreach (DataReaderItem row in rwKeyword.Read())
                {
                    i++;
                    if (!BTag.Report(this.progress, mAccountDir, ref i, 10000))
                    {
                        break;
                    }
                    //验证关键词
                    List<ValidResult> lstError = KeywordValid.ValidModel(row, mAccountID, null);
                    // Keywords are validated before the lookup, so one error list feeds both the
                    // local status of an insert and the merge of an update.
                    string localStatus = string.Empty;
                    if (lstError.Count > 0)
                    {
                        localStatus = Prilarix.Common.MyJson.SerializeObject(ValidCommon.GetErrorModels(lstError), "");
                    }
                    //判别是否为已经存在的关键词
                    long tagid = BTag.GetTagId((string)row[Sem.KeywordEditor.Keyword]);
                    // Keywords are matched by a tag id from the keyword text within newGroupID;
                    // when the group itself is new (isAdd) the lookup is skipped and every keyword
                    // takes the insert path.
                    DataReaderItem? existKeyword = null;
                    if (!isAdd)
                    {
                        existKeyword = BKeyword.IsExistsKeyword(this.newIndex, newGroupID, tagid, BKeyword.mAllColumn);
                    }
                    long newKeywordID = 0;
                    if (!existKeyword.HasValue)
                    {
                        // Insert only for Insert or InsertAndUpdate; the new ID comes from the
                        // account's keyword batch, and the three commands are the editor row, a
                        // keyword list row linking group and plan with the keyword text, and an
                        // Add Tag row.
                        if (this.importSelectResult.Setting.ImportOpt == ImportOperat.Insert || this.importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                        {
                            //推广组物料ID与无编号的关键词物料ID对应
                            newKeywordID = AddMaterialID.GetAddIDBatch(mAccountID, ELocalMateriayType.Keyword);

                            lstCmd.Add(Sem.KeywordEditor.Insert(BKeywordEditor.GetCopyAddParameter(row, newKeywordID, BKeyword.mAllColumn, this.importSelectResult, localStatus, this.mAccountID, true)));
                            lstCmd.Add(Sem.KeywordList.Insert(BKeywordList.GetInsertPara(newKeywordID, newGroupID, newPlanID, (string)row[Sem.KeywordEditor.Keyword])));
                            lstCmd.Add(Sem.Tag.Insert(BTag.GetParameter(newKeywordID, newGroupID, newPlanID, ETagType.Add, ELocalMateriayType.Keyword, localStatus, "")));
                        }
                    }
                    else
                    {
                        // An existing keyword is updated only for Update or InsertAndUpdate; under
                        // Insert alone it is left as it is.
                        if (this.importSelectResult.Setting.ImportOpt == ImportOperat.Update || this.importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                        {//更新关键词
                            // The update tag row carries the target group id in that position.
                            KeywordUpdateItem(row, existKeyword.Value, newGroupID, this.importSelectResult, newPlanID, lstError, ref lstCmd);
                        }
                    }
                    //执行Sql
                    BTag.ExequteCommand(lstCmd, newIndex, 10000);
                    // Recorded for each keyword row handled, whether inserted, updated or skipped,
                    // so every group with a keyword row ends up in the set Import passes to
                    // BKeywordEditor.UpdateTagRepeat.
                    dicImpExpIdeaGroup[newGroupID] = newGroupID;
                }
                // 最后一次
                BTag.ExequteCommand(lstCmd, newIndex, 0);
                BTag.Report(this.progress, mAccountDir, ref i, 0);
            }
            catch (Exception ex)
            {
                // Errors end this group's keyword import after logging; the idea branch and the
                // group loop keep going.
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.KeywordImport", ex);
            }
        }
        /// <summary>
        /// 关键词更新项
        /// </summary>
        /// <param name="drInput"></param>
        /// <param name="drDesc"></param>
        /// <param name="newKeywordID"></param>
        /// <param name="importSelectResult"></param>
        /// <param name="aPlanID"></param>
        /// <param name="lstError"></param>
        /// <param name="lstcmd"></param>
        private void KeywordUpdateItem(DataReaderItem drInput, DataReaderItem drDesc, long newKeywordID, ImportSelectResult importSelectResult, long aPlanID, List<ValidResult> lstError, ref List<Command> lstcmd)
        {
            // Queues nothing when neither the merged status nor any field changed; exceptions are
            // logged, so a failing keyword loses only its own update.
            try
            {
                ParameterArray pa = new ParameterArray();
                string localStatus = (string)drDesc[Sem.KeywordEditor.LocalStatus];
                // The stored status and the new errors are merged by the shared helper, as at plan,
                // group and idea level, so fixed errors are cleared too.
                string newStatus = CsvImportHelper.ConvertLocalErrors(localStatus, lstError);
                if (!CsvImportHelper.CheckErrors(localStatus, newStatus))
                {
                    pa.Add(Sem.KeywordEditor.LocalStatus, newStatus);
                }
                //比较源数据与备份数据，对于源数据中为null值或空的设置目标数据为null
                BKeywordEditor.GetImportUpdateParamete(pa, drInput, drDesc, importSelectResult);
                if (pa.Count == 0)
                {
                    return;
                }
                ////修改了本地的数据，表示这个账户的数据上传后会生成一个新账户，
                if ((int)drDesc[Sem.KeywordEditor.Tag] == 0)
                {
                    // Only a keyword with Tag 0 is switched to Update and gets a Tag row, with
                    // newKeywordID and aPlanID as its second and third IDs.
                    pa.Add(Sem.KeywordEditor.Tag, (int)ETagType.Update);
                }
                lstcmd.Add(BKeywordEditor.UpdateCommand(Sem.KeywordEditor.KeywordId == (string)drDesc[Sem.KeywordEditor.KeywordId], pa.ToArray()));
                if ((int)drDesc[Sem.KeywordEditor.Tag] == 0)
                {
                    lstcmd.Add(Sem.Tag.Insert(BTag.GetParameter((long)drDesc[Sem.KeywordEditor.KeywordId], newKeywordID, aPlanID, ETagType.Update, ELocalMateriayType.Keyword, newStatus, "")));
                }
            }
            catch (Exception ex)
            {
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.KeywordUpdateItem", ex);
            }
        }

        /// <summary>
        /// 创意导入
        /// </summary>
        /// <param name="sourceIndex">文件导入存储库</param>
        /// <param name="sourceGroupID">文件组ID</param>
        /// <param name="newGroupID">备份推广组ID</param>
        /// <param name="newPlanID">备份推广计划</param>
        private void IdeaImport(DBIndex sourceIndex, long sourceGroupID, long newGroupID, long newPlanID)
        {
            // Imports the ideas of one source group on the other Parallel.Invoke branch; ideas are
            // never looked up locally, so each source idea becomes a new local idea when ImportOpt
            // allows insertion, and nothing is queued under Update alone.
            try
            {
                if ((this.progress != null) && (this.progress.IsCancel))
                {
                    return;
                }
                // Reads the source group's ideas with every column in BIdea.mAllColumn.
                DataReader rwIdea = BIdea.SelectByGroup(sourceIndex.ID, sourceGroupID, BIdea.mAllColumn, this.importSelectResult.PlatformType);
                List<Command> lstCmd = new List<Command>();
                int i = 0;
                foreach (DataReaderItem row in rwIdea.Read())
                {
                    i++;
                    if (!BTag.Report(this.progress, mAccountDir, ref i, 10000))
                    {
                        break;
                    }
                    // Errors don't stop the insert; they become the JSON local status stored on
                    // the editor row and the Tag row, empty when there are none.
                    List<ValidResult> lstError = IdeaValid.ValidModel(row, mAccountID, null);
                    string localStatus = string.Empty;
                    if (lstError.Count > 0)
                    {
                        localStatus = Prilarix.Common.MyJson.SerializeObject(ValidCommon.GetErrorModels(lstError), "");
                    }
                    long newIdeaId = 0;
                    if (importSelectResult.Setting.ImportOpt == ImportOperat.Insert || this.importSelectResult.Setting.ImportOpt == ImportOperat.InsertAndUpdate)
                    {
                        //推广组物料ID与无编号的创意物料ID对应
                        newIdeaId = AddMaterialID.GetAddIDBatch(mAccountID, ELocalMateriayType.Idea);
                        lstCmd.Add(Sem.IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(row, newIdeaId, BIdea.mAllColumn, this.importSelectResult, localStatus, mAccountID)));
                        // The idea list row stores the source title and both descriptions,
                        // followed by 0.
                        lstCmd.Add(Sem.IdeaList.Insert(BIdeaList.GetParameter(newIdeaId, newGroupID, newPlanID, (string)row[Sem.IdeaEditor.Title], (string)row[Sem.IdeaEditor.Description1], (string)row[Sem.IdeaEditor.Description2], 0)));
                        lstCmd.Add(Sem.Tag.Insert(BTag.GetParameter(newIdeaId, newGroupID, newPlanID, ETagType.Add, ELocalMateriayType.Idea, localStatus, "")));
                    }
                    BTag.ExequteCommand(lstCmd, newIndex, 10000);
                    // Recorded per idea row handled, even when no insert was queued.
                    dicImpExpKeywordGroup[newGroupID] = newGroupID;
                }
                // 最后一次
                BTag.ExequteCommand(lstCmd, newIndex, 0);
                BTag.Report(this.progress, mAccountDir, ref i, 0);
            }
            catch (Exception ex)
            {
                // Errors end only this group's idea import; the keyword branch is unaffected.
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.IdaImport", ex);
            }
        }

        /// <summary>
        /// 创意更新项
        /// </summary>
        /// <param name="aPlanID"></param>
        /// <param name="lstcmd"></param>
        private void IdeaUpdateItem(DataReaderItem drInput, DataReaderItem drDesc, long newIdeaID, ImportSelectResult importSelectResult, long aPlanID, List<ValidResult> lstError, ref List<Command> lstcmd)
        {
            try
            {
                ParameterArray pa = new ParameterArray();
                string localStatus = (string)drDesc[Sem.IdeaEditor.LocalStatus];
                List<LocalStatusModel> lsm = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string newStatus = CsvImportHelper.ConvertLocalErrors(localStatus, lstError);
                if (!CsvImportHelper.CheckErrors(localStatus, newStatus))
                {
                    pa.Add(Sem.IdeaEditor.LocalStatus, newStatus);
                }

                //比较源数据与备份数据，对于源数据中为null值或空的设置目标数据为null
                foreach (SqlColumn mItem in BIdea.mAllColumn)
                {
                    if (mItem.Name.ToLower().Contains("obj") || mItem.Name.ToLower().Equals(Sem.IdeaEditor.IdeaId.Name.ToLower())
                        || mItem.Name.ToLower().Equals(Sem.IdeaEditor.Tag.Name.ToLower())
                        || mItem.Name.ToLower().Equals(Sem.IdeaEditor.MobileDestinationUrl.Name.ToLower())
                        || mItem.Name.ToLower().Equals(Sem.IdeaEditor.PcDestinationUrl.Name.ToLower()))
                    {
                        continue;
                    }

                    //轮询连接参数
                    if (importSelectResult != null)
                    {
                        if (importSelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            pa.Add(Sem.IdeaEditor.MobileDestinationUrl, AddPara((string)drDesc[Sem.IdeaEditor.MobileDestinationUrl], DefaultValueConfig.mMPara).ToString());
                            pa.Add(Sem.IdeaEditor.PcDestinationUrl, AddPara((string)drDesc[Sem.IdeaEditor.PcDestinationUrl], DefaultValueConfig.mPCPara).ToString());
                        }
                        else
                        {
                            pa.Add(Sem.IdeaEditor.MobileDestinationUrl, RemovePara((string)drDesc[Sem.IdeaEditor.MobileDestinationUrl]).ToString());
                            pa.Add(Sem.IdeaEditor.PcDestinationUrl, RemovePara((string)drDesc[Sem.IdeaEditor.PcDestinationUrl]).ToString());
                        }
                    }

                    object v = CsvImportHelper.CheckParameter(mItem, drInput[mItem], drDesc[mItem]);
                    if (v != null)
                    {
                        BTag.AddPara(mItem.Column, v, ref pa);
                    }
                }
                if (pa.Count == 0)
                {
                    return;
                }
                //修改了本地的数据，表示这个账户的数据上传后会生成一个新账户，
                if ((int)drDesc[Sem.IdeaEditor.Tag] == 0)
                {
                    pa.Add(Sem.IdeaEditor.Tag, (int)ETagType.Update);
                }
                lstcmd.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)drDesc[Sem.IdeaEditor.IdeaId], pa.ToArray()));
                if ((int)drDesc[Sem.IdeaEditor.Tag] == 0)
                {
                    lstcmd.Add(Sem.Tag.Insert(BTag.GetParameter((long)drDesc[Sem.IdeaEditor.IdeaId], newIdeaID, aPlanID, ETagType.Update, ELocalMateriayType.Idea, newStatus, "")));
                }
            }
            catch (Exception ex)
            {
                MyLog.mLogFile.Error("Prilarix.Editor.SogouSEM.ImportExport.Import.BaiduAccountImport.IdeaUpdateItem", ex);
            }
        }

        private static string RemovePara(string value)
        {
            // Strips every query parameter starting with columnId from a URL; null, empty or none
            // gives an empty string.
            if (value == null || value.Equals("") || value.Equals("none"))
            {
                return string.Empty;
            }
            string re = value;
            string other = string.Empty;
            string newUrl = "";
            // The fragment from the first # is set aside and re-appended only on the rebuilt-query
            // paths at the end.
            if (re.Contains("#"))
            {
                int j = re.IndexOf("#");
                other = re.Substring(j);
                re = re.Substring(0, j);
            }
            // The query starts at the first ?, or failing that at the first &; with neither, the
            // URL before any # is returned as it is.
            int i = re.IndexOf("?");
            if (i == -1)
            {
                i = re.IndexOf("&");
            }
            if (i == -1)
            {
                newUrl = re;
                return newUrl;
            }

            string para = re.Substring(i + 1);
            if (string.IsNullOrEmpty(para))
            {
                newUrl = re;
                return newUrl;
            }
            string url = re.Substring(0, i);
            string[] paraArray = para.Split('&');
            string paraResut = string.Empty;
            for (int k = 0; k < paraArray.Length; k++)
            {
                if (!paraArray[k].StartsWith("columnId") && !string.IsNullOrEmpty(paraArray[k]))
                {
                    paraResut += paraArray[k];
                    paraResut += "&";
                }
            }
            // Removes the trailing & the loop leaves after the last kept parameter.
            if (paraResut.Length > 0)
            {
                int k = paraResut.Length - 1;
                paraResut = paraResut.Substring(0, k);
            }

            if (string.IsNullOrEmpty(paraResut))
            {
                newUrl = url;
            }
            else
            {
                newUrl = url + "?" + paraResut;
            }

            if (!string.IsNullOrEmpty(other))
            {
                newUrl = newUrl + other;
            }
            return newUrl;
        }
        /// <summary>
        /// 去除URL中重复添加的参数
        /// </summary>
        /// <param name="old"></param>
        /// <param name="add"></param>
        /// <returns></returns>
        private static string AddPara(string old, string add)
        {
            // Puts add at the front of a URL's query after dropping every parameter starting with
            // columnId, keeping any fragment at the end; null, empty or none gives an empty
            // string, and add is inserted exactly as given.
            if (old == null || old.Equals("") || old.Equals("none"))
            {
                return "";
            }

            string endOther = "";
            string addNew = add;
            string noTrace = old;
            string trace = string.Empty;
            if (old.Contains("#"))
            {
                int j = noTrace.IndexOf("#");
                trace = noTrace.Substring(j);
                noTrace = noTrace.Substring(0, j);
            }
            // Same separator rule as RemovePara: the first ?, otherwise the first &.
            int i = noTrace.IndexOf("?");
            if (i == -1)
            {
                i = noTrace.IndexOf("&");
            }
            if (i == -1)
            {
                endOther = noTrace + "?" + addNew;
                if (!string.IsNullOrEmpty(trace))
                {
                    endOther += trace;
                }
                return endOther;
            }

            string para = noTrace.Substring(i + 1);
            if (string.IsNullOrEmpty(para))
            {
                endOther = noTrace + addNew;
                if (!string.IsNullOrEmpty(trace))
                {
                    endOther += trace;
                }
                return endOther;
            }
            // url keeps the separator itself, so a query that began with & still begins with &
            // here, unlike in RemovePara.
            string url = noTrace.Substring(0, i + 1);
            string[] paraArray = para.Split('&');
            string paraResut = string.Empty;
            for (int k = 0; k < paraArray.Length; k++)
            {
                if (!paraArray[k].StartsWith("columnId") && !string.IsNullOrEmpty(paraArray[k]))
                {
                    paraResut += paraArray[k];
                    paraResut += "&";
                }
            }
            if (paraResut.Length > 0)
            {
                int k = paraResut.Length - 1;
                paraResut = paraResut.Substring(0, k);
            }
            if (string.IsNullOrEmpty(paraResut))
            {
                endOther = url + addNew;
                if (!string.IsNullOrEmpty(trace))
                {
                    endOther += trace;
                }
                return endOther;
            }

            paraResut = addNew + "&" + paraResut;
            endOther = url + paraResut;
            if (!string.IsNullOrEmpty(trace))
            {
                endOther += trace;
            }
            return endOther;
        }


        /// <summary>
        /// 存储用账户文件夹名
        /// </summary>
        private static readonly string mAccountDir;
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static BaiduAccountImport()
        {
            // Set once before the class is first used; this one value goes to every BTag.Report
            // call at every import level.
            mAccountDir = "搜狗SEM";
        }
    }
}
