/*
 * Copies the selected plans of a source account, with their groups, keywords and ideas, into the
 * destination account given to the constructor. Import calls ImportPlan, which for each plan calls
 * ImportGroup, which for each group runs ImportKeyword and ImportIdea in parallel. At each level,
 * a record is matched in the destination by a hash of its old plan ID or its name, then either
 * inserted (with a history row and an Add tag) or updated column by column (with an Update tag),
 * as the import setting allows. Commands go into per-level lists handed to BTag.ExequteCommand.
 * The IDs of the plans, groups and keyword groups touched here are collected in concurrent
 * dictionaries, and Import uses them at the end to refresh repeat tags.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    using static Prilarix.Data.V3.Sem;
    public class SogouAccountImport
    {
        /// <summary>
        /// Lock object; its value comes from MyGuid.NewGuid.
        /// </summary>
        private Object _ObjLock = MyGuid.NewGuid();

        /// <summary>
        /// Progress sink used for reporting and cancellation. The lower levels test it for null
        /// before reading IsCancel, so it may be absent.
        /// </summary>
        private Prilarix.Common.Progress _progress = null;

        /// <summary>
        /// User selection and settings: source platform and account, the selected plans, and the
        /// insert, update, negative-word and URL-parameter options read at every level.
        /// </summary>
        private ImportSelectResult _mResult = null;
        /// <summary>
        /// Table index of the destination account, built with platform 0. The source index in
        /// ImportPlan is built from the selection's platform type instead.
        /// </summary>
        private DBIndex _destinationIndex = null;


        /// <summary>
        /// 账户ID
        /// </summary>
        private long _destAccID = 0;

        /// <summary>
        /// 账户账户名
        /// </summary>
        private string _destAccName;

        /// <summary>
        /// Title passed to every BTag.Report call, so all levels report under the same heading.
        /// </summary>
        private static string _reportTitle = "Import";

        #region 被操作过的物料

        //操作过的计划
        ConcurrentDictionary<long, long> _DicAffectedPlans = new ConcurrentDictionary<long, long>();
        //操作过的创意
        List<long> _AffectedIdeaGroups = new List<long>();
        //操作过的关键词
        ConcurrentDictionary<long, long> _DicAffectedKeywordGroups = new ConcurrentDictionary<long, long>();
        //操作过的关键词
        List<long> _AffectedKeywordGroups = new List<long>();
        //操作过的单元
        ConcurrentDictionary<long, long> _DicAffectedGroups = new ConcurrentDictionary<long, long>();
        //操作过的单元
        List<long> _AffectedGroups = new List<long>();
        //操作过的创意
        ConcurrentDictionary<long, long> _DicAffectedIdeaGroups = new ConcurrentDictionary<long, long>();
        //操作过的计划
        List<long> _AffectedIdeaPlans = new List<long>();

        #endregion

        /// <summary>
        /// Stores the progress sink, the destination account ID and name, and the selection. It
        /// also derives the destination table index once, so every later query and command uses the
        /// same index.
        /// </summary>
        public SogouAccountImport(Prilarix.Common.Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            _progress = aProgress;
            _mResult = aResult;
            _destinationIndex = DBKeyHelper.GetTableIndex(0, aAcc);
            _destAccID = aAcc;
            _destAccName = aAccName;
        }

        /// <summary>
        /// Runs the whole import and then refreshes repeat tags only for the kinds of records that
        /// were touched. Plans are refreshed across the whole index, while groups and keyword
        /// groups are refreshed for the collected IDs only. SetUUID runs last, after all new
        /// material IDs have been taken.
        /// </summary>
        public ImportResult Import()
        {
            ImportResult result = new ImportResult { Result = true };

            try
            {
                // ImportPlan catches its own failures and per-plan errors, so the code below still
                // runs after a failed plan. The result returned is the one ImportPlan produced.
                result = ImportPlan();

                if (_DicAffectedPlans.Count > 0)
                {
                    // The dictionaries are used as sets: each key is also its own value. Only
                    // their counts and keys are read here.
                    BPlanEditor.UpdateTagRepeat(_destinationIndex);
                }

                if (_DicAffectedGroups.Count > 0)
                {
                    BGroupEditor.UpdateTagRepeat(_destinationIndex, _DicAffectedGroups.Keys.ToList());
                }

                if (_DicAffectedKeywordGroups.Count > 0)
                {
                    BKeywordEditor.UpdateTagRepeat(_destinationIndex, _DicAffectedKeywordGroups.Keys.ToList());
                }

                AddMaterialID.SetUUID(_destAccID);
                return result;
            }
            catch (Exception e)
            {
                // An exception from the tag refresh or SetUUID calls lands here. ImportPlan's
                // result is then replaced by the exception message.
                LogHelper.mLogger.Error("导入阿里巴巴开发失败", e);
                result.Result = false;
                result.Message = e.Message;
                return result;
            }
        }

        /// <summary>
        /// 导入账户
        /// </summary>
        private ImportResult ImportPlan()
        {
            ImportResult result = new ImportResult { Result = true };

            try
            {
                // One command list is shared by every plan in the loop and is passed to
                // ExequteCommand after each plan.
                List<Command> cmds = new List<Command>();

                // Source rows are read through this index, built from the source platform type and
                // the source account ID in the selection.
                DBIndex sourceIndex = DBKeyHelper.GetTableIndex((int)_mResult.PlatformType, _mResult.PlanSelect.AccID);

                //获取选中的计划
                List<long> destPlanId = _mResult.PlanSelect.DicSelectPlans.Keys.ToList();

                // The destination account's region target is read once and passed into the copy
                // parameters of each inserted plan.
                DataReaderItem? rAccount = BAccount.GetAccountReader(_destAccID, new SqlColumn[] { Account.RegionTarget });
                string strDestAccRegionTarget = (string)rAccount.Value[Account.RegionTarget];

                int rowID = 0;
                // The keys of DicSelectPlans identify source plans: each key is used to read the
                // plan from the source account. The values are the old plan ID strings used for
                // matching.
                foreach (var destPlan in destPlanId)
                {
                    rowID++;

                    try
                    {
                        // Report receives rowID by reference, and a false result stops the loop
                        // over plans.
                        if (!BTag.Report(_progress, _reportTitle, ref rowID, 10000))
                        {
                            break;
                        }

                        //取出指定源计划的数据
                        DataReaderItem? rSource = BPlan.SelectSingePlan(_mResult.PlanSelect.AccID, destPlan, BPlan.mAllSource, _mResult.PlatformType);
                        if (!rSource.HasValue) continue;
                        //旧版ID
                        string planID = string.Empty;
                        // The key comes from the same dictionary's key list, so the lookup finds
                        // the old ID string. That string is the input to the hash used to match
                        // the destination plan.
                        _mResult.PlanSelect.DicSelectPlans.TryGetValue(destPlan, out planID);
                        long tagpid = BTag.GetSimpleHashPid(planID);

                        //在实际账户中，取出指定源计划根据名称相同的计划数据
                        DataReaderItem? rDestination = BPlan.GetPlanEditItem(_destinationIndex, tagpid, BPlan.mAllSource);

                        // Holds the destination plan ID: a newly allocated one on insert, or the
                        // matched plan's PlanId on update. It becomes the parent ID for every
                        // group imported below.
                        long newAddIDTemp = 0;//原始感知ID 解决
                        // Tells ImportGroup that the destination plan is new, so no group lookup
                        // is done under it.
                        bool isInsert = false;//是否插入新物料
                        //新建
                        if (!rDestination.HasValue)
                        {
                            isInsert = true;
                            // An unmatched plan is inserted only when ImportOpt is Insert or
                            // Default. With Update, nothing is queued for it.
                            if (_mResult.Setting.ImportOpt == ImportOperat.Insert ||
                            _mResult.Setting.ImportOpt == ImportOperat.Default)
                            {
                                //空配置
                                NegativeWordModel noconfigModel = null;
                                // With the Ignore option, a new plan gets this fixed negative-word
                                // text and zero counts. With any other option, the model stays
                                // null for validation and for the copy parameters.
                                if (_mResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                                {
                                    noconfigModel = new NegativeWordModel();
                                    noconfigModel.NegativeWords = "册除";
                                    noconfigModel.ExactNegativeWords = "册除";
                                    noconfigModel.NegativeWordsCount = 0;
                                    noconfigModel.ExactNegativeWordsCount = 0;
                                }
                                //新物料ID
                                newAddIDTemp = AddMaterialID.GetAddIDBatch(_destAccID, ELocalMateriayType.Plan);

                                List<ValidResult> results = PlanValid.ValidModel(rSource.Value, _destAccID, noconfigModel, false);
                                string localstatus = string.Empty;
                                // The local status stays empty when validation reports nothing.
                                // Otherwise it is the JSON of the error models, and it is stored
                                // both on the plan row and on its tag.
                                if (results.Count > 0)
                                {
                                    localstatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(results));
                                }

                                //新增
                                cmds.Add(PlanEditor.Insert(BPlanEditor.GetCopyAddParameter(rSource.Value, planID, newAddIDTemp, BPlan.mAllSource, noconfigModel, _mResult, strDestAccRegionTarget, localstatus)));

                                //插入计划历史
                                cmds.Add(BPlanList.InsertCommand(_destinationIndex, newAddIDTemp, planID));

                                //插入Tag
                                cmds.Add(Tag.Insert(BTag.GetParameter(newAddIDTemp, 0, 0, ETagType.Add, ELocalMateriayType.Plan, localstatus)));
                            }

                        }
                        else//更新
                        {
                            //获取新增计划的ID
                            newAddIDTemp = (long)rDestination.Value[PlanEditor.PlanId];

                            // A matched plan is updated only when ImportOpt is Update or Default.
                            if (_mResult.Setting.ImportOpt == ImportOperat.Update ||
                                _mResult.Setting.ImportOpt == ImportOperat.Default)
                            {
                                NegativeWordModel noconfigModel = null;
                                // Ignore keeps the destination's own negative words and counts.
                                // Sum merges destination and source words, and SumNegativeWords
                                // returns each merged count through its out argument. Any other
                                // option leaves the model null, so UpdatePlan compares the source
                                // values as they are.
                                switch (_mResult.Setting.NoWord1Opt)
                                {
                                    case NoWordOperat.Ignore:
                                        noconfigModel = new NegativeWordModel();
                                        noconfigModel.NegativeWords = (string)rDestination.Value[PlanEditor.NegativeWords];
                                        noconfigModel.ExactNegativeWords = (string)rDestination.Value[PlanEditor.ExactNegativeWords];
                                        noconfigModel.NegativeWordsCount = (int)rDestination.Value[PlanEditor.NegativeWordsCount];
                                        noconfigModel.ExactNegativeWordsCount = (int)rDestination.Value[PlanEditor.ExactNegativeWordsCount];
                                        break;
                                    case NoWordOperat.Sum:
                                        noconfigModel = new NegativeWordModel();
                                        int count1 = 0;
                                        noconfigModel.NegativeWords = CsvImportHelper.SumNegativeWords((string)rDestination.Value[PlanEditor.NegativeWords], (string)rSource.Value[PlanEditor.NegativeWords], out count1);
                                        noconfigModel.NegativeWordsCount = count1;
                                        int count2 = 0;
                                        noconfigModel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)rDestination.Value[PlanEditor.ExactNegativeWords], (string)rSource.Value[PlanEditor.ExactNegativeWords], out count2);
                                        noconfigModel.ExactNegativeWordsCount = count2;
                                        break;
                                }
                                List<ValidResult> results = PlanValid.ValidModel(rSource.Value, _destAccID, noconfigModel, false);
                                // UpdatePlan adds its commands to the same list through the ref
                                // argument.
                                UpdatePlan(rSource.Value, rDestination.Value, results, noconfigModel, ref cmds);
                            }
                        }
                        // The plan ID is recorded for each plan read from the source, whichever
                        // branch ran, so Import will refresh plan repeat tags.
                        _DicAffectedPlans[newAddIDTemp] = newAddIDTemp;

                        //导入单元
                        ImportGroup(sourceIndex, destPlan, newAddIDTemp, isInsert);

                        // Inside the loop 10000 is passed as the last argument, and after it 0.
                        BTag.ExequteCommand(cmds, _destinationIndex, 10000);
                    }
                    catch (Exception exp)
                    {
                        // Only the message is logged. The code after the catch still passes the
                        // list to ExequteCommand and reports, so commands queued before the
                        // failure are not dropped from the list.
                        LogHelper.mLogger.Error(exp.Message);
                    }
                    BTag.ExequteCommand(cmds, _destinationIndex, 0);
                    BTag.Report(_progress, _reportTitle, ref rowID, 0);
                }
                return result;
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("导入阿里巴巴计划失败", exp);
                result.Result = false;
                result.Message = exp.Message;
                return result;
            }
        }

        /// <summary>
        /// 更新方案
        /// </summary>
        /// <param name="rSource"></param>
        /// <param name="rTarget"></param>
        /// <param name="cmds"></param>
        void UpdatePlan(DataReaderItem rSource, DataReaderItem rTarget, List<ValidResult> errors, NegativeWordModel noconfigModel, ref List<Command> cmds)
        {
            ParameterArray pAry = new ParameterArray();

            string localstatus = (string)rTarget[PlanEditor.LocalStatus];
            // The new error codes are built from the stored status and the validation results. The
            // status column is written only when CheckErrors reports a difference between them.
            string newerrorCodes = CsvImportHelper.ConvertLocalErrors(localstatus, errors);
            if (!CsvImportHelper.CheckErrors(localstatus, newerrorCodes))
            {
                pAry.Add(PlanEditor.LocalStatus, newerrorCodes);
            }

            //更新物料属性(匹配替换本地物料属性)
            foreach (var column in BPlan.mAllSource)
            {
                // Columns whose lower-cased name contains "shuangjia" are compared directly from
                // the source and added as strings through pAry.Add, without the negative-word
                // override.
                if (column.Name.ToLower().Contains("shuangjia"))
                {
                    object o2 = CsvImportHelper.CheckParameter(column, rSource[column], rTarget[column]);
                    if (o2 != null)
                    {
                        pAry.Add(column.Column, o2.ToString());
                    }
                }
                else if (column.Name.ToLower().Contains("unit") || column.Name.ToLower().Equals(PlanEditor.PlanId.Name.ToLower()) || column.Name.ToLower().Equals(PlanEditor.Tag.Name.ToLower()))
                {
                    //单元信息、物料ID、导入状态 不比较 不需要直接复制
                }
                else
                {
                    // Other columns take the source value, except the four negative-word columns:
                    // when a model was built, they take its Ignore or Sum result instead.
                    object o = rSource[column];

                    if (noconfigModel != null)
                    {
                        if (column.Name.Equals(PlanEditor.NegativeWords.Name))
                        {
                            o = noconfigModel.NegativeWords;
                        }

                        if (column.Name.Equals(PlanEditor.NegativeWordsCount.Name))
                        {
                            o = noconfigModel.NegativeWordsCount;
                        }

                        if (column.Name.Equals(PlanEditor.ExactNegativeWords.Name))
                        {
                            o = noconfigModel.ExactNegativeWords;
                        }

                        if (column.Name.Equals(PlanEditor.ExactNegativeWordsCount.Name))
                        {
                            o = noconfigModel.ExactNegativeWordsCount;
                        }
                    }

                    // CheckParameter compares the candidate with the destination's value. A null
                    // result means the column is left out of the update.
                    object o2 = CsvImportHelper.CheckParameter(column, o, rTarget[column]);
                    if (o2 != null)
                    {
                        BTag.AddPara(column.Column, o2, ref pAry);
                    }
                }

            }

            // Returning here means an unchanged plan gets neither an update command nor a tag, and
            // keeps its current Tag value.
            if (pAry.Count == 0)
            {
                return;
            }

            // A plan whose Tag is 0 is marked Update, and below it gets a new Update tag row. A
            // non-zero Tag is kept as it is, and no second tag row is added.
            if ((int)rTarget[PlanEditor.Tag] == 0)
            {
                pAry.Add(PlanEditor.Tag, (int)ETagType.Update);
            }

            cmds.Add(BPlanEditor.UpdateCommand(PlanEditor.PlanId == (string)rTarget[PlanEditor.PlanId], pAry.ToArray()));

            //打导入系统标记
            if ((int)rTarget[PlanEditor.Tag] == 0)
            {
                cmds.Add(Tag.Insert(BTag.GetParameter((long)rTarget[PlanEditor.PlanId], 0, 0, ETagType.Update, ELocalMateriayType.Plan, newerrorCodes)));
            }
        }

        /// <summary>
        /// 导入单元
        /// </summary>
        void ImportGroup(DBIndex sourceIndex, long sourcePreID, long newAddPreID, bool isAddPlan)
        {
            try
            {
                // Cancellation is checked once before the group read. Inside the loop, only
                // Report's result can stop it.
                if (_progress != null && _progress.IsCancel) return;

                DataReader dr = BGroup.SelectByPlanId(sourceIndex.ID, sourcePreID, BGroup.mAllSource.ToArray(), _mResult.PlatformType);
                List<Command> cmds = new List<Command>();
                int rowID = 0;
                foreach (var group in dr.Read())
                {
                    rowID++;
                    if (!BTag.Report(_progress, _reportTitle, ref rowID, 10000))
                    {
                        break;
                    }
                    //获取旧版ID
                    long tagpid = BTag.GetSimpleHashPid((string)group[GroupEditor.GroupName]);

                    DataReaderItem? rDestination = null;

                    // A plan inserted in this run has no groups yet, so the lookup is skipped and
                    // every group takes the insert branch.
                    if (!isAddPlan)
                    {
                        rDestination = BGroup.GetSameGroup(_destinationIndex, newAddPreID, tagpid, BGroup.mAllSource);
                    }
                    long newAddIDTemp = 0;
                    // Passed to ImportKeyword so that keywords under a newly inserted group skip
                    // their own existence check.
                    bool isInsert = false;//是否插入新物料

                    if (!rDestination.HasValue)
                    {
                        isInsert = true;
                        if (_mResult.Setting.ImportOpt == ImportOperat.Insert ||
                            _mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            NegativeWordModel noconfigModel = null;
                            // With Ignore, the same fixed negative-word text and zero counts as
                            // for a new plan are used for a new group.
                            if (_mResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
                            {
                                noconfigModel = new NegativeWordModel();
                                noconfigModel.NegativeWords = "册除";
                                noconfigModel.ExactNegativeWords = "册除";
                                noconfigModel.NegativeWordsCount = 0;
                                noconfigModel.ExactNegativeWordsCount = 0;
                            }
                            newAddIDTemp = AddMaterialID.GetAddIDBatch(_destAccID, ELocalMateriayType.Group);
                            List<ValidResult> results = GroupValid.ValidModel(group, _destAccID, noconfigModel);
                            string localstatus = string.Empty;
                            if (results.Count > 0)
                            {
                                localstatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(results));
                            }
                            //新增
                            cmds.Add(GroupEditor.Insert(BGroupEditor.GetCopyAddParameter(group, newAddIDTemp, BGroup.mAllSource, noconfigModel, _mResult, localstatus)));

                            //插入单元历史
                            cmds.Add(BGroupList.InsertCommand(newAddIDTemp, newAddPreID, (string)group[GroupEditor.GroupName]));

                            cmds.Add(Tag.Insert(BTag.GetParameter(newAddIDTemp, 0, newAddPreID, ETagType.Add, ELocalMateriayType.Group, localstatus)));
                        }
                    }
                    else//更新
                    {
                        newAddIDTemp = (long)rDestination.Value[GroupEditor.GroupId];
                        if (_mResult.Setting.ImportOpt == ImportOperat.Update ||
                            _mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            NegativeWordModel noconfigModel = null;
                            // Ignore keeps the destination group's negative words, Sum merges
                            // destination and source, and any other option leaves the model null,
                            // exactly as for plans.
                            switch (_mResult.Setting.NoWord1Opt)
                            {
                                case NoWordOperat.Ignore:
                                    noconfigModel = new NegativeWordModel();
                                    noconfigModel.NegativeWords = (string)rDestination.Value[GroupEditor.NegativeWords];
                                    noconfigModel.ExactNegativeWords = (string)rDestination.Value[GroupEditor.ExactNegativeWords];
                                    noconfigModel.NegativeWordsCount = (int)rDestination.Value[GroupEditor.NegativeWordsCount];
                                    noconfigModel.ExactNegativeWordsCount = (int)rDestination.Value[GroupEditor.ExactNegativeWordsCount];
                                    break;
                                case NoWordOperat.Sum:
                                    noconfigModel = new NegativeWordModel();
                                    int count1 = 0;
                                    noconfigModel.NegativeWords = CsvImportHelper.SumNegativeWords((string)rDestination.Value[GroupEditor.NegativeWords], (string)group[GroupEditor.NegativeWords], out count1);
                                    noconfigModel.NegativeWordsCount = count1;
                                    int count2 = 0;
                                    noconfigModel.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)rDestination.Value[GroupEditor.ExactNegativeWords], (string)group[GroupEditor.ExactNegativeWords], out count2);
                                    noconfigModel.ExactNegativeWordsCount = count2;
                                    break;
                            }
                            List<ValidResult> results = GroupValid.ValidModel(group, _destAccID, noconfigModel);
                            // UpdateGroup writes its changes at once instead of adding them to
                            // this loop's command list.
                            UpdateGroup(group, rDestination.Value, newAddPreID, results, noconfigModel);

                        }
                    }

                    // This records newAddPreID, the destination plan ID, for each group processed.
                    // Import later passes these keys to BGroupEditor.UpdateTagRepeat.
                    _DicAffectedGroups[newAddPreID] = newAddPreID;

                    // Parallel.Invoke returns only after both calls finish. Each call builds its
                    // own command list and catches its own exceptions, and their shared writes go
                    // to concurrent dictionaries. The lambdas capture the source group ID and the
                    // destination group ID of the current iteration.
                    Parallel.Invoke(
                        () => ImportKeyword(sourceIndex, (long)group[GroupEditor.GroupId], newAddIDTemp, newAddPreID, isInsert),
                        () => ImportIdea(sourceIndex, (long)group[GroupEditor.GroupId], newAddIDTemp, newAddPreID));

                    BTag.ExequteCommand(cmds, _destinationIndex, 10000);
                }
                BTag.ExequteCommand(cmds, _destinationIndex, 0);
                BTag.Report(_progress, _reportTitle, ref rowID, 0);
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("导入阿里巴巴单元失败", exp);
            }
        }

        /// <summary>
        /// 更新单元
        /// </summary>
        /// <param name="rSource"></param>
        /// <param name="rTarget"></param>
        void UpdateGroup(DataReaderItem rSource, DataReaderItem rTarget, long planID, List<ValidResult> errors, NegativeWordModel noconfigModel)
        {
            try
            {
                ParameterArray pAry = new ParameterArray();

                string localstatus = (string)rTarget[GroupEditor.LocalStatus];
                string newerrorCodes = CsvImportHelper.ConvertLocalErrors(localstatus, errors);
                // The status column is written only when CheckErrors reports that the newly built
                // codes differ from the stored status.
                if (!CsvImportHelper.CheckErrors(localstatus, newerrorCodes))
                {
                    pAry.Add(GroupEditor.LocalStatus, newerrorCodes);
                }

                //更新物料属性(匹配替换本地物料属性)
                foreach (var column in BGroup.mAllSource)
                {
                    // Columns containing "unit", the group ID and the Tag column are never
                    // compared or copied.
                    if (column.Name.ToLower().Contains("unit") || column.Name.ToLower().Equals(GroupEditor.GroupId.Name.ToLower()) || column.Name.ToLower().Equals(GroupEditor.Tag.Name.ToLower()))
                    {
                        //单元信息、物料ID、导入状态 不比较 不需要直接复制
                    }
                    else
                    {
                        object o = rSource[column];

                        if (noconfigModel != null)
                        {
                            if (column.Name.Equals(GroupEditor.NegativeWords.Name))
                            {
                                o = noconfigModel.NegativeWords;
                            }

                            if (column.Name.Equals(GroupEditor.NegativeWordsCount.Name))
                            {
                                o = noconfigModel.NegativeWordsCount;
                            }

                            if (column.Name.Equals(GroupEditor.ExactNegativeWords.Name))
                            {
                                o = noconfigModel.ExactNegativeWords;
                            }

                            if (column.Name.Equals(GroupEditor.ExactNegativeWordsCount.Name))
                            {
                                o = noconfigModel.ExactNegativeWordsCount;
                            }
                        }

                        object o2 = CsvImportHelper.CheckParameter(column, o, rTarget[column]);
                        if (o2 != null)
                        {
                            BTag.AddPara(column.Column, o2, ref pAry);
                        }
                    }
                }

                // Returning here means an unchanged group is not written and not tagged.
                if (pAry.Count == 0)
                {
                    return;
                }

                if ((int)rTarget[GroupEditor.Tag] == 0)
                {
                    pAry.Add(GroupEditor.Tag, (int)ETagType.Update);
                }
                BGroupEditor.Update(_destinationIndex, GroupEditor.GroupId == (string)rTarget[GroupEditor.GroupId], pAry.ToArray());

                //打导入系统标记
                if ((int)rTarget[GroupEditor.Tag] == 0)
                {
                    // The tag row gets the group ID, 0, and the destination plan ID as its parent.
                    BTag.InsertTag(_destinationIndex, (long)rTarget[GroupEditor.GroupId], 0, planID, ETagType.Update, ELocalMateriayType.Group, newerrorCodes);
                }
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("更新宝单元失败", exp);
            }
        }

        /// <summary>
        /// 导入关键词
        /// </summary>
        void ImportKeyword(DBIndex sourceIndex, long sourceGroupId, long newAddGroupID, long newAddPreID, bool isAdd)
        {
            try
            {
                if (_progress != null && _progress.IsCancel) return;

                //取出旧版数据
                DataReader rSourceKeyword = BKeyword.SelectByGroup(sourceIndex.ID, sourceGroupId, BKeyword.mAllColumn, _mResult.PlatformType);

                List<Command> cmds = new List<Command>();
                int rowID = 0;
                foreach (var keyword in rSourceKeyword.Read())
                {
                    rowID++;
                    if (!BTag.Report(_progress, _reportTitle, ref rowID, 10000))
                    {
                        break;
                    }

                    //校验验证
                    List<ValidResult> results = KeywordValid.ValidModel(keyword, _destAccID);
                    string localstatus = string.Empty;
                    if (results.Count > 0)
                    {
                        localstatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(results));
                    }

                    // Keywords are matched by a hash of the keyword text, within the destination
                    // group only.
                    long tagpid = BTag.GetSimpleHashPid((string)keyword[KeywordEditor.Keyword]);

                    //取出旧版数据
                    DataReaderItem? destKeyword = null;
                    // The lookup runs only when the destination group already existed. Under a
                    // group inserted in this run, every keyword is inserted.
                    if (!isAdd)
                    {
                        destKeyword = BKeyword.CheckKeywordExist(_destinationIndex, newAddGroupID, tagpid, BKeyword.mAllColumn);
                    }
                    long newAddIDTemp = 0;
                    if (!destKeyword.HasValue)
                    {
                        if (_mResult.Setting.ImportOpt == ImportOperat.Insert ||
                            _mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            newAddIDTemp = AddMaterialID.GetAddIDBatch(_destAccID, ELocalMateriayType.Keyword);

                            //新增加关键词
                            var addparameter = BKeywordEditor.GetCopyAddParameter(keyword, newAddIDTemp, BKeyword.ImportColumn, _mResult, localstatus, _destAccID, true);

                            cmds.Add(KeywordEditor.Insert(addparameter));

                            cmds.Add(BKeywordList.InsertCommand(newAddIDTemp, newAddGroupID, newAddPreID, (string)keyword[KeywordEditor.Keyword]));

                            // The Add tag stores the keyword ID, its group ID and the plan ID, and
                            // the keyword history row above stores the same three IDs.
                            cmds.Add(Tag.Insert(BTag.GetParameter(newAddIDTemp, newAddGroupID, newAddPreID, ETagType.Add, ELocalMateriayType.Keyword, localstatus)));
                        }
                    }
                    else
                    {
                        if (_mResult.Setting.ImportOpt == ImportOperat.Update ||
                            _mResult.Setting.ImportOpt == ImportOperat.Default)
                        {
                            // The update tag records the target group id as its group value.
                            UpdateKeyword(keyword, destKeyword.Value, newAddGroupID, _mResult, newAddPreID, results, ref cmds);
                        }
                    }
                    BTag.ExequteCommand(cmds, _destinationIndex, 10000);
                    // The destination group ID is recorded for each keyword handled, even when
                    // nothing was queued. Import passes these keys to
                    // BKeywordEditor.UpdateTagRepeat.
                    _DicAffectedKeywordGroups[newAddGroupID] = newAddGroupID;
                }
                BTag.ExequteCommand(cmds, _destinationIndex, 0);
                BTag.Report(_progress, _reportTitle, ref rowID, 0);
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("导入阿里巴巴关键词失败", exp);
            }
        }

        /// <summary>
        /// 更新关键词
        /// </summary>
        /// <param name="rSource"></param>
        /// <param name="rTarget"></param>
        /// <param name="cmds"></param>
        void UpdateKeyword(DataReaderItem rSource, DataReaderItem rTarget, long newAddID, ImportSelectResult pesult, long planID, List<ValidResult> errors, ref List<Command> cmds)
        {
            try
            {
                ParameterArray pAry = new ParameterArray();

                string localstatus = (string)rTarget[KeywordEditor.LocalStatus];
                // The stored status is parsed as a list of column errors. It is rewritten when it
                // was non-empty or there are new errors: each new error replaces the entry of its
                // column, or is added when the column has none.
                List<LocalStatusModel> statusmodel = MyJson.Deserialize<List<LocalStatusModel>>(localstatus) ?? new List<LocalStatusModel>();
                string newerrorCodes = string.Empty;
                if (!string.IsNullOrEmpty(localstatus) || errors.Count > 0)
                {
                    //先更新本地状态码
                    foreach (var item in errors)
                    {
                        // Example: a stored status with entries for columns A and B, plus a new
                        // error on B, gives A and the new B. The new B is appended at the end, so
                        // the list order changes.
                        LocalStatusModel find = statusmodel.Find(r => r.ColumnName.Equals(item.ColumnName));
                        if (find != null)
                        {
                            statusmodel.Remove(find);
                        }
                        statusmodel.Add(new LocalStatusModel { ColumnName = item.ColumnName, ErrorCode = item.ErrorCode });
                    }

                    newerrorCodes = MyJson.SerializeObject(statusmodel);
                    pAry.Add(KeywordEditor.LocalStatus, newerrorCodes);
                }

                //更新物料属性(匹配替换本地物料属性)
                foreach (var column in BKeyword.mAllColumn)
                {
                    // Columns containing "unit", the keyword ID and the Tag column are never
                    // compared.
                    if (column.Name.ToLower().Contains("unit") || column.Name.ToLower().Equals(KeywordEditor.KeywordId.Name.ToLower()) || column.Name.ToLower().Equals(KeywordEditor.Tag.Name.ToLower()))
                    {
                        //单元信息、物料ID、导入状态 不比较 不需要直接复制
                    }
                    else
                    {
                        // When settings are given, the URL columns are rewritten once after the
                        // loop, and all other columns are compared as usual.
                        if (pesult != null && (column.Name.Equals(KeywordEditor.MobileDestinationUrl.Name) || column.Name.Equals(KeywordEditor.PcDestinationUrl.Name)))
                        {
                        }
                        else
                        {

                            object o1 = CsvImportHelper.CheckParameter(column, rSource[column], rTarget[column]);

                            if (o1 != null)
                            {
                                BTag.AddPara(column.Column, o1, ref pAry);
                            }
                        }
                    }
                }

                // With settings present, both URL entries are always added, so the empty-update
                // return below is never taken and an update command is always queued. The URLs
                // come from the destination row, not from the source keyword.
                if (pesult != null)
                {
                    // With ParameterOpt Yes, the configured mobile and PC parameter strings are
                    // put in front of each URL's kept query parameters. Otherwise only parameters
                    // starting with "fpm" and empty parameters are removed.
                    if (pesult.Setting.ParameterOpt == ParameterOperat.Yes)
                    {
                        pAry.Add(KeywordEditor.MobileDestinationUrl, GetMutilMobileUrl((string)rTarget[KeywordEditor.MobileDestinationUrl], DafaultValueConfig.mMPara).ToString());
                        pAry.Add(KeywordEditor.PcDestinationUrl, GetMutilMobileUrl((string)rTarget[KeywordEditor.PcDestinationUrl], DafaultValueConfig.mPCPara).ToString());
                    }
                    else
                    {
                        pAry.Add(KeywordEditor.MobileDestinationUrl, DChecked((string)rTarget[KeywordEditor.MobileDestinationUrl]).ToString());
                        pAry.Add(KeywordEditor.PcDestinationUrl, DChecked((string)rTarget[KeywordEditor.PcDestinationUrl]).ToString());
                    }
                }

                if (pAry.Count == 0)
                {
                    return;
                }

                if ((int)rTarget[KeywordEditor.Tag] == 0)
                {
                    pAry.Add(KeywordEditor.Tag, (int)ETagType.Update);
                }

                cmds.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)rTarget[KeywordEditor.KeywordId], pAry.ToArray()));

                // The tag row stores the keyword ID, newAddID as the group value and planID as the
                // plan value. The caller passes the destination group ID and the destination plan
                // ID.
                if ((int)rTarget[KeywordEditor.Tag] == 0)
                {
                    cmds.Add(Tag.Insert(BTag.GetParameter((long)rTarget[KeywordEditor.KeywordId], newAddID, planID, ETagType.Update, ELocalMateriayType.Keyword, newerrorCodes)));
                }
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("更新阿里巴巴创意失败", exp);
            }
        }

        /// <summary>
        /// 导入创意
        /// </summary>
        void ImportIdea(DBIndex sourceIndex, long sourceGroupId, long newAddGroupID, long newAddPreID)
        {
            try
            {
                if (_progress != null && _progress.IsCancel) return;

                DataReader drSource = BIdea.SelectByGroup(sourceIndex.ID, sourceGroupId, BIdea.mAllColumn, _mResult.PlatformType);

                List<Command> cmds = new List<Command>();
                int rowID = 0;
                foreach (var idea in drSource.Read())
                {
                    rowID++;
                    if (!BTag.Report(_progress, _reportTitle, ref rowID, 10000))
                    {
                        break;
                    }

                    //校验验证
                    List<ValidResult> results = IdeaValid.ValidModel(idea, _destAccID);
                    string localstatus = string.Empty;
                    if (results.Count > 0)
                    {
                        localstatus = MyJson.SerializeObject(ValidCommon.GetErrorModels(results));
                    }

                    BTag.GetSimpleHashPid(idea[IdeaEditor.Title].ToString() + idea[IdeaEditor.Description1].ToString() + idea[IdeaEditor.Description2].ToString());

                    if (_mResult.Setting.ImportOpt == ImportOperat.Insert ||
                            _mResult.Setting.ImportOpt == ImportOperat.Default)
                    {
                        // Ideas take their ID from GetAddID, while the other levels use
                        // GetAddIDBatch.
                        long newAddIDTemp = AddMaterialID.GetAddID(_destAccID, ELocalMateriayType.Idea);

                        //新增加创意
                        cmds.Add(IdeaEditor.Insert(BIdeaEditor.GetCopyAddParameter(idea, newAddIDTemp, BIdea.mAllColumn, _mResult, localstatus, _destAccID)));

                        //插入履历
                        cmds.Add(BIdeaList.InsertCommand(newAddIDTemp, newAddGroupID, newAddPreID, (string)idea[IdeaEditor.Title], (string)idea[IdeaEditor.Description1], (string)idea[IdeaEditor.Description2], 0));

                        cmds.Add(Tag.Insert(BTag.GetParameter(newAddIDTemp, newAddGroupID, newAddPreID, ETagType.Add, ELocalMateriayType.Idea, localstatus)));
                    }


                    BTag.ExequteCommand(cmds, _destinationIndex, 10000);
                    // The destination group ID is recorded for each idea handled, whether or not
                    // an insert was queued.
                    _DicAffectedIdeaGroups[newAddGroupID] = newAddGroupID;
                }
                BTag.ExequteCommand(cmds, _destinationIndex, 0);
                BTag.Report(_progress, _reportTitle, ref rowID, 0);
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("导入阿里巴巴创意失败", exp);
            }
        }

        /// <summary>
        /// 更新创意
        /// </summary>
        /// <param name="rSource"></param>
        /// <param name="rTarget"></param>
        /// <param name="cmds"></param>
        void UpdateIdea(DataReaderItem rSource, DataReaderItem rTarget, long newAddID, ImportSelectResult pesult, long planID, List<ValidResult> errors, ref List<Command> cmds)
        {
            try
            {
                ParameterArray pAry = new ParameterArray();

                string localstatus = (string)rTarget[IdeaEditor.LocalStatus];
                List<LocalStatusModel> statusmodel = MyJson.Deserialize<List<LocalStatusModel>>(localstatus);
                // The local status uses the same ConvertLocalErrors and CheckErrors test as plans
                // and groups, not the list merge done in UpdateKeyword.
                string newerrorCodes = CsvImportHelper.ConvertLocalErrors(localstatus, errors);
                if (!CsvImportHelper.CheckErrors(localstatus, newerrorCodes))
                {
                    pAry.Add(IdeaEditor.LocalStatus, newerrorCodes);
                }

                //更新物料属性(匹配替换本地物料属性)
                foreach (var column in BIdea.mAllColumn)
                {
                    if (column.Name.ToLower().Contains("unit") || column.Name.ToLower().Equals(IdeaEditor.IdeaId.Name.ToLower()) || column.Name.ToLower().Equals(IdeaEditor.Tag.Name.ToLower()))
                    {
                        //单元信息、物料ID、导入状态 不比较 不需要直接复制
                    }
                    else
                    {
                        if (pesult != null)
                        {
                            if (pesult.Setting.ParameterOpt == ParameterOperat.Yes)
                            {
                                pAry.Add(IdeaEditor.MobileDestinationUrl, GetMutilMobileUrl((string)rTarget[IdeaEditor.MobileDestinationUrl], DafaultValueConfig.mMPara).ToString());
                                pAry.Add(IdeaEditor.PcDestinationUrl, GetMutilMobileUrl((string)rTarget[IdeaEditor.PcDestinationUrl], DafaultValueConfig.mPCPara).ToString());
                            }
                            else
                            {
                                pAry.Add(IdeaEditor.MobileDestinationUrl, DChecked((string)rTarget[IdeaEditor.MobileDestinationUrl]).ToString());
                                pAry.Add(IdeaEditor.PcDestinationUrl, DChecked((string)rTarget[IdeaEditor.PcDestinationUrl]).ToString());
                            }
                        }
                        else
                        {
                            object o1 = CsvImportHelper.CheckParameter(column, rSource[column], rTarget[column]);
                            if (o1 != null)
                            {
                                BTag.AddPara(column.Column, o1, ref pAry);
                            }
                        }
                    }
                }

                // Returning here means that, with pesult null and no changed column or status,
                // nothing is queued.
                if (pAry.Count == 0)
                {
                    return;
                }

                if ((int)rTarget[IdeaEditor.Tag] == 0)
                {
                    pAry.Add(IdeaEditor.Tag, (int)ETagType.Update);
                }

                cmds.Add(BIdeaEditor.UpdateCommand(IdeaEditor.IdeaId == (string)rTarget[IdeaEditor.IdeaId], pAry.ToArray()));

                if ((int)rTarget[IdeaEditor.Tag] == 0)
                {
                    cmds.Add(Tag.Insert(BTag.GetParameter((long)rTarget[IdeaEditor.IdeaId], newAddID, planID, ETagType.Update, ELocalMateriayType.Idea, newerrorCodes)));
                }
            }
            catch (Exception exp)
            {
                LogHelper.mLogger.Error("更新阿里巴巴创意失败", exp);
            }
        }

        #region private function

        /// <summary>
        /// Strips from a URL the query parameters that start with "fpm" and the empty ones. Text
        /// from the first "{" onward is cut off before parsing. Null, "" and "--" all give an empty
        /// string.
        /// </summary>
        private static string DChecked(string url)
        {
            if (url == null || url.Equals("") || url.Equals("--"))
            {
                return string.Empty;
            }
            string strURL = url;
            string para = string.Empty;
            int iPos;
            string strLink = "";
            if (strURL.Contains("{"))
            {
                int iParaPos = strURL.IndexOf("{");
                para = strURL.Substring(iParaPos);
                strURL = strURL.Substring(0, iParaPos);
            }
            iPos = strURL.IndexOf("?");
            if (iPos == -1)
            {
                iPos = strURL.IndexOf("?");
            }

            if (iPos == -1)
            {
                strLink = strURL;
                return strLink;
            }
            string strParams = strURL.Substring(iPos + 1);
            if (string.IsNullOrEmpty(strParams))
            {
                strLink = strURL;
                return strLink;
            }
            string strFronts = strURL.Substring(0, iPos);
            string[] urlParams = strParams.Split('&');
            string resultParams = string.Empty;

            for (int i = 0; i < urlParams.Length; i++)
            {
                // Parameters are tested by prefix, so "fpmX=1" is removed too. Empty pieces, such
                // as those from "&&" or a trailing "&", are dropped as well.
                if (!urlParams[i].StartsWith("fpm") && !string.IsNullOrEmpty(urlParams[i]))
                {
                    resultParams += urlParams[i];
                    resultParams += "&";
                }
            }
            if (resultParams.Length > 0)
            {
                // Removes the "&" left after the last kept parameter.
                int indexts = resultParams.Length - 1;
                resultParams = resultParams.Substring(0, indexts);
            }

            if (string.IsNullOrEmpty(resultParams))
            {
                strLink = strFronts;
            }
            else
            {
                strLink = strFronts + "?" + resultParams;
            }
            if (!string.IsNullOrEmpty(para))
            {
                strLink += para;
            }
            return strLink;
        }

        /// <summary>
        /// Puts mPara at the front of a URL's query, keeping the existing parameters except those
        /// starting with "fpm" and empty ones. Text from the first "{" onward is split off and
        /// appended back at the end. Null, "" and "--" give an empty string.
        /// </summary>
        private static string GetMutilMobileUrl(string murl, string mPara)
        {
            if (murl == null || murl.Equals("") || murl.Equals("--"))
            {
                return "";
            }
            string resultu = "";
            string strpara3File = mPara;
            string strMurl = murl;
            string para = string.Empty;
            if (murl.Contains("{")) { int iParaPos = strMurl.IndexOf("{"); para = strMurl.Substring(iParaPos); strMurl = strMurl.Substring(0, iParaPos); }
            int iPosM = strMurl.IndexOf("?");
            if (iPosM == -1)
            {
                iPosM = strMurl.IndexOf("?");
            }
            if (iPosM == -1)
            {
                resultu = strMurl + "?" + strpara3File;
                if (!string.IsNullOrEmpty(para)) { resultu += para; }
                return resultu;
            }
            string strParamsM = strMurl.Substring(iPosM + 1);
            // A URL ending in "?" with nothing after it just gets mPara appended.
            if (string.IsNullOrEmpty(strParamsM))
            {
                resultu = strMurl + strpara3File;
                if (!string.IsNullOrEmpty(para)) { resultu += para; }
                return resultu;
            }
            // Unlike DChecked, the front here keeps the "?", so the parameters are joined straight
            // after it.
            string strFrontsM = strMurl.Substring(0, iPosM + 1);
            string[] paramsM = strParamsM.Split('&');
            string resultParamsM = string.Empty;

            for (int i = 0; i < paramsM.Length; i++)
            {
                if (!paramsM[i].StartsWith("fpm") && !string.IsNullOrEmpty(paramsM[i]))
                {
                    resultParamsM += paramsM[i];
                    resultParamsM += "&";
                }
            }
            if (resultParamsM.Length > 0)
            {
                int indexts = resultParamsM.Length - 1;
                resultParamsM = resultParamsM.Substring(0, indexts);
            }

            if (string.IsNullOrEmpty(resultParamsM))
            {
                resultParamsM = strpara3File;
            }
            else
            {
                resultParamsM = strpara3File + "&" + resultParamsM;
            }

            resultu = strFrontsM + resultParamsM;

            if (!string.IsNullOrEmpty(para)) { resultu += para; }
            return resultu;
        }
        #endregion
    }
}
