/*
 * Copies plans selected from a source account into a destination account's local editor tables,
 * descending from each plan to its groups and from each group to its keywords and ideas. Import
 * calls ImportPlan, which matches each selected plan by name against the destination and either
 * queues insert commands under newly allocated IDs or builds a field-by-field update through an
 * UpateExecute overload, then hands the plan to the group-level Import. That method does the same
 * for groups and, for each group, runs ImportKeyword and ImportFeed in parallel. Commands gather
 * in method-local lists passed to BTag.ExequteCommand, and the IDs of touched parents are stored
 * in concurrent dictionaries that Import later passes to the UpdateTagRepeat calls before
 * AddMaterialID.SetUUID. Every level checks the shared progress object for cancellation before and
 * during its loop.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// 账户数据导入，数据源为账户ID
    /// </summary>
    public class HuichuanAccountImport
    {
        /// <summary>
        /// Shared progress and cancel object for every level of the import. The child import
        /// methods check it for null before reading IsCancel, and BTag.Report receives it as it is.
        /// </summary>
        private Progress mProgress = null;
        /// <summary>
        /// 导入选择对象
        /// </summary>
        private ImportSelectResult mSelect = null;
        /// <summary>
        /// 来源数据表
        /// </summary>
        private DBIndex mAccIndex;
        /// <summary>
        /// 账户ID
        /// </summary>
        private long mAccId = 0;
        /// <summary>
        /// 账户名
        /// </summary>
        private string mAccName = "";
        private object mImportUUID = MyGuid.NewGuid();
        /// <summary>
        /// key:groupid，values = groupid
        /// </summary>
        private ConcurrentDictionary<long, long> mNewIdKeywordsUpdate = new ConcurrentDictionary<long, long>();
        private List<long> mNewIdPlanTasks = new List<long>();
        /// <summary>
        /// key:groupid，values = groupid
        /// </summary>
        private ConcurrentDictionary<long, long> mNewIdIdeasUpdate = new ConcurrentDictionary<long, long>();
        private List<long> mNewIdGroupsTasks = new List<long>();

        /// <summary>
        /// key:planid，values = planid
        /// </summary>
        private ConcurrentDictionary<long, long> mNewIdGroupUpdate = new ConcurrentDictionary<long, long>();
        private List<long> mNewIdAccountTasks = new List<long>();
        /// <summary>
        /// key:planid，values = planid
        /// </summary>
        private ConcurrentDictionary<long, long> mNewIdPlanUpdate = new ConcurrentDictionary<long, long>();
        private List<long> mNewIdKeywordTasks = new List<long>();
        /// <summary>
        /// 标签进度条显示
        /// </summary>
        private static string mTagDefault = "huichuansembaidu_import_all_progress";
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aAcc"></param>
        /// <param name="aAccName"></param>
        /// <param name="aResult"></param>
        public HuichuanAccountImport(Progress aProgress, long aAcc,string aAccName, ImportSelectResult aResult)
        {            
            this.mProgress = aProgress;
            this.mSelect = aResult;
            // The destination index is always built for the Baidu data source from the destination
            // account ID. It does not depend on mSelect.PlatformType, which only ImportPlan uses,
            // to locate the source tables.
            this.mAccIndex = DBKeyHelper.GetTableIndex(DATASOURCE.BAIDU, aAcc);
            mAccId = aAcc;
            mAccName = aAccName;
        }
        /// <summary>
        /// 数据导入
        /// </summary>
        /// <returns></returns>
        public ImportResult Import()
        {
            // Default result for the case where nothing fails; ImportPlan's result replaces it on
            // the next line.
            ImportResult aResult = new ImportResult() {  Result = true };
            try
            {
                // ImportPlan catches its own exceptions and reports them in the returned result.
                // The tag-repeat pass below therefore still runs for whatever plans were reached
                // before a failure.
                aResult = ImportPlan();
                // The dictionaries are filled only for items the loops actually reached. After an
                // empty or early-cancelled import they stay empty, and the matching
                // UpdateTagRepeat call is skipped.
                if (mNewIdPlanUpdate.Count > 0)
                {
                    // The plan refresh takes the whole destination index. The group and keyword
                    // refreshes pass the collected parent IDs: new plan IDs for groups and new
                    // group IDs for keywords.
                    BPlanEditor.UpdateTagRepeat(mAccIndex);
                }
                if (mNewIdGroupUpdate.Count > 0)
                {
                    BGroupEditor.UpdateTagRepeat(mAccIndex, mNewIdGroupUpdate.Keys.ToList());
                }
                if (mNewIdKeywordsUpdate.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(mAccIndex, mNewIdKeywordsUpdate.Keys.ToList());
                }
                // Runs only after every write and tag refresh for the destination account, and
                // only when none of the calls above throws.
                AddMaterialID.SetUUID(mAccId);
                return aResult;
            }
            catch (Exception e)
            {
                // Exceptions that ImportPlan and the child imports log themselves never reach this
                // handler. Only the tag refresh or SetUUID calls above can land here, and they
                // turn the result into a failure carrying the exception message.
                Log4Helper.mCommonLogger.Error("账户表导入报错", e);
                aResult.Result = false;
                aResult.Message = e.Message;
                return aResult;
            }
        }

        /// <summary>
        /// 导入计划
        /// </summary>
        /// <returns></returns>
        private ImportResult ImportPlan()
        {
            ImportResult aResult = new ImportResult() { Result = true };
            try
            {
                // Source tables are located from the selected platform type and the source
                // account. Writes always go to mAccIndex instead.
                DBIndex index = DBKeyHelper.GetTableIndex((int)mSelect.PlatformType, mSelect.PlanSelect.AccID);
                // Keys are source plan IDs. The values, read again below, are the names the copied
                // plans get in the destination.
                List<long> aIds = mSelect.PlanSelect.DicSelectPlans.Keys.ToList();
                var account = BAccount.GetAccountReader(mAccId, new SqlColumn[] { Sem.Account.RegionTarget });
                // The destination account's stored region is used for inserted plans. A null value
                // means the account record has none yet.
                string accRegion = (string)account.Value[Sem.Account.RegionTarget];
                if (accRegion == null)
                {
                    // Fallback: when no region is stored, the account info is fetched through the
                    // SDK and its RegionTarget is serialized to JSON.
                    var accinfo = SDK.SEM.Account.Info(new SDK.Auth()
                    {
                        Plat = QuaveNor.EPlatform.Baidu,
                        AccountId = mAccId
                    });
                    // If the SDK call does not return Ok with data, accRegion stays null and is
                    // passed to GetCopyAddParameter as null.
                    if (accinfo.Status == SDK.EStatus.Ok && accinfo.Data != null)
                    {
                        accRegion = MyJson.SerializeObject(accinfo.Data.RegionTarget);
                    }
                }
                int count = 0;
                List<Command> mImportCmds = new List<Command>();
                // count is passed by reference to BTag.Report, which decides from it and the 10000
                // argument how progress is reported, and may change it.
                foreach (long id in aIds)
                {
                    count++;
                    // Each plan has its own try block. An exception is logged by message only, and
                    // the loop moves on to the next selected plan.
                    try
                    {
                        //判断取消
                        if (!BTag.Report(mProgress, mTagDefault, ref count, 10000))
                        {
                            break;
                        }
                        // A selected plan that no longer exists in the source is skipped without
                        // writing anything.
                        var source = BPlan.SelectSingePlan(mSelect.PlanSelect.AccID, id, BPlan.mAllSource, mSelect.PlatformType);
                        if (source == null)
                        {
                            continue;
                        }
                        // The lookup always succeeds here because id comes from the same
                        // dictionary's keys. aNewPlanName is the target name, not the source
                        // plan's name.
                        mSelect.PlanSelect.DicSelectPlans.TryGetValue(id, out string aNewPlanName);
                        // The destination plan is matched by a tag ID derived from the new name,
                        // not by the source ID. A plan copied under a new name therefore updates
                        // the destination plan that already has that name.
                        long tag = BTag.GetTagID(aNewPlanName);
                        // aisAdd records that no destination plan matched. Import receives it, so
                        // groups under a newly added plan skip their existence lookup, because a
                        // new plan cannot have groups yet.
                        bool aisAdd = false;

                        long newid = 0;
                        var aDestData = BPlan.GetPlanEditItem(mAccIndex, tag, BPlan.mAllSource);
                        if (aDestData == null)
                        {
                            aisAdd = true;
                            // A missing plan is inserted only for Insert or Auto. In Update mode
                            // nothing is inserted, and newid stays 0.
                            if (mSelect.Setting.ImportOpt == ImportOperat.Insert || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                            {
                                NegativeWordModel aModel = null;
                                // On insert with Ignore, the negative-word fields are forced to
                                // "0" strings with zero counts. Any other option leaves aModel
                                // null, so the source's negative words are copied.
                                if (mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    aModel = new NegativeWordModel();
                                    aModel.NegativeWords = "0";
                                    aModel.ExactNegativeWords = "0";
                                    aModel.NegativeWordsCount = 0;
                                    aModel.ExactNegativeWordsCount = 0;
                                }
                                // The destination ID is allocated for the destination account and
                                // plan type before validation. The three commands below share it.
                                newid = AddMaterialID.GetAddIDBatch(mAccId, ELocalMateriayType.Plan);

                                //验证数据是否达到标准
                                var aValidResult = PlanValid.ValidModel(source.Value, mAccId, aModel, false);
                                string aLocalStatus = string.Empty;
                                if (aValidResult.Count > 0)
                                {
                                    aLocalStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(aValidResult));
                                }
                                // Queues three rows for one new plan: the editor record built from
                                // the source values and options, the plan list entry under the new
                                // name, and a Tag row of type Add with both parent IDs 0.
                                mImportCmds.Add(Sem.PlanEditor.Insert(BPlanEditor.GetCopyAddParameter(source.Value, aNewPlanName, newid, BPlan.mAllSource, aModel, mSelect, accRegion, aLocalStatus)));
                                mImportCmds.Add(BPlanList.InsertCommand(mAccIndex, newid, aNewPlanName));
                                mImportCmds.Add(Sem.Tag.Insert(BTag.GetParameter(newid, 0, 0, ETagType.Add, ELocalMateriayType.Plan, aLocalStatus)));
                            }
                        }
                        else
                        {
                            // Existing plan: its ID becomes newid, so the groups below are
                            // attached to the plan that is already there.
                            newid = (long)aDestData.Value[Sem.PlanEditor.PlanId];
                            // A matched plan is updated only for Update or Auto. In Insert mode it
                            // is left as it is, but its groups are still imported below.
                            if (mSelect.Setting.ImportOpt == ImportOperat.Update || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                            {
                                NegativeWordModel aModel = null;
                                // On update, a model is built only for Ignore and Sum.
                                // Other options leave the model null, so the source values go through.
                                if (mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore || mSelect.Setting.NoWord1Opt == NoWordOperat.Sum)
                                {
                                    aModel = new NegativeWordModel();
                                    switch (mSelect.Setting.NoWord1Opt)
                                    {
                                        case NoWordOperat.Ignore:
                                            // Ignore on update keeps the destination's current
                                            // negative words and counts, so the source's values
                                            // are not applied.
                                            aModel.NegativeWords = (string)aDestData.Value[Sem.PlanEditor.NegativeWords];
                                            aModel.ExactNegativeWords = (string)aDestData.Value[Sem.PlanEditor.ExactNegativeWords];
                                            aModel.NegativeWordsCount = (int)aDestData.Value[Sem.PlanEditor.NegativeWordsCount];
                                            aModel.ExactNegativeWordsCount = (int)aDestData.Value[Sem.PlanEditor.ExactNegativeWordsCount];
                                            break;
                                        case NoWordOperat.Sum:
                                            // Sum merges the destination and source negative-word
                                            // strings through CsvImportHelper, which also returns
                                            // the merged count through the out parameter. Phrase
                                            // and exact words are merged separately.
                                            aModel.NegativeWords = CsvImportHelper.SumNegativeWords((string)aDestData.Value[Sem.PlanEditor.NegativeWords], (string)source.Value[Sem.PlanEditor.NegativeWords], out int aSum1);
                                            aModel.NegativeWordsCount = aSum1;
                                            aModel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)aDestData.Value[Sem.PlanEditor.ExactNegativeWords], (string)source.Value[Sem.PlanEditor.ExactNegativeWords], out int aSum2);
                                            aModel.ExactNegativeWordsCount = aSum2;
                                            break;
                                    }
                                }
                                //验证数据是否达到标准
                                var aValidResult = PlanValid.ValidModel(source.Value, mAccId, aModel, false);
                                // The update overload appends zero, one or two commands to
                                // mImportCmds, depending on whether anything differs and on the
                                // stored Tag.
                                UpateExecute(source.Value, aDestData.Value, aValidResult, aModel, ref mImportCmds);
                            }
                        }
                        // Called after each plan with 10000, while the final call after the loop
                        // passes 0. Commands are handed over before the plan's groups are
                        // processed.
                        BTag.ExequteCommand(mImportCmds, mAccIndex, 10000);

                        // Records the destination plan ID so Import can later refresh tags for the
                        // groups under it.
                        mNewIdPlanUpdate[newid] = newid;
                        // Groups of this plan are imported before the next plan is read, with the
                        // source index, the old plan ID, the destination plan ID and the add flag.
                        Import(index, id, newid, aisAdd);
                    }
                    catch (Exception ex)
                    {
                        Log4Helper.mCommonLogger.Error(ex.Message);
                    }
                }
                // This closing call also runs after a cancel break, so commands queued before the
                // break are still passed to ExequteCommand.
                BTag.ExequteCommand(mImportCmds, mAccIndex, 0);
                // A final report with 0 after the loop, separate from the per-item reports.
                BTag.Report(mProgress, mTagDefault, ref count, 0);
                return aResult;
            }
            catch (Exception e)
            {
                Log4Helper.mCommonLogger.Error($"导入百度计划报错", e);
                aResult.Result = false;
                aResult.Message = e.Message;
                return aResult;
            }
        }

        /// <summary>
        /// 计划表更新
        /// </summary>
        /// <param name="aSource"></param>
        /// <param name="aDest"></param>
        /// <param name="aValidResult"></param>
        /// <param name="aModel"></param>
        /// <param name="aCommands"></param>
        private void UpateExecute(DataReaderItem aSource, DataReaderItem aDest, List<ValidResult> aValidResult, NegativeWordModel aModel, ref List<Command> aCommands)
        {
            // Builds a column-by-column update for an existing destination plan. Only values that
            // CsvImportHelper.CheckParameter returns as non-null are written.
            ParameterArray updateArray = new ParameterArray();
            //获取本地错误集合
            string localStatus = (string)aDest[Sem.PlanEditor.LocalStatus];
            string newLocalStatus = CsvImportHelper.ConvertLocalErrors(localStatus, aValidResult);
            if (!CsvImportHelper.CheckErrors(localStatus, newLocalStatus))
            {
                updateArray.Add(Sem.PlanEditor.LocalStatus, newLocalStatus);
            }
            //更新其他字段
            foreach (SqlColumn column in BPlan.mAllSource)
            {
                //如果字段包含Name字符则无需操作
                if (column.Name.ToLower().Contains("name"))
                {
                    //名称以原账户为准,修改名称不更改状态；
                    object value = CsvImportHelper.CheckParameter(column,aSource[column], aDest[column]);
                    // Name columns are compared with the source value and, when CheckParameter
                    // returns a value, written as a string. They never reach the negative-word
                    // override or the later skips.
                    if (value != null)
                    {
                        updateArray.Add(column.Column, value.ToString());
                    }
                    // The name check comes first, so a column whose name contains both "name" and
                    // "local" is still handled as a name column.
                    continue;
                }
                //跳过本地状态列
                if (column.Name.ToLower().Contains("local"))
                    continue;
                //跳过主键ID
                if (column.Name.ToLower().Equals(Sem.PlanEditor.PlanId.Name.ToLower()))
                    continue;
                //排除上线状态
                if (column.Name.ToLower().Equals(Sem.PlanEditor.Tag.Name.ToLower()))
                    continue;
                //原字段，未设置转换规则时按照原始数据导入
                object val = aSource[column];
                // With a negative-word model, the four negative-word columns take the model's
                // values instead of the source's. With no model, the source's values go through
                // unchanged.
                if (aModel != null)
                {
                    if (column.Name.Equals(Sem.PlanEditor.NegativeWords.Name))
                    {
                        val = aModel.NegativeWords;
                    }
                    if (column.Name.Equals(Sem.PlanEditor.NegativeWordsCount.Name))
                    {
                        val = aModel.NegativeWordsCount;
                    }
                    if (column.Name.Equals(Sem.PlanEditor.ExactNegativeWords.Name))
                    {
                        val = aModel.ExactNegativeWords;
                    }
                    if (column.Name.Equals(Sem.PlanEditor.ExactNegativeWordsCount.Name))
                    {
                        val = aModel.ExactNegativeWordsCount;
                    }
                }
                // CheckParameter compares the candidate with the destination's current value. A
                // null result means the column is left out of the update.
                object value2 = CsvImportHelper.CheckParameter(column, val, aDest[column]);
                if (value2 != null)
                {
                    BTag.AddPara(column.Column, value2, ref updateArray);
                }
            }
            // When no column differs, nothing is queued: no editor update and no Tag row.
            if (updateArray.Count == 0)
            {
                return;
            }
            // Trace: destination Tag is 0 and one column changed, so the update sets that column
            // plus Tag = 2 and a Tag row of type Update is queued. With any other stored Tag, only
            // the editor update is queued.
            if ((int)aDest[Sem.PlanEditor.Tag] == 0)
            {
                updateArray.Add(Sem.PlanEditor.Tag, 2);
            }
            aCommands.Add(BPlanEditor.UpdateCommand(Sem.PlanEditor.PlanId == (string)aDest[Sem.PlanEditor.PlanId], updateArray.ToArray()));
            if ((int)aDest[Sem.PlanEditor.Tag] == 0)
            {
                // The Tag row carries the plan ID with both parent IDs 0 and the newly merged
                // LocalStatus.
                aCommands.Add(Sem.Tag.Insert(BTag.GetParameter((long)aDest[Sem.PlanEditor.PlanId], 0,0, ETagType.Update, ELocalMateriayType.Plan, newLocalStatus)));
            }
        }

        /// <summary>
        /// 导入单元
        /// </summary>
        /// <param name="sourceIndex"></param>
        /// <param name="oldPlanId"></param>
        /// <param name="newPlanID"></param>
        /// <param name="isAdd"></param>
        private void Import(DBIndex sourceIndex, long oldPlanId, long newPlanID, bool isAdd)
        {
            try
            {
                // A cancel that is already set stops the whole group level for this plan before
                // the source is queried.
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                //查询出计划对应的分组ID
                var groups = BGroup.SelectByPlanIdImport(sourceIndex.ID, oldPlanId, BGroup.mImportSource.ToArray(), mSelect.PlatformType);
                List<Command> mImportCmds = new List<Command>();

                int count = 0;
                // The whole loop shares one try block. An exception in any group is logged, and
                // the remaining groups of this plan are skipped.
                foreach (var group in groups.Read())
                {
                    long _newId = 0;
                    count++;
                    //判断取消
                    if (!BTag.Report(mProgress, mTagDefault, ref count, 10000))
                    {
                        break;
                    }
                    // A group is matched by the tag ID of its name within the destination plan.
                    long tag = BTag.GetTagID((string)group[Sem.GroupEditor.GroupName]);
                    bool aisAdd = false;
                    // Under a newly added plan the lookup is skipped, and every group takes the
                    // insert path.
                    var aDestData = isAdd ? null : BGroup.GetSameGroup(mAccIndex, newPlanID, tag, BGroup.mImportSource);
                    if (aDestData == null)
                    {
                        aisAdd = true;
                        double aMaxPrice = (double)group[Sem.GroupEditor.MaxPrice];
                        // Same Insert or Auto rule as for plans. In Update mode a missing group is
                        // not inserted, and _newId stays 0.
                        if (mSelect.Setting.ImportOpt == ImportOperat.Insert || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            NegativeWordModel aModel = null;
                            // Same negative-word rule as for plan inserts: Ignore zeroes the
                            // fields, and any other option copies the source's values.
                            if (mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                aModel = new NegativeWordModel();
                                aModel.NegativeWords = "0";
                                aModel.ExactNegativeWords = "0";
                                aModel.NegativeWordsCount = 0;
                                aModel.ExactNegativeWordsCount = 0;
                            }
                            // The group ID is allocated from the destination account's group
                            // sequence and is shared by the editor row, the list row and the Tag
                            // row.
                            _newId = AddMaterialID.GetAddIDBatch(mAccId, ELocalMateriayType.Group);
                            //验证数据是否达到标准
                            var aValidResult = GroupValid.ValidModel(group, mAccId, aModel);
                            string aLocalStatus = string.Empty;
                            if (aValidResult.Count > 0)
                            {
                                aLocalStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(aValidResult));
                            }
                            // The group list row links the new group to the destination plan under
                            // the source group's name. The Tag row records the plan as parent.
                            mImportCmds.Add(Sem.GroupEditor.Insert(BGroupEditor.GetCopyAddParameter(group, _newId, BGroup.mAllSource, aModel, mSelect, aLocalStatus)));
                            mImportCmds.Add(BGroupList.InsertCommand(_newId, newPlanID, (string)group[Sem.GroupEditor.GroupName]));
                            mImportCmds.Add(Sem.Tag.Insert(BTag.GetParameter(_newId, 0, newPlanID, ETagType.Add, ELocalMateriayType.Group,aLocalStatus)));
                        }
                    }
                    else
                    {
                        double aMaxPrice = (double)aDestData.Value[Sem.GroupEditor.MaxPrice];
                        // An existing group keeps its destination ID, and its keywords are matched
                        // under it.
                        _newId = (long)aDestData.Value[Sem.GroupEditor.GroupId];
                        if (mSelect.Setting.ImportOpt == ImportOperat.Update || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            NegativeWordModel aModel = null;
                            // As with plans, Ignore keeps the destination's negative words and Sum
                            // merges both sides. Other options leave the model null.
                            if (mSelect.Setting.NoWord1Opt == NoWordOperat.Ignore || mSelect.Setting.NoWord1Opt == NoWordOperat.Sum)
                            {
                                aModel = new NegativeWordModel();
                                switch (mSelect.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Ignore:
                                        aModel.NegativeWords = (string)aDestData.Value[Sem.GroupEditor.NegativeWords];
                                        aModel.ExactNegativeWords = (string)aDestData.Value[Sem.GroupEditor.ExactNegativeWords];
                                        aModel.NegativeWordsCount = (int)aDestData.Value[Sem.GroupEditor.NegativeWordsCount];
                                        aModel.ExactNegativeWordsCount = (int)aDestData.Value[Sem.GroupEditor.ExactNegativeWordsCount];
                                        break;
                                    case NoWordOperat.Sum:
                                        aModel.NegativeWords = CsvImportHelper.SumNegativeWords((string)aDestData.Value[Sem.GroupEditor.NegativeWords], (string)group[Sem.GroupEditor.NegativeWords], out int aSum1);
                                        aModel.NegativeWordsCount = aSum1;
                                        aModel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)aDestData.Value[Sem.GroupEditor.ExactNegativeWords], (string)group[Sem.GroupEditor.ExactNegativeWords], out int aSum2);
                                        aModel.ExactNegativeWordsCount = aSum2;
                                        break;
                                }
                            }
                            // Validation uses the source group row with the override applied, and
                            // the group overload of UpateExecute merges the result into
                            // LocalStatus.
                            var aValidResult = GroupValid.ValidModel(group, mAccId, aModel);
                            UpateExecute(group, aDestData.Value, newPlanID, aValidResult, aModel, ref mImportCmds);
                        }
                    }
                    // The key is the destination plan ID, which Import later passes to
                    // BGroupEditor.UpdateTagRepeat. Every group of the same plan writes the same
                    // entry.
                    mNewIdGroupUpdate[newPlanID] = newPlanID;
                    // Keywords and ideas of one group are imported at the same time. Each branch
                    // builds its own command list and writes its own concurrent dictionary, and
                    // Parallel.Invoke returns only when both are done.
                    Parallel.Invoke(
                        () =>
                        {
                            // aisAdd lets keywords under a newly inserted group skip the lookup
                            // for existing keywords.
                            ImportKeyword(sourceIndex, (long)group[Sem.GroupEditor.GroupId], _newId, newPlanID, aisAdd);
                          
                        },
                        () =>
                        {
                            // Ideas receive no add flag, because ImportFeed never looks for
                            // existing ideas.
                            ImportFeed(sourceIndex, (long)group[Sem.GroupEditor.GroupId], _newId, newPlanID);

                        });
                    // The group's own commands are passed on only after its keywords and ideas
                    // have been processed.
                    BTag.ExequteCommand(mImportCmds, mAccIndex, 10000);
                }
                // Hands over the group commands still queued, including after a cancel break.
                BTag.ExequteCommand(mImportCmds, mAccIndex, 0);
                //判断取消
                BTag.Report(mProgress, mTagDefault, ref count, 0);
            }
            catch (Exception e)
            {
                // Logged only, with no effect on ImportPlan's result, so a failed group level
                // still counts as a successful plan.
                Log4Helper.mCommonLogger.Error($"导入单元创意关键词报错", e);
            }
        }
        /// <summary>
        /// 导入单元，待更新
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        /// <param name="planID"></param>
        /// <param name="result"></param>
        /// <param name="aModel"></param>
        /// <param name="aCommands"></param>
        private void UpateExecute(DataReaderItem e, DataReaderItem i, long planID, List<ValidResult> result, NegativeWordModel aModel, ref List<Command> aCommands)
        {
            // Group version of the update: the same flow as the plan version but with no special
            // case for name columns. planID is used only in the Tag row.
            try
            {
                ParameterArray updateArray = new ParameterArray();
                //获取本地错误集合
                string localStatus = (string)i[Sem.GroupEditor.LocalStatus];
                string newLocalStatus = CsvImportHelper.ConvertLocalErrors(localStatus, result);
                if (!CsvImportHelper.CheckErrors(localStatus, newLocalStatus))
                {
                    updateArray.Add(Sem.GroupEditor.LocalStatus, newLocalStatus);
                }
                //更新其他字段
                foreach (SqlColumn column in BGroup.mAllSource)
                {
                    //跳过本地状态列
                    if (column.Name.ToLower().Contains("local"))
                        continue;
                    //跳过主键ID
                    if (column.Name.ToLower().Equals(Sem.GroupEditor.GroupId.Name.ToLower()))
                        continue;
                    //排除上线状态
                    if (column.Name.ToLower().Equals(Sem.GroupEditor.Tag.Name.ToLower()))
                        continue;
                    //原字段，未设置转换规则时按照原始数据导入
                    object value = e[column];
               
                    // The model's values replace the source's for the four negative-word columns
                    // only.
                    if (aModel != null)
                    {
                        if (column.Name.Equals(Sem.GroupEditor.NegativeWords.Name))
                        {
                            value = aModel.NegativeWords;
                        }

                        if (column.Name.Equals(Sem.GroupEditor.NegativeWordsCount.Name))
                        {
                            value = aModel.NegativeWordsCount;
                        }
                        if (column.Name.Equals(Sem.GroupEditor.ExactNegativeWords.Name))
                        {
                            value = aModel.ExactNegativeWords;
                        }

                        if (column.Name.Equals(Sem.GroupEditor.ExactNegativeWordsCount.Name))
                        {
                            value = aModel.ExactNegativeWordsCount;
                        }
                    }
                    // Only columns whose value CheckParameter returns as non-null are added
                    // through BTag.AddPara.
                    object value2 = CsvImportHelper.CheckParameter(column, value, i[column]);
                    if (value2 != null)
                    {
                        BTag.AddPara(column.Column, value2, ref updateArray);
                    }
                }
                // When nothing changed, no update and no Tag row are queued for this group.
                if (updateArray.Count == 0)
                {
                    return;
                }
                // Same Tag rule as for plans: a stored Tag of 0 gets Tag = 2 and an Update Tag
                // row, and any other value gets only the update.
                if ((int)i[Sem.GroupEditor.Tag] == 0)
                {
                    updateArray.Add(Sem.GroupEditor.Tag, 2);
                }
                aCommands.Add(BGroupEditor.UpdateCommand(Sem.GroupEditor.GroupId == (string)i[Sem.GroupEditor.GroupId], updateArray.ToArray()));
                if ((int)i[Sem.GroupEditor.Tag] == 0)
                {
                    // The Tag row records the destination plan as parent and 0 for the group
                    // parent.
                    aCommands.Add(Sem.Tag.Insert(BTag.GetParameter((long)i[Sem.GroupEditor.GroupId],0, planID, ETagType.Update, ELocalMateriayType.Group, newLocalStatus)));
                }
            }
            catch (Exception e2)
            {
                // An exception here is logged, and the group's commands up to that point remain in
                // the shared list.
                Log4Helper.mCommonLogger.Error($"导入单元报错", e2);
            }

        }
        /// <summary>
        /// 导入关键词，根据groupid
        /// </summary>
        /// <returns></returns>
        private void ImportKeyword(DBIndex sourceIndex, long oldgroupId, long newGroupID, long planId, bool isAdd)
        {
            try
            {
                // Cancel is checked again because this runs in a parallel branch after the group
                // loop's own check.
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                List<Command> mImportCmds = new List<Command>();
                //数据全覆盖替换掉了，查询出原有的关键词列表
                DataReader reader = BKeyword.SelectByGroup(sourceIndex.ID, oldgroupId, BKeyword.mAllColumn, mSelect.PlatformType);
                int count = 0;
                foreach (var row in reader.Read())
                {
                    count++;
                    //判断取消
                    if (!BTag.Report(mProgress, mTagDefault, ref count, 10000))
                    {
                        break;
                    }
                    // Validation runs before the lookup. The insert path uses its serialized form,
                    // and the update path merges the raw results.
                    var result = KeywordValid.ValidModel(row, mAccId);
                    string aLocalStatus = string.Empty;
                    if (result.Count > 0)
                    {
                        aLocalStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(result));
                    }
                    // A keyword is matched by the tag ID of its text within the destination group.
                    long tag = BTag.GetTagID((string)row[Sem.KeywordEditor.Keyword]);
                    // Under a new group no lookup is made, and every keyword takes the insert
                    // path.
                    var destData = isAdd ? null : BKeyword.CheckKeywordExist(mAccIndex, newGroupID, tag, BKeyword.mAllColumn);
                    if (destData == null)
                    {
                        long _newId = 0;
                        // Insert or Auto only. In Update mode a missing keyword is skipped.
                        if (mSelect.Setting.ImportOpt == ImportOperat.Insert || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            _newId = AddMaterialID.GetAddIDBatch(this.mAccId, ELocalMateriayType.Keyword);
                            // Three rows per new keyword: the editor row from the source, a list
                            // row linking it to the new group and plan, and a Tag row of type Add
                            // naming both parents.
                            mImportCmds.Add(Sem.KeywordEditor.Insert(BKeywordEditor.GetCopyAddParameter(row, _newId, BKeyword.mAllColumn, mSelect, aLocalStatus, mAccId, true)));
                            mImportCmds.Add(Sem.KeywordList.Insert(BKeywordList.GetInsertPara(_newId, newGroupID, planId, (string)row[Sem.KeywordEditor.Keyword])));
                            mImportCmds.Add(Sem.Tag.Insert(BTag.GetParameter(_newId, newGroupID, planId, ETagType.Add, ELocalMateriayType.Keyword, aLocalStatus)));
                        }
                    }
                    else
                    {
                        // An existing keyword is updated only for Update or Auto.
                        if (mSelect.Setting.ImportOpt == ImportOperat.Update || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                        {
                            // newGroupID goes in as the group parent of the Tag row that the
                            // update may queue.
                            UpateExecute(row, destData.Value, newGroupID, mSelect, planId, result, ref mImportCmds);
                        }
                    }
                    BTag.ExequteCommand(mImportCmds, mAccIndex, 10000);
                    // Recorded for every keyword row reached, whether or not a command was queued.
                    // Import passes these group IDs to BKeywordEditor.UpdateTagRepeat.
                    mNewIdKeywordsUpdate[newGroupID] = newGroupID;
                }
                // Passes on the keyword commands still queued after the loop ends or is cancelled.
                BTag.ExequteCommand(mImportCmds, mAccIndex, 0);
                //判断取消
                BTag.Report(mProgress, mTagDefault, ref count, 0);
            }
            catch (Exception e)
            {
                // Logged only, so a keyword failure does not stop the idea branch or the remaining
                // groups.
                Log4Helper.mCommonLogger.Error($"导入关键词报错", e);
            }
        }
        /// <summary>
        /// 导入关键词，待更新
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        /// <param name="aNewKeyword"></param>
        /// <param name="aSelect"></param>
        /// <param name="planId"></param>
        /// <param name="result"></param>
        /// <param name="aCommands"></param>
        private void UpateExecute(DataReaderItem e, DataReaderItem i, long aNewKeyword, ImportSelectResult aSelect, long planId, List<ValidResult> result, ref List<Command> aCommands)
        {
            try
            {
                ParameterArray updateArray = new ParameterArray();
                // Unlike the plan and group versions, the keyword status is merged here directly
                // rather than through CsvImportHelper.ConvertLocalErrors.
                string localStatus = (string)i[Sem.KeywordEditor.LocalStatus];
                // A null deserialization result becomes an empty list, so the merge below always
                // has a list to work on.
                List<LocalStatusModel> tem = MyJson.Deserialize<List<LocalStatusModel>>(localStatus) ?? new List<LocalStatusModel>();
                // Stays empty when LocalStatus is not rewritten, and the Tag row below then
                // carries an empty status.
                string newLocalStatus = string.Empty;
                // For keywords, a validation result replaces the stored error of its column or is
                // added when that column has none. When the stored status is empty and there are
                // no new errors, LocalStatus is not written at all.
                if (!String.IsNullOrEmpty(localStatus) || result.Count > 0)
                {
                    foreach (var item in result)
                    {
                        var aModel = tem.Find(m => m.ColumnName.Equals(item.ColumnName));
                        if (aModel != null)
                        {
                            tem.Remove(aModel);
                        }
                        tem.Add(new LocalStatusModel() { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                    }
                    // Stored errors for columns absent from the new results are kept. The whole
                    // list is serialized again.
                    newLocalStatus = MyJson.SerializeObject(tem);
                    updateArray.Add(Sem.KeywordEditor.LocalStatus, newLocalStatus);
                }
                //更新其他字段
                foreach (SqlColumn column in BKeyword.mAllColumn)
                {
                    //跳过本地状态列
                    if (column.Name.ToLower().Contains("local"))
                        continue;
                    //跳过主键ID
                    if (column.Name.ToLower().Equals(Sem.KeywordEditor.KeywordId.Name.ToLower()))
                        continue;
                    // The Tag column is excluded so the source's value never overwrites it. It is
                    // set only by the rule below.
                    if (column.Name.ToLower().Equals(Sem.KeywordEditor.Tag.Name.ToLower()))
                        continue;
                    //url独立处理
                    if (column.Name.ToLower().Equals(Sem.KeywordEditor.MobileDestinationUrl.Name.ToLower()))
                    {
                        continue;
                    }
                    if (column.Name.ToLower().Equals(Sem.KeywordEditor.PcDestinationUrl.Name.ToLower()))
                    {
                        continue;
                    }
                    // With ParameterOpt Yes, the destination's stored mobile and PC URLs are
                    // rebuilt with their configured parameters. With No, the parameters are
                    // stripped. Other options leave both URLs alone.
                    if (aSelect != null && aSelect.Setting.ParameterOpt == ParameterOperat.Yes)
                    {
                        string url1 = ToParameterUrl((string)i[Sem.KeywordEditor.MobileDestinationUrl], DafaultValueConfig.mMPara);
                        updateArray.Add(Sem.KeywordEditor.MobileDestinationUrl, url1);
                        string url2 = ToParameterUrl((string)i[Sem.KeywordEditor.PcDestinationUrl], DafaultValueConfig.mPCPara);
                        updateArray.Add(Sem.KeywordEditor.PcDestinationUrl, url2);
                    }
                    else if (aSelect != null && aSelect.Setting.ParameterOpt == ParameterOperat.No)
                    {
                        string url1 = RemoveParameterUrl((string)i[Sem.KeywordEditor.MobileDestinationUrl]);
                        updateArray.Add(Sem.KeywordEditor.MobileDestinationUrl, url1);
                        string url2 = RemoveParameterUrl((string)i[Sem.KeywordEditor.PcDestinationUrl]);
                        updateArray.Add(Sem.KeywordEditor.PcDestinationUrl, url2);
                    }
                    // Other columns are written only when CheckParameter returns a non-null value
                    // for the source and destination pair.
                    object value = CsvImportHelper.CheckParameter(column, e[column], i[column]);
                    if (value != null)
                    {
                        BTag.AddPara(column.Column, value, ref updateArray);
                    }
                }
                // Nothing is queued when neither LocalStatus nor any column produced an entry.
                if (updateArray.Count == 0)
                {
                    return;
                }
                // Same Tag rule as for plans and groups.
                if ((int)i[Sem.KeywordEditor.Tag] == 0)
                {
                    updateArray.Add(Sem.KeywordEditor.Tag, 2);
                }
                aCommands.Add(BKeywordEditor.UpdateCommand(Sem.KeywordEditor.KeywordId == (string)i[Sem.KeywordEditor.KeywordId], updateArray.ToArray()));
                if ((int)i[Sem.KeywordEditor.Tag] == 0)
                {
                    // The Tag row names the keyword with its destination group and plan as
                    // parents.
                    aCommands.Add(Sem.Tag.Insert(BTag.GetParameter((long)i[Sem.KeywordEditor.KeywordId], aNewKeyword, planId, ETagType.Update, ELocalMateriayType.Keyword, newLocalStatus)));
                }

            }
            catch (Exception e2)
            {
                Log4Helper.mCommonLogger.Error($"导入关键词报错", e2);
            }

        }
        /// <summary>
        /// 导入创意，根据groupid
        /// </summary>
        /// <returns></returns>
        private void ImportFeed(DBIndex sourceIndex, long oldgroupId, long newGroupID, long planId)
        {
            try
            {
                // Cancel is checked before the source query, as in the keyword branch that runs
                // alongside this one.
                if (mProgress != null && mProgress.IsCancel)
                {
                    return;
                }
                // Ideas are read from the source by the source group ID.
                DataReader reader = BIdea.SelectByGroup(sourceIndex.ID, oldgroupId, BIdea.mAllColumn, mSelect.PlatformType);
                List<Command> mImportCmds = new List<Command>();
                int count = 0;
                foreach (var row in reader.Read())
                {
                    count++;
                    //判断取消
                    if (!BTag.Report(mProgress, mTagDefault, ref count, 10000))
                    {
                        break;
                    }
                    // Validation errors become the LocalStatus of both the editor row and the Tag
                    // row.
                    var result = IdeaValid.ValidModel(row, mAccId);
                    string aLocalStatus = string.Empty;
                    if (result.Count > 0)
                    {
                        aLocalStatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(result));
                    }
                    long newFeedID = 0;
                    // No existence check is made: in Insert or Auto mode every source idea is
                    // inserted under a new ID, and in Update mode no idea is written.
                    if (mSelect.Setting.ImportOpt == ImportOperat.Insert || mSelect.Setting.ImportOpt == ImportOperat.Auto)
                    {
                        newFeedID = AddMaterialID.GetAddIDBatch(mAccId, ELocalMateriayType.Idea);
                        mImportCmds.Add(Sem.IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(row, newFeedID, BIdea.mAllColumn, mSelect, aLocalStatus, mAccId)));
                        // The idea list row takes the new group and plan plus the title and two
                        // descriptions copied from the source row.
                        mImportCmds.Add(Sem.IdeaList.Insert(BIdeaList.GetParameter(newFeedID, newGroupID, planId, (string)row[Sem.IdeaEditor.Title], (string)row[Sem.IdeaEditor.Description1], (string)row[Sem.IdeaEditor.Description2], 0)));
                        mImportCmds.Add(Sem.Tag.Insert(BTag.GetParameter(newFeedID, newGroupID, planId, ETagType.Add, ELocalMateriayType.Idea, aLocalStatus)));
                    }
                    BTag.ExequteCommand(mImportCmds, mAccIndex, 10000);
                    // Recorded for every idea row reached, whether or not anything was inserted.
                    mNewIdIdeasUpdate[newGroupID] = newGroupID;
                }
                // Passes on the idea commands still queued after the loop ends or is cancelled.
                BTag.ExequteCommand(mImportCmds, mAccIndex, 0);
                BTag.Report(mProgress, mTagDefault, ref count, 0);
            }
            catch (Exception e)
            {
                Log4Helper.mCommonLogger.Error($"导入创意报错", e);
            }
        }
        /// <summary>
        /// 导入创意，待更新
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        /// <param name="aNewIdeaId"></param>
        /// <param name="aSelect"></param>
        /// <param name="planId"></param>
        /// <param name="result"></param>
        /// <param name="aCommands"></param>
        private void UpateIdeaExecute(DataReaderItem e, DataReaderItem i, long aNewIdeaId, ImportSelectResult aSelect, long planId, List<ValidResult> result,ref List<Command> aCommands)
        {
            try
            {
                ParameterArray updateArray = new ParameterArray();
                string localStatus = (string)i[Sem.IdeaEditor.LocalStatus];
                List<LocalStatusModel> tem = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string newLocalStatus = CsvImportHelper.ConvertLocalErrors(localStatus, result);
                if (!CsvImportHelper.CheckErrors(localStatus, newLocalStatus))
                {
                    updateArray.Add(Sem.IdeaEditor.LocalStatus, newLocalStatus);
                }
                //更新其他字段
                foreach (SqlColumn column in BIdea.mAllColumn)
                {
                    //跳过本地状态列
                    if (column.Name.ToLower().Contains("local"))
                        continue;
                    //跳过主键ID
                    if (column.Name.ToLower().Equals(Sem.IdeaEditor.IdeaId.Name.ToLower()))
                        continue;
                    if (column.Name.ToLower().Equals(Sem.IdeaEditor.Tag.Name.ToLower()))
                        continue;
                    //url独立处理
                    if (column.Name.ToLower().Equals(Sem.IdeaEditor.MobileDestinationUrl.Name.ToLower()))
                    {
                        continue;
                    }
                    if (column.Name.ToLower().Equals(Sem.IdeaEditor.PcDestinationUrl.Name.ToLower()))
                    {
                        continue;
                    }
                    if (aSelect != null)
                    {
                        if (aSelect.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            string url1 = ToParameterUrl((string)i[Sem.IdeaEditor.MobileDestinationUrl], DafaultValueConfig.mMPara);
                            updateArray.Add(Sem.IdeaEditor.MobileDestinationUrl, url1);
                            string url2 = ToParameterUrl((string)i[Sem.IdeaEditor.PcDestinationUrl], DafaultValueConfig.mPCPara);
                            updateArray.Add(Sem.IdeaEditor.PcDestinationUrl, url2);
                        }
                        else
                        {
                            string url1 = RemoveParameterUrl((string)i[Sem.IdeaEditor.MobileDestinationUrl]);
                            updateArray.Add(Sem.IdeaEditor.MobileDestinationUrl, url1);
                            string url2 = RemoveParameterUrl((string)i[Sem.IdeaEditor.PcDestinationUrl]);
                            updateArray.Add(Sem.IdeaEditor.PcDestinationUrl, url2);
                        }
                    }
                    object value = CsvImportHelper.CheckParameter(column, e[column], i[column]);
                    if (value != null)
                    {
                        BTag.AddPara(column.Column, value, ref updateArray);
                    }
                }
                if (updateArray.Count == 0)
                {
                    return;
                }
                if ((int)i[Sem.IdeaEditor.Tag] == 0)
                {
                    updateArray.Add(Sem.IdeaEditor.Tag, 2);
                }
                aCommands.Add(BIdeaEditor.UpdateCommand(Sem.IdeaEditor.IdeaId == (string)i[Sem.IdeaEditor.IdeaId], updateArray.ToArray()));
                if ((int)i[Sem.IdeaEditor.Tag] == 0)
                {
                    aCommands.Add(Sem.Tag.Insert(BTag.GetParameter((long)i[Sem.IdeaEditor.IdeaId], aNewIdeaId, planId, ETagType.Update, ELocalMateriayType.Idea, newLocalStatus)));
                }
            }
            catch (Exception e2)
            {
                Log4Helper.mCommonLogger.Error($"导入创意报错", e2);
            }
        }
        /// <summary>
        /// 处理url重复参数等问题 先去Parameter参数,最后统一添加Parameter参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private static string ToParameterUrl(string url, string parameter)
        {
            // Null, empty and the CSV default marker all give an empty URL rather than one with
            // only parameters.
            if (url == null || url.Equals("") || url.Equals(DafaultValueConfig.mCsvDefaultConfig))
            {
                return "";
            }
            string orginUrl = url;
            string orginParam = parameter;
            string orginStr = orginUrl;
            string groupStr1 = String.Empty;
            // Everything from the first mCsvSplitKey onward is cut off, left out of the rewrite,
            // and added back unchanged at the end.
            if (url.Contains(DafaultValueConfig.mCsvSplitKey))
            {
                int splitIndex1 = orginStr.IndexOf(DafaultValueConfig.mCsvSplitKey);
                groupStr1 = orginStr.Substring(splitIndex1);
                orginStr = orginStr.Substring(0, splitIndex1);
            }
            // The query starts at the first "?". When there is none, "&#" is taken as the start
            // instead.
            int index = orginStr.IndexOf("?");
            if (index == -1)
            {
                index = orginStr.IndexOf("&#");
            }
            // No query marker: the parameter is appended after a new "?". Example: "page" gives
            // "page?" + parameter + tail.
            if (index == -1)
            {
                return orginStr + "?" + parameter + groupStr1;
            }
            string mainStr = orginStr.Substring(index + 1);
            // The URL ends in its marker, so the parameter is appended directly. Example: "page?"
            // gives "page?" + parameter.
            if (String.IsNullOrEmpty(mainStr))
            {
                return orginStr + parameter + groupStr1;
            }
            // Here the head keeps the marker character, so the rebuilt query follows it directly.
            string head = orginStr.Substring(0, index + 1);
            string[] tempArray = mainStr.Split('&');
            string sum = string.Empty;
            for (int i = 0; i < tempArray.Length; i++)
            {
                // Query parts that begin with mUtmKey and empty parts are dropped. The rest are
                // joined, each followed by mSpticKey.
                if (!tempArray[i].StartsWith(DafaultValueConfig.mUtmKey) && !String.IsNullOrEmpty(tempArray[i]))
                {
                    sum += tempArray[i];
                    sum += DafaultValueConfig.mSpticKey;
                }
            }
            // Only the final character of the joined string is removed.
            if (sum.Length > 0)
            {
                int index2 = sum.Length - 1;
                sum = sum.Substring(0, index2);
            }
            // When every part was dropped, only the parameter follows the head.
            if (String.IsNullOrEmpty(sum))
            {
                return head + orginParam + groupStr1;
            }
            // The parameter comes first, then the kept parts. Example: "page?x=1&y=2" with no
            // mUtmKey parts becomes "page?" + parameter + mSpticKey + "x=1" + mSpticKey + "y=2".
            sum = orginParam + DafaultValueConfig.mSpticKey + sum;
            string str = head + sum;
            if (!string.IsNullOrEmpty(groupStr1))
            {
                str = str + groupStr1;
            }
            return str;
        }
        /// <summary>
        /// 处理url重复参数等问题 只去Parameter参数
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static string RemoveParameterUrl(string url)
        {
            // Same empty handling as ToParameterUrl: null, empty and the CSV default marker all
            // give an empty string.
            if (url == null || url.Equals("") || url.Equals(DafaultValueConfig.mCsvDefaultConfig))
            {
                return "";
            }
            string orginUrl = url;
            string orginStr = orginUrl;
            string resultStr = "";
            string groupStr1 = String.Empty;
            // The same tail split: everything from the first mCsvSplitKey is cut off and added
            // back unchanged.
            if (url.Contains(DafaultValueConfig.mCsvSplitKey))
            {
                int splitIndex1 = orginStr.IndexOf(DafaultValueConfig.mCsvSplitKey);
                groupStr1 = orginStr.Substring(splitIndex1);
                orginStr = orginStr.Substring(0, splitIndex1);
            }
            int index = orginStr.IndexOf("?");
            if (index == -1)
            {
                index = orginStr.IndexOf("&#");
            }
            // No query marker: the URL comes back unchanged, with its tail.
            if (index == -1)
            {
                resultStr = orginStr;
                if (!string.IsNullOrEmpty(groupStr1))
                {
                    resultStr = resultStr + groupStr1;
                }
                return resultStr;
            }
            string mainStr = orginStr.Substring(index + 1);
            // An empty query also comes back unchanged, marker included.
            if (String.IsNullOrEmpty(mainStr))
            {
                resultStr = orginStr;
                if (!string.IsNullOrEmpty(groupStr1))
                {
                    resultStr = resultStr + groupStr1;
                }
                return resultStr;
            }
            // Unlike ToParameterUrl, the head here excludes the marker, and "?" is added back only
            // when parts remain.
            string head = orginStr.Substring(0, index);
            string[] tempArray = mainStr.Split('&');
            string sum = string.Empty;
            for (int i = 0; i < tempArray.Length; i++)
            {
                // The same filter as in ToParameterUrl: parts beginning with mUtmKey and empty
                // parts are dropped.
                if (!tempArray[i].StartsWith(DafaultValueConfig.mUtmKey) && !String.IsNullOrEmpty(tempArray[i]))
                {
                    sum += tempArray[i];
                    sum += DafaultValueConfig.mSpticKey;
                }
            }
            if (sum.Length > 0)
            {
                int index2 = sum.Length - 1;
                sum = sum.Substring(0, index2);
            }
            // When every part was dropped, the result ends at the head with no marker. Example: a
            // URL whose only query part begins with mUtmKey loses its "?".
            if (String.IsNullOrEmpty(sum))
            {
                resultStr = head;
                if (!string.IsNullOrEmpty(groupStr1))
                {
                    resultStr = resultStr + groupStr1;
                }
                return resultStr;
            }
            // The kept parts always follow a "?", even when the query started at "&#".
            string str = head + "?" + sum;
            if (!string.IsNullOrEmpty(groupStr1))
            {
                str = str + groupStr1;
            }
            return str;
        }
    }
}
