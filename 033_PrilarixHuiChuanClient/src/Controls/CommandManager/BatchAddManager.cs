/*
 * Turns pasted batch text into account, group, plan, keyword and creative records and hands them
 * to per-account batch writers. The public BatchAdd opens a progress dialog with a failure log,
 * and the internal BatchAdd picks a flow by material type and batch type. ADDINFO flows apply
 * every parsed row to the parents already chosen in info.SelectParent. SEARCH flows read account,
 * group and plan names from each row's first columns, create missing groups and plans, and bucket
 * rows by the resolved IDs. Writers run for up to four accounts at once, while Progress.Value
 * counts processed rows and Progress.Tag counts failures, both updated under progressLock.
 */
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;

using Prilarix.Common;
using Prilarix.ExControl;

using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.BatchWork;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    /// <summary>
    /// All members are static, so _Progress, progressLock and the BatchCheckParent caches are
    /// shared by every call. Several builders clear those caches when they finish a full pass.
    /// </summary>
    public class BatchAddManager
    {
        /// <summary>
        /// 每批处理量
        /// </summary>
        private static int _BatchCount = 20000;
        
        /// <summary>
        /// 进度
        /// </summary>
        private static Progress _Progress = null;

        /// <summary>
        /// Matches each carriage return and line feed. Every parser removes these from a line
        /// before trimming and splitting, so a stray CR or LF inside a cell is dropped and does not
        /// end the row.
        /// </summary>
        private static string regEx = @"\r|\n";

        /// <summary>
        /// 进度同步锁
        /// </summary>
        private static string progressLock = "progressLock";

        /// <summary>
        /// 关键词单元批量新建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> KeywordBatchAdd_Add(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                // The progress is published for FifoTaskQueueCallBack before any task is queued,
                // because the callback adds each finished chunk's row count to this shared field.
                _Progress = a;
                Stopwatch _Watch = new Stopwatch();
                _Watch.Start();
                // The total is the raw line count. Each row later advances Value once, either one
                // step through FailLog or as part of the callback's chunk increment.
                int Count = info.Document.Length;
                a.SetTotalValue(Count);
                // Chunks queued below are passed to FifoTaskQueueCallBack, which splits each chunk
                // by account and sends it to the writer.
                FIFOTaskQueue taskQueue = new FIFOTaskQueue(FifoTaskQueueCallBack);

                List<KeywordBatchAddModel> _Models = new List<KeywordBatchAddModel>();
                // Maps account to group to the distinct plan IDs touched in this run. After the
                // queue drains, the repeat pass uses it to visit each plan exactly once.
                Dictionary<long, Dictionary<long, List<long>>> _ParentIDs = new Dictionary<long, Dictionary<long, List<long>>>();

                for (int i = 0; i < info.Document.Length; i++)
                {
                    // On cancel the method returns null before anything further is queued, and the
                    // parent caches stay as they are.
                    if (a != null && a.IsCancel)
                    {
                        return null;
                    }

                    // Trim with no arguments also strips tabs. With a tab separator, trailing
                    // empty columns therefore vanish: acc, grp, plan and kw followed by two empty
                    // tab cells split into four columns. The model builder then treats match type,
                    // price, URL and pause as missing.
                    string[] batchdata = GetBatchLine(Regex.Replace(info.Document[i], regEx, "").Trim(), info.SplitType);
                    if (batchdata == null || batchdata.Length == 0)
                    {
                        continue;
                    }

                    // Column 0 is the account name. An unknown account fails the row with 账户不存在
                    // (account does not exist) and creates nothing for it.
                    long accid = BatchCheckParent.CheckAccount(batchdata[0]);
                    if (accid == 0)
                    {
                        FailLog(a, batchdata, "账户不存在");
                        continue;
                    }

                    // Column 1 is the group name. A missing group is created by
                    // Coverageartificial_auto with its default arguments: the Account objective
                    // and the Standard delivery mode.
                    long groupid = BatchCheckParent.CheckGroup(accid, batchdata[1]);
                    if (groupid == 0)
                    {
                        groupid = Coverageartificial_auto(accid, batchdata[1]);
                    }

                    // Column 2 is the plan name, looked up under the resolved group and created
                    // through PlanAdd_auto when absent.
                    long plandid = BatchCheckParent.CheckPlan(accid, groupid, batchdata[2]);
                    if (plandid == 0)
                    {
                        plandid = PlanAdd_auto(accid, groupid, batchdata[2]);
                    }

                    // The plan type check runs after any group or plan was created. A row rejected
                    // here with 计划类型错误 (wrong plan type) can still leave a new group or plan
                    // behind.
                    if (BatchCheckParent.CheckPlanType(accid, groupid, batchdata[2]) == -1)
                    {
                        FailLog(a, batchdata, "计划类型错误");
                        continue;
                    }

                    // These three steps build the nested map lazily and store each plan ID once
                    // per group, however many keyword rows name it.
                    if (!_ParentIDs.ContainsKey(accid))
                    {
                        _ParentIDs[accid] = new Dictionary<long, List<long>>();
                    }

                    if (!_ParentIDs[accid].ContainsKey(groupid))
                    {
                        _ParentIDs[accid][groupid] = new List<long>();
                    }

                    if (!_ParentIDs[accid][groupid].Contains(plandid))
                    {
                        _ParentIDs[accid][groupid].Add(plandid);
                    }

                    // Keyword fields start at column 3, after account, group and plan. The IDs
                    // resolved above are then written onto the model.
                    KeywordBatchAddModel model = GetKeywordBatchAddModel(3, batchdata);
                    model.AccountId = accid;
                    model.PlanId = plandid;
                    model.GroupId = groupid;
                    _Models.Add(model);


                    // When a chunk reaches _BatchCount, the queue receives a new list built by
                    // ToArray and ToList. Clearing _Models afterwards therefore cannot change the
                    // list the callback is still processing.
                    if (_Models.Count >= _BatchCount)
                    {
                        taskQueue.AddTaskSyn(new object[] { _Models.ToArray().ToList(), info.TypeOfAdd });
                        _Models.Clear();
                    }
                }

                // The rows left after the last full chunk are queued along with the add type.
                // FifoTaskQueueCallBack returns at once for a list with no models.
                if (_Models.Count >= 0)
                {
                    taskQueue.AddTaskSyn(new object[] { _Models.ToArray().ToList(), info.TypeOfAdd });
                }
                taskQueue.AddTask(null, false);
                // Dropping the document reference lets the source text be collected while the
                // writers finish.
                info.Document = null;
                // The queue is polled once per second until it reports no pending tasks. The
                // repeat pass below must not start until every chunk has been written.
                while (taskQueue.GetCount() > 0)
                {
                    Thread.Sleep(1000);
                }

                // SetRepeat is called for every touched plan, with up to four accounts at a time.
                // Each account's database index comes from DBKeyHelper, keyed by the account ID.
                Parallel.ForEach(_ParentIDs.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, (acc) =>
                {
                    Prilarix.Data.V3.DBIndex dbindex = DBKeyHelper.GetDBIndex(acc);
                    foreach (long groupid in _ParentIDs[acc].Keys)
                    {
                        foreach (long plandid in _ParentIDs[acc][groupid])
                        {
                            BKeywordEditor.SetRepeat(dbindex, plandid);
                        }
                    }
                });

                // The plan and group caches are cleared, so names resolved or created in this run
                // do not carry into the next batch.
                BatchCheckParent.mPlanInfo.Clear();
                BatchCheckParent.mGroupInfo.Clear();
                _Watch.Stop();
                Console.WriteLine("批量添加关键词总耗时：" + _Watch.Elapsed.ToString());
                // Returns the accounts that had at least one accepted row. Any exception is logged
                // and gives an empty list instead.
                return _ParentIDs.Keys.ToList();
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("关键词单元批量新建异常", ex);
                return new List<long>();
            }
        }

        /// <summary>
        /// 关键词单元批量新建回调
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FifoTaskQueueCallBack(TaskQueueState state)
        {
            try
            {
                // TaskParam should be the two-item array queued by KeywordBatchAdd_Add: the model
                // list, then the add type. A null state, null parameters or an empty list end the
                // call without touching progress.
                if (state == null || state.TaskParam == null || state.TaskParam.Length == 0)
                {
                    return;
                }
                List<KeywordBatchAddModel> models = state.TaskParam[0] as List<KeywordBatchAddModel>;
                if (models == null || models.Count == 0)
                {
                    return;
                }
                // The as-cast turns a missing or non-AddType second parameter into null, which
                // then falls back to AsOld.
                AddType? _Type = state.TaskParam[1] as AddType?;
                if (!_Type.HasValue)
                {
                    _Type = AddType.AsOld;
                }

                // Rows are grouped by AccountId, and each account's rows reach KeywordBatchAddNew
                // in a single call. At most four accounts run in parallel.
                Parallel.ForEach(models.GroupBy(p => p.AccountId).ToList(), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (acc) =>
                {
                    BBatchWorkData.KeywordBatchAddNew(acc.Key, acc.ToList(), _Type.Value);
                });

                // The whole chunk advances progress at once, after all its accounts have finished.
                // For example, Value 40000 plus a 5000-row chunk becomes 45000.
                lock (progressLock)
                {
                    int _Value = MyConvert.ToInt(_Progress.Value, 0);
                    _Value += models.Count;
                    _Progress.SetValue(_Value);
                }
            }
            catch (Exception ex)
            {
                // An exception in one chunk is logged and swallowed. That chunk's rows are never
                // added to progress, and later chunks still run.
                MyLog.Log.Error("批量新建关键词", ex);
            }
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="_Info">批量信息</param>
        /// <param name="mType">新建类型</param>
        /// <param name="aplantype">推广类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BatchAdd(Prilarix.ExControl.BatchEditSelectInfo _Info, Prilarix.HuiChuan.Model.ELocalMateriayType mType, Prilarix.HuiChuan.Common.EPlanBatchAddType aplantype = HuiChuan.Common.EPlanBatchAddType.OTGeneralization, int aplankey = 0)
        {
            // This local progress hides the static _Progress field. It is the object passed down
            // to the dispatching BatchAdd and read for the final counts.
            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress("批量添加中", null);
            List<string> _Heads = new List<string>();

            // ADDINFO and the other batch types get different header rows from CommonDataSource
            // for the same material, promotion type and key.
            if (_Info.BatchType == EBatchEditSelectType.ADDINFO)
            {
                _Heads = CommonDataSource.BatchAddHead(mType, aplantype, aplankey).ToList();
            }
            else
            {
                _Heads = CommonDataSource.BatchAddSearchHead(mType, aplantype, aplankey).ToArray().ToList();
            }

            // The failure log starts with these headers. Each row FailLog writes is the row's
            // original columns plus a reason at the end.
            _Progress.StartLog(_Heads.ToArray());

            List<long> _Accs = new List<long>();

            // The lambda does the work and then requests confirmation. _Accs is read after
            // SmartProcess returns, so this method relies on the lambda having finished by then.
            CustomProgress.SmartProcess(_Progress, "批量添加中", "批量添加中", (customprogress) =>
            {
                _Progress.SetValue(0);

                _Accs = BatchAdd(_Progress, _Info, mType, aplantype, aplankey);

                // A cancelled run shows no result dialog, but the refresh below still runs if
                // accounts were returned.
                if (_Progress.IsCancel)
                {
                    return;
                }
                var logpath = _Progress.GetLogPath();
                // total is the failure count kept in Tag by FailValue, and total2 is the total the
                // chosen flow set. Success is their difference, never negative: total2 120 with
                // total 5 gives 115 added and 5 failed.
                var total = MyConvert.ToInt(_Progress.Tag);
                var success = 0;
                var total2 = MyConvert.ToInt(_Progress.TotalValue);
                if (total2 > total)
                {
                    success = total2 - total;
                }
                // With no failures only the plain confirmation is requested, without counts or a
                // log path.
                if (total == 0)
                {
                    customprogress.RequestUserComfirm();
                    return;
                }
                customprogress.RequestUserComfirm(success, total, logpath, "", true, "添加成功", "添加失败", true);
            }, null);

            // Refresh is raised only when at least one account was touched. It receives the
            // material type and those accounts, and nothing happens when no handler is attached.
            if (_Accs == null || _Accs.Count == 0)
            {
                return;
            }
            InvokeHelper.Invoke(() => { DeleteManager.Refresh?.Invoke(mType, _Accs); });
        }


        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="_Info">批量信息</param>
        /// <param name="mType">新建类型</param>
        /// <param name="aplantype">推广类型</param>
        /// <returns>涉及的账户</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<long> BatchAdd(Progress a, BatchEditSelectInfo _Info, Prilarix.HuiChuan.Model.ELocalMateriayType mType, Prilarix.HuiChuan.Common.EPlanBatchAddType aplantype = HuiChuan.Common.EPlanBatchAddType.OTGeneralization, int aplankey = 0)
        {
            try
            {
                List<long> _Accs = new List<long>();
                // ADDINFO applies the rows to the selected parents in info.SelectParent. SEARCH
                // resolves parents from each row's leading name columns. Any material or batch
                // type not listed leaves _Accs empty.
                switch (mType)
                {
                    case ELocalMateriayType.Plan:
                        // For plans the add type is set to EmptyGroup, whatever the caller chose,
                        // before either plan flow reads info.TypeOfAdd.
                        _Info.TypeOfAdd = AddType.EmptyGroup;
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = Plan_Add(a, _Info, aplantype, aplankey);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = Plan_Add_Auto(a, _Info, aplantype, aplankey);
                                break;
                        }
                        break;
                    case ELocalMateriayType.Group:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                // Group ADDINFO adds every row to each selected account. Group
                                // SEARCH reads the account from column 0 of each row and does not
                                // create anything above the group.
                                _Accs = Group_Add(a, _Info);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = Group_Add_Auto(a, _Info);
                                break;
                        }
                        break;
                    case ELocalMateriayType.Keyword:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                // Keyword ADDINFO goes to KeywordBatchAdd_Auto, which applies
                                // every row to each selected plan. SEARCH goes to
                                // KeywordBatchAdd_Auto_Already, which resolves or creates account,
                                // group and plan per row.
                                _Accs = KeywordBatchAdd_Auto(a, _Info);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = KeywordBatchAdd_Auto_Already(a, _Info);
                                break;
                        }
                        break;
                    case ELocalMateriayType.Title:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                // Title ADDINFO applies every idea row to each selected parent.
                                // SEARCH resolves or creates the group and plan named in each row.
                                _Accs = SEMIdea_Add(a, _Info);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SEMIdea_Add_Auto(a, _Info);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_ImgLink:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                // Every senior idea case follows the same pattern. ADDINFO pairs
                                // the Select_ column list with SeniorIdeaAdd_Auto, and SEARCH
                                // pairs the Contain_ list with SeniorIdeaAdd. Both use the table
                                // and template type of that material.
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorImgLink_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor, mType, ETemplateType.SEMSeniorImgLink);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorImgLink_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor, mType, ETemplateType.SEMSeniorImgLink);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_GoldenZone:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorGoldenZone_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor, mType, ETemplateType.SEMSeniorGoldenzone);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorGoldenZone_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorGoldenzoneEditor, mType, ETemplateType.SEMSeniorGoldenzone);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_CardSubChain:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorCardSubChain_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor, mType, ETemplateType.SEMSeniorCardSubChain);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorCardSubChain_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor, mType, ETemplateType.SEMSeniorCardSubChain);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Css:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                // In this case the Css material writes through the PTMixed table
                                // and template type.
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorCss_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor, mType, ETemplateType.SEMSeniorPTMixed);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorCss_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorPTMixedEditor, mType, ETemplateType.SEMSeniorPTMixed);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Android:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorAndroid_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor, mType, ETemplateType.SEMSeniorAndroid);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorAndroid_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidEditor, mType, ETemplateType.SEMSeniorAndroid);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_IosApp:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorIosApp_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor, mType, ETemplateType.SEMSeniorIosApp);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorIosApp_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorIosAppEditor, mType, ETemplateType.SEMSeniorIosApp);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_IndustrySenior:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorIndustrySenior_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor, mType, ETemplateType.SEMSeniorIndustrySenior);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorIndustrySenior_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor, mType, ETemplateType.SEMSeniorIndustrySenior);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_PopularBooth:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorPopularBooth_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor, mType, ETemplateType.SEMSeniorPopularBooth);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorPopularBooth_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorPopularBoothEditor, mType, ETemplateType.SEMSeniorPopularBooth);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_NebulaBanner:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorNebulaBanner_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor, mType, ETemplateType.SEMSeniorNebulaBanner);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorNebulaBanner_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorNebulaBannerEditor, mType, ETemplateType.SEMSeniorNebulaBanner);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_ServerBook:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorServerBook_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor, mType, ETemplateType.SEMSeniorServerBook);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorServerBook_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorServerBookEditor, mType, ETemplateType.SEMSeniorServerBook);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_ProductDetails:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorProductDetails_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor, mType, ETemplateType.SEMSeniorProductDetails);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorProductDetails_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor, mType, ETemplateType.SEMSeniorProductDetails);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMHunter:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMHunter_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor, mType, ETemplateType.SEMHunter);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMHunter_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor, mType, ETemplateType.SEMHunter);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Window:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorWindow_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor, mType, ETemplateType.SEMSeniorWindow);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorWindow_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorWindowEditor, mType, ETemplateType.SEMSeniorWindow);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_ArticleDetails:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorArticleDetails_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor, mType, ETemplateType.SEMSeniorArticleDetails);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorArticleDetails_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor, mType, ETemplateType.SEMSeniorArticleDetails);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_AndroidDetail:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorAndroidDetail_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor, mType, ETemplateType.SEMSeniorAndroidDetail);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorAndroidDetail_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorAndroidDetailEditor, mType, ETemplateType.SEMSeniorAndroidDetail);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_IosDetail:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorIosDetail_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor, mType, ETemplateType.SEMSeniorIosDetail);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorIosDetail_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorIosDetailEditor, mType, ETemplateType.SEMSeniorIosDetail);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Panorama:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorPanorama_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor, mType, ETemplateType.SEMSeniorPanorama);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorPanorama_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorPanoramaEditor, mType, ETemplateType.SEMSeniorPanorama);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Atlas:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorAtlas_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor, mType, ETemplateType.SEMSeniorAtlas);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorAtlas_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor, mType, ETemplateType.SEMSeniorAtlas);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_GoodsHologram:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorGoodsHologram_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor, mType, ETemplateType.SEMSeniorGoodsHologram);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorGoodsHologram_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor, mType, ETemplateType.SEMSeniorGoodsHologram);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Card:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorCard_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorCardEditor, mType, ETemplateType.SEMSeniorCard);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorCard_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorCardEditor, mType, ETemplateType.SEMSeniorCard);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Hotspot:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorHotspot_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor, mType, ETemplateType.SEMSeniorHotspot);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorHotspot_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorHotspotEditor, mType, ETemplateType.SEMSeniorHotspot);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Labeltext:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorLabeltext_Source, Prilarix.Data.V3.HuiChuan.SEMSenitorLabeltextEditor, mType, ETemplateType.SEMSenitorLabeltext);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorLabeltext_Source, Prilarix.Data.V3.HuiChuan.SEMSenitorLabeltextEditor, mType, ETemplateType.SEMSenitorLabeltext);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMTag_Abstract:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMTagAbstract_Source, Prilarix.Data.V3.HuiChuan.SEMTagAbstractEditor, mType, ETemplateType.SEMTagAbstract);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMTagAbstract_Source, Prilarix.Data.V3.HuiChuan.SEMTagAbstractEditor, mType, ETemplateType.SEMTagAbstract);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSubChain:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSubChain_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor, mType, ETemplateType.SEMSeniorSubChain);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSubChain_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor, mType, ETemplateType.SEMSeniorSubChain);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_TitleAtlas:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorTitleAtlas_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor, mType, ETemplateType.SEMSeniorTitleAtlas);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorTitleAtlas_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor, mType, ETemplateType.SEMSeniorTitleAtlas);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_Supreme:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorSupreme_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor, mType, ETemplateType.SEMSeniorSupreme);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorSupreme_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor, mType, ETemplateType.SEMSeniorSupreme);
                                break;
                        }
                        break;
                    case ELocalMateriayType.SEMSenior_NavigationSupreme:
                        switch (_Info.BatchType)
                        {
                            case EBatchEditSelectType.ADDINFO:
                                _Accs = SeniorIdeaAdd_Auto(a, _Info, BatchColumnSource.Select_SeniorIdea_SEMSeniorNavigationSupreme_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor, mType, ETemplateType.SEMSeniorNavigationSupreme);
                                break;
                            case EBatchEditSelectType.SEARCH:
                                _Accs = SeniorIdeaAdd(a, _Info, BatchColumnSource.Contain_SeniorIdea_SEMSeniorNavigationSupreme_Source, Prilarix.Data.V3.HuiChuan.SEMSeniorNavigationSupremeEditor, mType, ETemplateType.SEMSeniorNavigationSupreme);
                                break;
                        }
                        break;
                }
                // SetUUID runs for every returned account. In ADDINFO mode that includes selected
                // accounts for which no row was parsed.
                foreach (long acc in _Accs)
                {
                    AddMaterialID.SetUUID(acc);
                }


                return _Accs;
            }
            catch (Exception ex)
            {
                // Any exception that escapes a flow's own handler is logged here. The caller then
                // sees an empty list, which skips the refresh.
                MyLog.Log.Error("批量新建", ex);
                return new List<long>();
            }
        }


        /// <summary>
        /// 单元批量新建（追加到计划）
        /// </summary>
        /// <param name="a">进度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> Group_Add(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                // In this mode the selected accounts are returned whether or not any row was
                // added.
                List<long> _Accs = info.SelectParent.Keys.ToList();
                int Count = info.SelectParent.Count;
                // Group rows start at column 0, because the parent account comes from the
                // selection and not from the text.
                List<GroupBatchAddModel> _Models = GetBatchModel(a, info.Document, info.SplitType);
                if (_Models == null || _Models.Count == 0)
                {
                    return _Accs;
                }

                // Every parsed row is added to every selected account. For example, 3 accounts and
                // 10 rows give 30 steps, and EmptyGroupNames adds one per account for 33.
                int TotalCount = Count * _Models.Count;
                if (info.TypeOfAdd == AddType.EmptyGroupNames)
                {
                    TotalCount = TotalCount + Count;
                }
                a.SetTotalValue(TotalCount);//进度条
                // Progress restarts from 0 for this flow before the writers begin.
                a.SetValue(0);

                // The same model list is passed to every account's writer, with up to four
                // accounts running in parallel.
                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    BBatchWorkData.GroupBatchAdd(a, acc, _Models, info.TypeOfAdd);
                });

                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量GROUP添加", ex);
                return new List<long>();
            }
        }


        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">文本</param>
        /// <param name="c">分割符</param>
        /// <returns>结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<GroupBatchAddModel> GetBatchModel(Progress a, string[] aText, char c)
        {
            List<GroupBatchAddModel> _Models = new List<GroupBatchAddModel>();
            for (int i = 0; i < aText.Length; i++)
            {
                // Cancel returns null, which Group_Add handles the same way as having no rows.
                if (a != null && a.IsCancel)
                {
                    return null;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(aText[i], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                // Group fields are read from column 0 on, through the five-column group builder.
                var _Line = GetBatchModel(0, batchdata);
                _Models.Add(_Line);
            }
            return _Models;
        }


        /// <summary>
        /// 批量单元添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <returns>涉及的账户</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> Group_Add_Auto(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                // The total starts as the line count. Rows that fail for an unknown account are
                // included, because FailLog also advances Value for them.
                int Count = info.Document.Length;
                Dictionary<long, List<GroupBatchAddModel>> _Dic = Group_Add_Auto_Bulid(a, info.Document, info.SplitType);
                if (_Dic == null || _Dic.Count == 0)
                {
                    return new List<long>();
                }

                List<long> _Accs = _Dic.Keys.ToList();
                if (info.TypeOfAdd == AddType.EmptyGroupNames)
                {
                    // EmptyGroupNames adds one step per account that has rows. For example, 50
                    // lines over 2 accounts give a total of 52.
                    Count = Count + _Accs.Count;
                }

                a.SetTotalValue(Count);

                Parallel.ForEach(_Accs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    // Each account receives only its own rows, with up to four accounts in
                    // parallel.
                    BBatchWorkData.GroupBatchAdd(a, acc, _Dic[acc], info.TypeOfAdd);
                });
                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量添加单元（单元无匹配层级需要新建）", ex);
                return new List<long>();
            }
        }





        /// <summary>
        /// 批量单元添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <returns>批量数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, List<GroupBatchAddModel>> Group_Add_Auto_Bulid(Progress a, string[] aText, char c)
        {
            // Builds a map from account ID to group models. The account comes from column 0 and
            // the group fields from column 1; no group is looked up or created here.
            Dictionary<long, List<GroupBatchAddModel>> _Dic = new Dictionary<long, List<GroupBatchAddModel>>();
            for (int i = 0; i < aText.Length; i++)
            {
                if (a != null && a.IsCancel)
                {
                    // Cancel returns null, and Group_Add_Auto then returns an empty list.
                    return null;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(aText[i], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                long accid = BatchCheckParent.CheckAccount(batchdata[0]);
                if (accid == 0)
                {
                    FailLog(a, batchdata, "账户不存在");
                    continue;
                }
                if (!_Dic.ContainsKey(accid))
                {
                    _Dic[accid] = new List<GroupBatchAddModel>();
                }

                GroupBatchAddModel _Model = GetBatchModel(1, batchdata);
                // Only the account ID is set on the model. The writer receives the account
                // separately as well.
                _Model.AccountId = accid;
                _Dic[accid].Add(_Model);
            }
            return _Dic;
        }

        /// <summary>
        /// 通过自带符合后四列获取批量模型
        /// </summary>
        /// <param name="a">基数</param>
        /// <param name="aStrs">数据</param>
        /// <returns>批量模型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupBatchAddModel GetBatchModel(int a, string[] aStrs)
        {
            // Reads five consecutive columns starting at a: name, delivery mode, objective type,
            // budget and pause. Each missing column gets a fixed default. With a = 1 and a row of
            // an account, a name and 实时发布, the name comes from column 1, the mode is NonMobile,
            // the objective Account and the budget -1.
            GroupBatchAddModel newadgroup = new GroupBatchAddModel();
            if (aStrs.Length > a)
            {
                newadgroup.GroupName = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newadgroup.DeliveryMode = GetGroupDeliveryMode(aStrs[a]);
            }
            else
            {
                // A missing delivery mode stays null. Unrecognised text also gives null, via
                // GetGroupDeliveryMode.
                newadgroup.DeliveryMode = null;
            }

            a++;
            if (aStrs.Length > a)
            {
                newadgroup.ObjType = GetGroupObjType(aStrs[a]);
            }
            else
            {
                newadgroup.ObjType = GetGroupObjType("账户通投");
            }

            a++;
            if (aStrs.Length > a)
            {
                // The text 不限 (unlimited) and any value that converts to 0 both mean no budget
                // limit, stored as -1. A number such as 300 is kept as 300.
                if (aStrs[a].Equals("不限") || MyConvert.ToDouble(aStrs[a], 0) == 0)
                {
                    newadgroup.Budget = -1;
                }
                else
                {
                    newadgroup.Budget = MyConvert.ToDouble(aStrs[a].ToString(), 0);
                }
            }
            else
            {
                newadgroup.Budget = -1;
            }

            a++;
            if (aStrs.Length > a)
            {
                newadgroup.Pause = GetPause(aStrs[a]);
            }
            else
            {
                newadgroup.Pause = GetPause("暂停");
            }
            return newadgroup;
        }

        /// <summary>
        /// 获取推广对象类型
        /// </summary>
        /// <param name="a">字符串</param>
        /// <returns>推广对象类型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Prilarix.HuiChuan.Common.EObjType GetGroupObjType(string a)
        {
            // Maps the objective text to EObjType. Unknown text falls back to Account, the same
            // value used when the column is missing.
            switch (a)
            {
                case "账户通投":
                    return Prilarix.HuiChuan.Common.EObjType.Account;
                case "产品":
                    return Prilarix.HuiChuan.Common.EObjType.Resource;
                case "店铺":
                    return Prilarix.HuiChuan.Common.EObjType.Shop;
                case "推广定制":
                    return Prilarix.HuiChuan.Common.EObjType.Cutom;
                default:
                    return Prilarix.HuiChuan.Common.EObjType.Account;
            }
        }

        /// <summary>
        /// 获取发布方式
        /// </summary>
        /// <param name="a">发布方式</param>
        /// <returns>发布方式</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static QuaveNor.Feed.Lanmenia.EDeliveryMode? GetGroupDeliveryMode(string a)
        {
            // Maps the four delivery mode texts to EDeliveryMode. Any other text yields null,
            // which the group builder stores as is.
            switch (a)
            {
                case "实时发布":
                    return QuaveNor.Feed.Lanmenia.EDeliveryMode.NonMobile;
                case "时段发布":
                    return QuaveNor.Feed.Lanmenia.EDeliveryMode.Standard;
                case "隔天7点执行":
                    return QuaveNor.Feed.Lanmenia.EDeliveryMode.Latest;
                case "定时发布":
                    return QuaveNor.Feed.Lanmenia.EDeliveryMode.Schedule;
                default:
                    return null;
            }
        }


        #region 计划批量新建

        /// <summary>
        /// 批量计划添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aplantype">推广方式类型</param>
        /// <param name="aplankey">appkey/包名 万能添加用</param>
        /// <returns>涉及的账户</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> Plan_Add(Progress a, BatchEditSelectInfo info, Prilarix.HuiChuan.Common.EPlanBatchAddType aplantype = Prilarix.HuiChuan.Common.EPlanBatchAddType.OTGeneralization, int aplankey = 0)
        {
            try
            {
                // In this mode SelectParent maps account to its groups, and only the group keys
                // are used.
                List<long> _Accs = info.SelectParent.Keys.ToList();
                int Count = 0;
                // Count is the number of selected groups across all accounts; 3 groups and 2
                // groups give 5.
                foreach (long par in info.SelectParent.Keys)
                {
                    Count = Count + info.SelectParent[par].Count;
                }
                List<PlanBatchAddModel> _Models = GetBatchModel(a, info.Document, info.SplitType, info.Tag, aplantype, aplankey);
                if (_Models == null || _Models.Count == 0)
                {
                    return _Accs;
                }

                // Each row goes to every selected group. So 5 groups and 4 rows give 20 steps, and
                // EmptyPlanNames adds one per group for 25.
                int TotalCount = Count * _Models.Count;
                if (info.TypeOfAdd == AddType.EmptyPlanNames)
                {
                    TotalCount = TotalCount + Count;
                }
                a.SetTotalValue(TotalCount);//进度条

                // Accounts run up to four at a time and their groups one after another. Each group
                // receives the full model list.
                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (long group in info.SelectParent[acc].Keys)
                    {
                        BBatchWorkData.PlanBatchAdd(a, acc, group, _Models, info.TypeOfAdd);
                    }
                });
                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量计划添加", ex);
                return new List<long>();
            }
        }

        /// <summary>
        /// 批量计划数据转换
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <param name="d">计划类型</param>
        /// <param name="e">推广模式</param>
        /// <param name="i">万能添加的key</param>
        /// <returns>计划对象集合</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<PlanBatchAddModel> GetBatchModel(Progress a, string[] aText, char c, object d, Prilarix.HuiChuan.Common.EPlanBatchAddType e, int i)
        {
            // Plan fields start at column 0. d is the plan settings object taken from info.Tag, e
            // is the promotion type, and i selects the APP download column layout.
            List<PlanBatchAddModel> _Models = new List<PlanBatchAddModel>();
            for (int j = 0; j < aText.Length; j++)
            {
                if (a != null && a.IsCancel)
                {
                    // Cancel returns null, which Plan_Add handles the same way as having no rows.
                    return null;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(aText[j], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                PlanBatchAddModel _Model = GetBatchModel(0, batchdata, d, e, i);
                _Models.Add(_Model);
            }
            return _Models;
        }

        /// <summary>
        /// 批量计划添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aplantype">推广方式</param>
        /// <param name="aplankey">appkey/包名 万能添加用</param>
        /// <returns>涉及的账户</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> Plan_Add_Auto(Progress a, BatchEditSelectInfo info, Prilarix.HuiChuan.Common.EPlanBatchAddType aplantype = Prilarix.HuiChuan.Common.EPlanBatchAddType.OTGeneralization, int aplankey = 0)
        {
            try
            {
                int Count = info.Document.Length;
                // The total is set to the line count first, so FailLog calls made during parsing
                // have a total. It is set again below once the bucket count is known.
                a.SetTotalValue(Count);//进度条
                int _NewCount;
                Dictionary<long, Dictionary<long, List<PlanBatchAddModel>>> _Dic = Plan_Add_Auto_Bulid(a, info.Document, info.SplitType, info.Tag, aplantype, aplankey, out _NewCount);
                if (_Dic == null || _Dic.Count == 0)
                {
                    return new List<long>();
                }

                List<long> _Accs = _Dic.Keys.ToList();
                if (info.TypeOfAdd == AddType.EmptyPlanNames)
                {
                    // _NewCount is the number of distinct account and group pairs. So 30 rows
                    // spread over 4 such pairs give a total of 34 with EmptyPlanNames.
                    Count = Count + _NewCount;
                }

                a.SetTotalValue(Count);//进度条

                Parallel.ForEach(_Accs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var group in _Dic[acc])
                    {
                        // Each account and group pair receives only its own plan rows.
                        BBatchWorkData.PlanBatchAdd(a, acc, group.Key, group.Value, info.TypeOfAdd);
                    }
                });
                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量添加计划(计划无匹配层级需要新建)", ex);
                return new List<long>();
            }
        }

        /// <summary>
        /// 批量添加计划(这儿会新建单元)
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <param name="d">计划类型</param>
        /// <param name="e">推广模式</param>
        /// <param name="i">万能添加的key</param>
        /// <param name="o">新建的数量</param>
        /// <returns>批量数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, Dictionary<long, List<PlanBatchAddModel>>> Plan_Add_Auto_Bulid(Progress a, string[] aText, char c, object d, Prilarix.HuiChuan.Common.EPlanBatchAddType e, int i, out int o)
        {
            // o starts at 0 and counts distinct account and group buckets, not groups created on
            // the server.
            o = 0;
            // A null Tag keeps a default PlanObjModel. A Tag of another type makes _PlanObj null,
            // and the null-conditional read below then gives delivery mode 0.
            PlanObjModel _PlanObj = new PlanObjModel();
            if (d != null)
            {
                _PlanObj = d as PlanObjModel;
            }

            Dictionary<long, Dictionary<long, List<PlanBatchAddModel>>> _Models = new Dictionary<long, Dictionary<long, List<PlanBatchAddModel>>>();
            for (int j = 0; j < aText.Length; j++)
            {
                if (a != null && a.IsCancel)
                {
                    return null;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(aText[j], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                long accid = BatchCheckParent.CheckAccount(batchdata[0]);
                if (accid == 0)
                {
                    FailLog(a, batchdata, "账户不存在");
                    continue;
                }

                long groupid = BatchCheckParent.CheckGroup(accid, batchdata[1]);
                if (groupid == 0)
                {
                    // A missing group is created with an unlimited budget (-1) and pause 0. Its
                    // objective comes from the promotion type and its delivery mode from the plan
                    // settings.
                    groupid = Prilarix.HuiChuan.Bll.BGroup.AddGroup_Auto(accid, new MGroup
                    {
                        AccountId = accid,
                        Budget = -1,
                        GroupName = batchdata[1],
                        ObjectiveType = e.ToObjType(),
                        Pause = 0,
                        DeliveryMode = MyConvert.ToInt(_PlanObj?.PlanDeliveryMode, 0)
                    });
                    // The new group ID is written into the shared group cache under the account
                    // and the group name.
                    BatchCheckParent.mGroupInfo[accid][batchdata[1]] = groupid;
                }

                // A group whose type does not fit the promotion type fails the row with
                // 单元类型与推广类型不匹配 (group type does not match promotion type). The check runs after
                // any group was created.
                if (BatchCheckParent.CheckGroupType(accid, batchdata[1], (int)e) == 0)
                {
                    FailLog(a, batchdata, "单元类型与推广类型不匹配");
                    continue;
                }

                if (!_Models.ContainsKey(accid))
                {
                    _Models[accid] = new Dictionary<long, List<PlanBatchAddModel>>();
                }
                if (!_Models[accid].ContainsKey(groupid))
                {
                    _Models[accid][groupid] = new List<PlanBatchAddModel>();
                    // A count is added only when a new bucket opens, so later rows for the same
                    // account and group do not add to it.
                    Interlocked.Increment(ref o);
                }

                // Plan fields start at column 2, after account and group.
                PlanBatchAddModel _Auto = GetBatchModel(2, batchdata, d, e, i);
                _Auto.AccountId = accid;
                _Auto.GroupId = groupid;
                _Models[accid][groupid].Add(_Auto);
            }
            // The group cache is cleared at the end of a full pass; a cancel return leaves it as
            // it is.
            BatchCheckParent.mGroupInfo.Clear();
            return _Models;
        }

        /// <summary>
        /// 批量数组转换
        /// </summary>
        /// <param name="a">默认计划名称列</param>
        /// <param name="b">批量数组</param>
        /// <param name="c">默认计划类型</param>
        /// <param name="d">默认推广类型</param>
        /// <param name="e">APPKEY</param>
        /// <returns>计划对象</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PlanBatchAddModel GetBatchModel(int a, string[] b, object c, Prilarix.HuiChuan.Common.EPlanBatchAddType d, int e)
        {
            // Fills one plan from the row, starting at column a. It reads the plan name and
            // delivery period, then columns that depend on the promotion type, then applies
            // settings not taken from the text. For Focus with a = 2: name at 2, period at 3,
            // target URL at 4, auto targeting at 5, budget at 6, component flag at 7 and pause at
            // 8.
            PlanBatchAddModel _Auto = new PlanBatchAddModel();
            // A Tag that is not a PlanObjModel is replaced with a default instance, so the reads
            // of _PlanObj below never see null.
            PlanObjModel _PlanObj = c as PlanObjModel ?? new PlanObjModel();
            if (b.Length > a)
            {
                _Auto.PlanName = b[a];
            }

            a++;
            if (b.Length > a)
            {
                // A missing period column leaves Delivery at its default, and unknown period text
                // maps to Standard.
                _Auto.Delivery = GetDelivery(b[a]).ToLanmenia();
            }

            // a now points to the first promotion-specific column.
            a++;
            // Each plan carries exactly one targeting, one bid and one objective entry, and every
            // later step writes index 0.
            _Auto.Targetings = new Targeting[] { new Targeting() };
            _Auto.Bids = new QuaveNor.Feed.Lanmenia.Model.BidType[] { new QuaveNor.Feed.Lanmenia.Model.BidType() };
            _Auto.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };
            if (d == Prilarix.HuiChuan.Common.EPlanBatchAddType.APPDownload)
            {
                // e selects one of two APP download layouts. Any other value fills no download
                // columns, but the settings after this block are still applied.
                switch (e)
                {
                    // Layout 0 reads app name, target URL, auto targeting, budget, component flag
                    // and pause, with a default for each missing value, and sets the platform to
                    // Android.
                    case 0:
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].AppName = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].TargetUrl = b[a];
                        }
                        a++;

                        if (b.Length > a)
                        {
                            _Auto.Targetings[0].AutoTargeting = IsAutoTargeting(b[a]);
                        }
                        else
                        {
                            // A missing auto targeting column counts as 是 (yes), which gives 1.
                            _Auto.Targetings[0].AutoTargeting = IsAutoTargeting("是");
                        }
                        a++;
                        if (b.Length > a)
                        {
                            if (b[a].Equals("不限") || MyConvert.ToDouble(b[a], 0) == 0)
                            {
                                _Auto.Budget = -1;
                            }
                            else
                            {
                                _Auto.Budget = MyConvert.ToDouble(b[a], 0);
                            }
                        }
                        else
                        {
                            _Auto.Budget = -1;
                        }
                        a++;
                        if (b.Length > a)
                        {
                            _Auto.ComponentFlag = Isdedicated(b[a]);
                        }
                        else
                        {
                            // A missing component flag also counts as 是, which Isdedicated turns
                            // into 0.
                            _Auto.ComponentFlag = Isdedicated("是");
                        }
                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Pause = GetPause(b[a]);
                        }
                        else
                        {
                            _Auto.Pause = GetPause("暂停");
                        }

                        _Auto.Targetings[0].Platform = "Android";


                        break;
                    // Layout 1 reads full app details first: download URL, package name, version
                    // name, developer, update time, permission, privacy, logo and target URL. Then
                    // come auto targeting, budget, component flag and pause. Missing columns here
                    // keep the model defaults rather than the layout 0 defaults.
                    case 1:
                        // The objective array is replaced with a fresh single entry before it is
                        // filled.
                        _Auto.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].DownloadUrl = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].PackageName = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].VersionName = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].Developer = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].UpdateTime = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].Permission = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].Privacy = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].AppLogo = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Objectives[0].TargetUrl = b[a];
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Targetings[0].AutoTargeting = IsAutoTargeting(b[a]);
                        }

                        a++;
                        if (b.Length > a)
                        {
                            if (b[a].Equals("不限") || MyConvert.ToDouble(b[a], 0) == 0)
                            {
                                _Auto.Budget = -1;
                            }
                            else
                            {
                                _Auto.Budget = MyConvert.ToDouble(b[a], 0);
                            }
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.ComponentFlag = Isdedicated(b[a]);
                        }

                        a++;
                        if (b.Length > a)
                        {
                            _Auto.Pause = GetPause(b[a]);
                        }

                        _Auto.Targetings[0].Platform = "Android";
                        break;
                }
            }

            // Focus rows read target URL, auto targeting, budget, component flag and pause, with
            // the same defaults as layout 0, and set the platform to Web.
            if (d == Prilarix.HuiChuan.Common.EPlanBatchAddType.Focus)
            {
                if (b.Length > a)
                {
                    _Auto.Objectives[0].TargetUrl = b[a];
                }

                a++;
                if (b.Length > a)
                {
                    _Auto.Targetings[0].AutoTargeting = IsAutoTargeting(b[a]);
                }
                else
                {
                    _Auto.Targetings[0].AutoTargeting = IsAutoTargeting("是");
                }

                a++;
                if (b.Length > a)
                {
                    if (b[a].Equals("不限") || MyConvert.ToDouble(b[a], 0) == 0)
                    {
                        _Auto.Budget = -1;
                    }
                    else
                    {
                        _Auto.Budget = MyConvert.ToDouble(b[a], 0);
                    }
                }
                else
                {
                    _Auto.Budget = -1;
                }

                a++;
                if (b.Length > a)
                {
                    _Auto.ComponentFlag = Isdedicated(b[a]);
                }
                else
                {
                    _Auto.ComponentFlag = Isdedicated("是");
                }

                a++;
                if (b.Length > a)
                {
                    _Auto.Pause = GetPause(b[a]);
                }
                else
                {
                    _Auto.Pause = GetPause("暂停");
                }

                _Auto.Targetings[0].Platform = "Web";
            }

            // Subscription rows start with one column. It becomes the app key when it is a
            // positive integer without a leading zero, such as 12345, and the app name otherwise,
            // such as 0123 or plain text.
            if (d == Prilarix.HuiChuan.Common.EPlanBatchAddType.Subscription)
            {
                if (b.Length > a)
                {
                    if (new Regex("^[1-9]\\d*$").IsMatch(b[a]))
                    {
                        _Auto.Objectives[0].AppKey = MyConvert.ToLong(b[a], 0);
                    }
                    else
                    {
                        _Auto.Objectives[0].AppName = b[a];
                    }
                }

                a++;
                if (b.Length > a)
                {
                    _Auto.Targetings[0].AutoTargeting = IsAutoTargeting(b[a]);
                }
                else
                {
                    _Auto.Targetings[0].AutoTargeting = IsAutoTargeting("是");
                }

                a++;
                if (b.Length > a)
                {
                    if (b[a].Equals("不限") || MyConvert.ToDouble(b[a], 0) == 0)
                    {
                        _Auto.Budget = -1;
                    }
                    else
                    {
                        _Auto.Budget = MyConvert.ToDouble(b[a], 0);
                    }
                }
                else
                {
                    _Auto.Budget = -1;
                }

                a++;
                if (b.Length > a)
                {
                    _Auto.ComponentFlag = Isdedicated(b[a]);
                }
                else
                {
                    _Auto.ComponentFlag = Isdedicated("是");
                }

                a++;
                if (b.Length > a)
                {
                    _Auto.Pause = GetPause(b[a]);
                }
                else
                {
                    _Auto.Pause = GetPause("暂停");
                }

                // With the Schedule delivery mode in the plan settings the value goes to
                // platformKeyword; otherwise it goes to Platform.
                if (_PlanObj.PlanDeliveryMode == Prilarix.HuiChuan.Common.EPlanDeliveryMode.Schedule)
                {
                    _Auto.Targetings[0].platformKeyword = "Schedule";
                }
                else
                {
                    _Auto.Targetings[0].Platform = "Schedule";
                }
            }

            // The optimisation target comes from the plan settings. For Visit, any Delivery below
            // Open is raised to Open, whatever the row's period column said.
            _Auto.OptTarget = _PlanObj.PlanoptTarget.ToLanmenia();
            if (_Auto.OptTarget == EOptTarget.Visit && _Auto.Delivery < EDelivery.Open)
            {
                _Auto.Delivery = EDelivery.Open;
            }

            _Auto.DeliveryMode = _PlanObj.PlanDeliveryMode.ToLanmenia();
            // Convert targets are charged per target and all others per click. Visit skips the
            // first bid stage. Stage skipping, target and delivery mode together choose the
            // default bid, opt bid and bid stage.
            _Auto.ChargeType = _Auto.OptTarget == EOptTarget.Convert ? EChargeType.OptTarget : EChargeType.Click;
            _Auto.Bids[0].SkipFirstStage = _Auto.OptTarget == EOptTarget.Visit ? 1 : 0;
            var _Bid = Prilarix.HuiChuan.Bll.BPlanEditorBidType.GetDefaultModel(_Auto.Bids[0].SkipFirstStage.Value, _Auto.OptTarget, _Auto.DeliveryMode.Value);
            _Auto.Bids[0].Bid = _Bid[0].Bid;
            _Auto.Bids[0].OptBid = _Bid[0].OptBid;
            _Auto.Bids[0].BidStage = _Bid[0].BidStage;
            // The schedule starts at the current time and has seven week entries, 1 to 7, each
            // with 24 hourly values all set to 1.
            _Auto.Schedule = new QuaveNor.Feed.Lanmenia.Model.ScheduleType()
            {
                StartDate = DateTime.Now,
                EndDate = new DateTime(2099, 1, 1),
                Schedule = new QuaveNor.Model.PlanSchedule[]
                {
                    new QuaveNor.Model.PlanSchedule{Week=1,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                    new QuaveNor.Model.PlanSchedule{Week=2,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                    new QuaveNor.Model.PlanSchedule{Week=3,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                    new QuaveNor.Model.PlanSchedule{Week=4,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                    new QuaveNor.Model.PlanSchedule{Week=5,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                    new QuaveNor.Model.PlanSchedule{Week=6,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                    new QuaveNor.Model.PlanSchedule{Week=7,Hour=new int[]{1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1 } },
                }
            };
            // The plan type comes from the promotion type through ToObjType.
            _Auto.Type = d.ToObjType();
            _Auto.TrackArgs = "2";
            _Auto.EnableAnxt = false;

            //覆盖默认设置
            var _Targeting = Prilarix.HuiChuan.Bll.BPlanEditorTargeting.GetDefaultModel();
            _Auto.Targetings[0].AllRegion = _Targeting.AllRegion;
            _Auto.Targetings[0].allRegionKeyword = _Targeting.allRegionKeyword;
            _Auto.Targetings[0].AudienceTargeting = _Targeting.AudienceTargeting;
            _Auto.Targetings[0].Gender = _Targeting.Gender;
            _Auto.Targetings[0].Age = _Targeting.Age;
            _Auto.Targetings[0].NetworkEnv = _Targeting.NetworkEnv;
            return _Auto;
        }


        /// <summary>
        /// 获取自动定位
        /// </summary>
        /// <param name="a">值</param>
        /// <returns>自动定位</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int IsAutoTargeting(string a)
        {
            // Only the exact text 是 gives 1; anything else, including an empty cell, gives 0. A
            // null argument throws, because Equals is called on it.
            if (a.Equals("是"))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取是否定向转化
        /// </summary>
        /// <param name="a">值</param>
        /// <returns>是否定向转化</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Isdedicated(string a)
        {
            // This mapping is the reverse of IsAutoTargeting: 是 gives 0 and any other text gives
            // 1.
            if (a.Equals("是"))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 计划类型转换
        /// </summary>
        /// <param name="a">计划类型</param>
        /// <returns>发布时段类型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Prilarix.HuiChuan.Common.EPlanDelivery GetDelivery(string a)
        {
            // The 标准时段 text and any unknown text both give Standard.
            switch (a)
            {
                case "标准时段":
                    return Prilarix.HuiChuan.Common.EPlanDelivery.Standard;
                case "延长时段":
                    return Prilarix.HuiChuan.Common.EPlanDelivery.Ext;
                case "极速时段":
                    return Prilarix.HuiChuan.Common.EPlanDelivery.Limitless;
                case "全时段":
                    return Prilarix.HuiChuan.Common.EPlanDelivery.Open;
                case "下屏冻结":
                    return Prilarix.HuiChuan.Common.EPlanDelivery.Free;
                default:
                    return Prilarix.HuiChuan.Common.EPlanDelivery.Standard;
            }
        }
        #endregion


        #region 关键词批量新建

        /// <summary>
        /// 关键词批量新建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> KeywordBatchAdd_Auto(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                // In this mode SelectParent maps account to group to the list of plan IDs.
                List<long> _Accs = info.SelectParent.Keys.ToList();
                int Count = 0;
                System.Diagnostics.Stopwatch _Watch;
                _Watch = new System.Diagnostics.Stopwatch();
                _Watch.Start();
                // Count is the number of selected plans, and the time taken to count them is
                // logged through the error log.
                foreach (long par in info.SelectParent.Keys)
                {
                    foreach (long group in info.SelectParent[par].Keys)
                    {
                        Count = Count + info.SelectParent[par][group].Count;
                    }
                }
                _Watch.Stop();
                MyLog.Log.Error(string.Format("计算计划下单元个数： {0}   耗时：{1}", Count, _Watch.Elapsed.ToString()));
                _Watch.Restart();
                // Each line goes to every selected plan. So 4 plans and 1000 lines give 4000
                // steps, plus 4 with EmptyKeywodNames.
                int TotalCount = Count * info.Document.Length;
                // _Models is a lazy sequence. Each enumeration, including the Count() call below,
                // parses the document again instead of reading a stored list.
                var _Models = GetKeywordBatchModels(a, info.Document, info.SplitType);
                _Watch.Stop();
                MyLog.Log.Error(string.Format("解析数据生成对象， 对象个数： {0}    耗时：{1}", _Models.Count(), _Watch.Elapsed.ToString()));
                if (info.TypeOfAdd == AddType.EmptyKeywodNames)
                {
                    TotalCount = TotalCount + Count;
                }
                a.SetTotalValue(TotalCount);

                // The same lazy sequence goes to every plan's writer call, with up to four
                // accounts in parallel and their plans one after another.
                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    System.Diagnostics.Stopwatch _watch = new System.Diagnostics.Stopwatch();
                    foreach (long group in info.SelectParent[acc].Keys)
                    {
                        foreach (long plan in info.SelectParent[acc][group])
                        {
                            _watch.Restart();
                            BBatchWorkData.KeywordBatchAdd(a, acc, plan, group, _Models, info.TypeOfAdd);
                            _watch.Stop();
                            MyLog.Log.Error(string.Format("批量{0}计算生成对象， 数据： {0}    耗时：{1}", plan, _watch.Elapsed.ToString()));
                        }
                    }
                });
                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("关键词批量新建", ex);
                return new List<long>();
            }
        }


        /// <summary>
        /// 通过编辑文本获取批量模型（节约内存）
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="document">批量新数据</param>
        /// <param name="SpltType">分割符</param>
        /// <returns>批量模型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IEnumerable<KeywordBatchAddModel> GetKeywordBatchModels(Progress progress, string[] document, char SpltType)
        {
            // Yields one model per line from column 0 and stops at cancel. It holds no list, and
            // lines are not skipped, so a blank line still yields a model.
            for (int i = 0; i < document.Length; i++)

            {
                if (progress != null && progress.IsCancel)
                {
                    yield break;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(document[i], regEx, "").Trim(), SpltType);

                KeywordBatchAddModel model = GetKeywordBatchAddModel(0, batchdata);
                yield return model;
            }
        }





        /// <summary>
        /// 关键词批量新建（已有单元）
        /// </summary>
        /// <param name="a">进度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> KeywordBatchAdd_Auto_Already(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                int Count = info.Document.Length;
                System.Diagnostics.Stopwatch _Watch;
                _Watch = new System.Diagnostics.Stopwatch();
                _Watch.Start();
                int _PlanCount;
                // Parsing resolves or creates groups and plans, and _PlanCount is the number of
                // distinct plan buckets.
                Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>> _Dic = Group_Key_Add_Auto_Bulid(a, info.Document, info.SplitType, out _PlanCount);
                if (_Dic == null || _Dic.Count == 0)
                {
                    return new List<long>();
                }
                // The document is released once parsed, because this flow does not read it again.
                info.Document = null;
                _Watch.Stop();
                Console.WriteLine("解析多层级关键词数据 耗时：" + _Watch.Elapsed.ToString());
                List<long> _Accs = _Dic.Keys.ToList();
                if (info.TypeOfAdd == AddType.EmptyKeywodNames)
                {
                    // With EmptyKeywodNames, one step per plan bucket is added; 200 lines over 3
                    // plans give 203.
                    Count = Count + _PlanCount;
                }
                a.SetTotalValue(Count);

                Parallel.ForEach(_Accs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var groupid in _Dic[acc].Keys)
                    {
                        foreach (var planid in _Dic[acc][groupid])
                        {
                            // The plan ID goes third and the group ID fourth, the same positions
                            // KeywordBatchAdd_Auto uses.
                            BBatchWorkData.KeywordBatchAdd(a, acc, planid.Key, groupid, planid.Value, info.TypeOfAdd);
                        }
                    }
                });

                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("生成关键词（计划无匹配层级需要新建）", ex);
                return new List<long>();
            }
        }

        /// <summary>
        /// 批量生成关键词无匹配关系
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <param name="o">计划量</param>
        /// <returns>批量数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>> Group_Key_Add_Auto_Bulid(Progress a, string[] aText, char c, out int o)
        {
            // o counts distinct account, group and plan buckets.
            o = 0;
            Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>> _Updates = new Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>>();
            for (int i = 0; i < aText.Length; i++)
            {
                if (a != null && a.IsCancel)
                {
                    return null;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(aText[i], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                long accid = BatchCheckParent.CheckAccount(batchdata[0]);
                if (accid == 0)
                {
                    FailLog(a, batchdata, "账户不存在");
                    continue;
                }

                long groupid = BatchCheckParent.CheckGroup(accid, batchdata[1]);
                if (groupid == 0)
                {
                    // A missing group is created with the Account objective and the Schedule
                    // delivery mode.
                    groupid = Coverageartificial_auto(accid, batchdata[1], Prilarix.HuiChuan.Common.EObjType.Account, Prilarix.HuiChuan.Common.EPlanDeliveryMode.Schedule);
                }

                long planid = BatchCheckParent.CheckPlan(accid, groupid, batchdata[2]);
                if (planid == 0)
                {
                    // A missing plan is created under the resolved group through PlanAdd_auto.
                    planid = PlanAdd_auto(accid, groupid, batchdata[2]);
                }

                // The plan type check comes after any creation, so a rejected row may leave a new
                // group or plan behind.
                if (BatchCheckParent.CheckPlanType(accid, groupid, batchdata[2]) == -1)
                {
                    FailLog(a, batchdata, "计划类型错误");
                    continue;
                }

                if (!_Updates.ContainsKey(accid))
                {
                    _Updates[accid] = new Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>();
                }

                if (!_Updates[accid].ContainsKey(groupid))
                {
                    _Updates[accid][groupid] = new Dictionary<long, List<KeywordBatchAddModel>>();
                }

                if (!_Updates[accid][groupid].ContainsKey(planid))
                {
                    _Updates[accid][groupid][planid] = new List<KeywordBatchAddModel>();
                    Interlocked.Increment(ref o);
                }

                // Keyword fields start at column 3, and the resolved IDs are then set on the
                // model.
                KeywordBatchAddModel _Auto = GetKeywordBatchAddModel(3, batchdata);
                _Auto.AccountId = accid;
                _Auto.PlanId = planid;
                _Auto.GroupId = groupid;
                _Updates[accid][groupid][planid].Add(_Auto);
            }
            // Both caches are cleared after a full pass; a cancel return leaves them as they are.
            BatchCheckParent.mPlanInfo.Clear();
            BatchCheckParent.mGroupInfo.Clear();
            return _Updates;
        }

        /// <summary>
        /// 生成关键词（计划不存在新建）
        /// </summary>
        /// <param name="a">账户ID</param>
        /// <param name="b">单元ID</param>
        /// <param name="c">计划名称</param>
        /// <returns>计划ID</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long PlanAdd_auto(long a, long b, string c)
        {
            // Creates plan c under account a and group b with the NonMobile delivery mode, then
            // stores its ID in mPlanInfo under a, b and c. On an exception it logs and returns 0,
            // and no cache entry is written.
            try
            {
                long _PlanID = 0;
                _PlanID = Prilarix.HuiChuan.Bll.BPlan.Add_auto(a, b, c, QuaveNor.Feed.Lanmenia.EDeliveryMode.NonMobile);
                BatchCheckParent.mPlanInfo[a][b][c] = _PlanID;
                return _PlanID;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("添加计划", ex);
                return 0;
            }
        }

        /// <summary>
        /// 生成关键词（单元不存在新建）
        /// </summary>
        /// <param name="a">账户ID</param>
        /// <param name="b">单元名称</param>
        /// <param name="c">推广类型</param>
        /// <param name="d">发布方式</param>
        /// <returns>单元ID</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long Coverageartificial_auto(long a, string b, Prilarix.HuiChuan.Common.EObjType c = Prilarix.HuiChuan.Common.EObjType.Account, Prilarix.HuiChuan.Common.EPlanDeliveryMode d = Prilarix.HuiChuan.Common.EPlanDeliveryMode.Standard)
        {
            // Creates group b under account a with budget -1, pause 0, objective c and delivery
            // mode d cast to int, then records the ID in mGroupInfo under a and b. On an exception
            // it logs and returns 0.
            try
            {
                long _GroupID = 0;
                _GroupID = Prilarix.HuiChuan.Bll.BGroup.AddGroup_Auto(a, new MGroup()
                {
                    AccountId = a,
                    Budget = -1,
                    GroupName = b,
                    ObjectiveType = c,
                    Pause = 0,
                    DeliveryMode = (int)d,
                });
                BatchCheckParent.mGroupInfo[a][b] = _GroupID;
                return _GroupID;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("添加计划", ex);
                return 0;
            }
        }


        /// <summary>
        /// 通过自带符合后四的列,获取批量模型
        /// </summary>
        /// <param name="a">基位</param>
        /// <param name="aStrs">数组</param>
        /// <returns>批量模型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static KeywordBatchAddModel GetKeywordBatchAddModel(int a, string[] aStrs)
        {
            // An empty column array yields null. Otherwise it reads up to five columns from a:
            // keyword, match type, price, destination URL and pause. Missing columns keep the
            // model defaults, and a price that does not convert takes the converter default 0.
            if (aStrs == null || aStrs.Length == 0)
            {
                return null;
            }

            KeywordBatchAddModel newadsubgroup = new KeywordBatchAddModel();
            if (aStrs.Length > a)
            {
                newadsubgroup.Keyword = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newadsubgroup.MatchType = getMatchType(aStrs[a]);
            }

            a++;
            if (aStrs.Length > a)
            {
                newadsubgroup.Price = MyConvert.ToDouble(aStrs[a], 0);
            }

            a++;
            if (aStrs.Length > a)
            {
                newadsubgroup.DestinationUrl = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newadsubgroup.Pause = GetPause(aStrs[a]);
            }

            return newadsubgroup;
        }
        #endregion




        #region SEMIdea批量新建
        /// <summary>
        /// SEMIdea批量新建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> SEMIdea_Add(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                // SelectParent is read as account, then a middle key, then a list. The middle key
                // becomes the fourth writer argument and each list entry the third, the same
                // positions the other flows use, whatever the loop names.
                List<long> _Accs = info.SelectParent.Keys.ToList();
                int Count = 0;
                foreach (long par in info.SelectParent.Keys)
                {
                    foreach (long group in info.SelectParent[par].Keys)
                    {
                        Count = Count + info.SelectParent[par][group].Count;
                    }
                }
                List<SEMIdeaBatchAddModel> _Models = SEMIdea_Add_Auto(a, info.Document, info.SplitType);
                if (_Models == null || _Models.Count == 0)
                {
                    return _Accs;
                }

                // Each row goes to every selected leaf entry. So 6 entries and 5 rows give 30
                // steps, plus 6 with EmptySEMIdeaNames.
                int TotalCount = Count * _Models.Count;
                if (info.TypeOfAdd == AddType.EmptySEMIdeaNames)
                {
                    TotalCount = TotalCount + Count;
                }
                a.SetTotalValue(TotalCount);//进度条

                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
               {
                   foreach (long plan in info.SelectParent[acc].Keys)
                   {
                       foreach (long group in info.SelectParent[acc][plan])
                       {
                           BBatchWorkData.SEMIdeaBatchAdd(a, acc, group, plan, _Models, info.TypeOfAdd);
                       }
                   }
               });

                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("SEMIdea批量新建", ex);
                return new List<long>();
            }
        }

        /// <summary>
        /// 转换SEMIdea批量数据
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <returns>批量模型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SEMIdeaBatchAddModel> SEMIdea_Add_Auto(Progress a, string[] aText, char c)
        {
            // Parses every line into an idea model from column 0, and returns null on cancel.
            List<SEMIdeaBatchAddModel> _Models = new List<SEMIdeaBatchAddModel>();
            for (int i = 0; i < aText.Length; i++)
            {
                if (a != null && a.IsCancel)
                {
                    return null;
                }

                string[] batchdata = GetBatchLine(Regex.Replace(aText[i], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                SEMIdeaBatchAddModel _Model = GetSEMIdeaBatchAddModel(0, batchdata);
                _Models.Add(_Model);
            }
            return _Models;
        }


        /// <summary>
        /// 通过自带符合后四列,获取批量模型
        /// </summary>
        /// <param name="a">基位值</param>
        /// <param name="aStrs">批量数组</param>
        /// <returns>批量模型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SEMIdeaBatchAddModel GetSEMIdeaBatchAddModel(int a, string[] aStrs)
        {
            // Reads six columns from a: title, description, show URL, target URL, show mode and
            // pause. Missing columns keep the model defaults.
            SEMIdeaBatchAddModel newSEMIdea = new SEMIdeaBatchAddModel();
            if (aStrs.Length > a)
            {
                newSEMIdea.Title = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newSEMIdea.Desctext = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newSEMIdea.Showurl = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newSEMIdea.Targeturl = aStrs[a];
            }

            a++;
            if (aStrs.Length > a)
            {
                newSEMIdea.ShowMode = GetShowMode(aStrs[a]);
            }

            a++;
            if (aStrs.Length > a)
            {
                newSEMIdea.Pause = GetPause(aStrs[a]);
            }

            return newSEMIdea;
        }

        /// <summary>
        /// 批量SEMIdea添加
        /// </summary>
        /// <param name="a">当前进度</param>
        /// <returns>涉及的账户</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> SEMIdea_Add_Auto(Progress a, BatchEditSelectInfo info)
        {
            try
            {
                // Count starts as the line count. With EmptySEMIdeaNames one step per plan bucket
                // is added.
                int Count = info.Document.Length;
                int _PlanCount;
                Dictionary<long, Dictionary<long, Dictionary<long, List<SEMIdeaBatchAddModel>>>> _Dic = SEMIdea_Add_Auto_Bulid(a, info.Document, info.SplitType, out _PlanCount);

                if (_Dic == null || _Dic.Count == 0)
                {
                    return new List<long>();
                }

                List<long> _Accs = _Dic.Keys.ToList();
                if (info.TypeOfAdd == AddType.EmptySEMIdeaNames)
                {
                    Count = Count + _PlanCount;
                }

                a.SetTotalValue(Count);

                Parallel.ForEach(_Accs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var groupid in _Dic[acc].Keys)
                    {
                        foreach (var planid in _Dic[acc][groupid])
                        {
                            // The plan ID goes third and the group ID fourth, as in the keyword
                            // flow.
                            BBatchWorkData.SEMIdeaBatchAdd(a, acc, planid.Key, groupid, planid.Value, info.TypeOfAdd);
                        }
                    }
                });
                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量班级自动识别添加", ex);
                return new List<long>();
            }
        }

        /// <summary>
        /// 批量班级添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <param name="o">层级</param>
        /// <returns>批量数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, Dictionary<long, Dictionary<long, List<SEMIdeaBatchAddModel>>>> SEMIdea_Add_Auto_Bulid(Progress a, string[] aText, char c, out int o)
        {
            // Resolves parents like the keyword builder. The account comes from column 0, the
            // group from column 1 (created with the Account objective and Schedule delivery mode),
            // the plan from column 2 (created when absent), and idea fields from column 3. o
            // counts plan buckets.
            o = 0;
            Dictionary<long, Dictionary<long, Dictionary<long, List<SEMIdeaBatchAddModel>>>> _Models = new Dictionary<long, Dictionary<long, Dictionary<long, List<SEMIdeaBatchAddModel>>>>();
            for (int i = 0; i < aText.Length; i++)
            {
                if (a != null && a.IsCancel)
                {
                    return null;
                }
                string[] batchdata = GetBatchLine(Regex.Replace(aText[i], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                long accid = BatchCheckParent.CheckAccount(batchdata[0]);
                if (accid == 0)
                {
                    FailLog(a, batchdata, "账户不存在");
                    continue;
                }

                long groupid = BatchCheckParent.CheckGroup(accid, batchdata[1]);
                if (groupid == 0)
                {
                    groupid = Coverageartificial_auto(accid, batchdata[1], Prilarix.HuiChuan.Common.EObjType.Account, Prilarix.HuiChuan.Common.EPlanDeliveryMode.Schedule);
                }

                long planid = BatchCheckParent.CheckPlan(accid, groupid, batchdata[2]);
                if (planid == 0)
                {
                    planid = PlanAdd_auto(accid, groupid, batchdata[2]);
                }

                if (BatchCheckParent.CheckPlanType(accid, groupid, batchdata[2]) == -1)
                {
                    FailLog(a, batchdata, "计划类型错误");
                    continue;
                }

                if (!_Models.ContainsKey(accid))
                {
                    _Models[accid] = new Dictionary<long, Dictionary<long, List<SEMIdeaBatchAddModel>>>();
                }

                if (!_Models[accid].ContainsKey(groupid))
                {
                    _Models[accid][groupid] = new Dictionary<long, List<SEMIdeaBatchAddModel>>();
                }

                if (!_Models[accid][groupid].ContainsKey(planid))
                {
                    _Models[accid][groupid][planid] = new List<SEMIdeaBatchAddModel>();
                    Interlocked.Increment(ref o);
                }

                SEMIdeaBatchAddModel _Auto = GetSEMIdeaBatchAddModel(3, batchdata);
                _Auto.AccountId = accid;
                _Auto.PlanId = planid;
                _Auto.GroupId = groupid;
                _Models[accid][groupid][planid].Add(_Auto);
            }
            // Both caches are cleared after a full pass; a cancel return leaves them as they are.
            BatchCheckParent.mPlanInfo.Clear();
            BatchCheckParent.mGroupInfo.Clear();
            return _Models;
        }
        #endregion



        #region SEMSenior批量新建


        /// <summary>
        /// SEMSenior批量新建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> SeniorIdeaAdd_Auto(Progress a, BatchEditSelectInfo info, List<BatchColumnSourceModel> batchColumnSource, Table table, ELocalMateriayType eLocalMateriayType, ETemplateType eTemplateType)
        {
            try
            {
                // Counts the selected leaf entries like SEMIdea_Add and applies every parsed row
                // to each one, through the given table and template type.
                List<long> _Accs = info.SelectParent.Keys.ToList();
                int Count = 0;
                foreach (long par in info.SelectParent.Keys)
                {
                    foreach (long group in info.SelectParent[par].Keys)
                    {
                        Count = Count + info.SelectParent[par][group].Count;
                    }
                }
                // Each row becomes a map from column to text, built from the given column list
                // starting at index 0.
                List<Dictionary<Column, string>> _Models = SeniorIdea_Add_Auto(a, info.Document, info.SplitType, batchColumnSource);
                if (_Models == null || _Models.Count == 0)
                {
                    return _Accs;
                }

                int TotalCount = Count * _Models.Count;
                // The EmptySEMIdeaNames add type also governs the extra progress steps for senior
                // ideas.
                if (info.TypeOfAdd == AddType.EmptySEMIdeaNames)
                {
                    TotalCount = TotalCount + Count;
                }
                a.SetTotalValue(TotalCount);//进度条

                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (long plan in info.SelectParent[acc].Keys)
                    {
                        foreach (long group in info.SelectParent[acc][plan])
                        {
                            BBatchWorkData.SeniorIdeaBatchAdd(a, acc, group, plan, _Models, table, info.TypeOfAdd, eLocalMateriayType, eTemplateType);
                        }
                    }
                });

                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("SEMIdea批量新建", ex);
                return new List<long>();
            }
            finally
            {
                // BatchWorkManager.Clear runs on every exit from this method: success, the early
                // return for no rows, or an exception.
                BatchWorkManager.Clear();
            }
        }


        /// <summary>
        /// SEMSenior批量新建（多层级关系）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<long> SeniorIdeaAdd(Progress a, BatchEditSelectInfo info, List<BatchColumnSourceModel> batchColumnSource, Table table, ELocalMateriayType eLocalMateriayType, ETemplateType eTemplateType)
        {
            try
            {
                // Rows are bucketed by the resolved account, group and plan. j counts the plan
                // buckets and is added to the total with EmptySEMIdeaNames. Unlike
                // SeniorIdeaAdd_Auto, this method has no final clear.
                int Count = info.Document.Length;
                int j;
                Dictionary<long, Dictionary<long, Dictionary<long, List<Dictionary<Column, string>>>>> _Dic = SeniorIdea_Add_Bulid(a, info.Document, info.SplitType, batchColumnSource, out j);
                if (_Dic == null || _Dic.Count == 0)
                {
                    return new List<long>();
                }

                List<long> _Accs = _Dic.Keys.ToList();
                if (info.TypeOfAdd == AddType.EmptySEMIdeaNames)
                {
                    Count = Count + j;
                }

                a.SetTotalValue(Count);

                Parallel.ForEach(_Accs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var groupid in _Dic[acc].Keys)
                    {
                        foreach (var planid in _Dic[acc][groupid])
                        {
                            BBatchWorkData.SeniorIdeaBatchAdd(a, acc, planid.Key, groupid, planid.Value, table, info.TypeOfAdd, eLocalMateriayType, eTemplateType);
                        }
                    }
                });
                return _Accs;
            }
            catch (Exception ex)
            {
                MyLog.Log.Error("批量班级自动识别添加", ex);
                return new List<long>();
            }
        }


        /// <summary>
        /// 解析批量数据为字典key列，value 值
        /// </summary>
        /// <param name="a">计数器</param>
        /// <param name="b">批量数据</param>
        /// <param name="c">列定义</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<Column, string> GetKeyValuePairs(int a, string[] b, List<BatchColumnSourceModel> c)
        {
            // j tracks the next column definition that still needs a value after the row has been
            // read.
            int j = a;
            Dictionary<Column, string> _Models = new Dictionary<Column, string>();

            // The same index i addresses both the row and the column list. With a = 3, the first
            // three definitions are skipped along with the account, group and plan cells, and row
            // cells beyond the column list are ignored.
            for (int i = a; i < b.Length && i < c.Count; i++)
            {
                // Columns named show or status, in any letter case, are converted to integer text;
                // all others keep the raw cell text.
                if (c[i].Column.Name.ToLower().Equals("show"))
                {
                    _Models[c[i].Column.Column] = MyConvert.ToInt(GetShowMode(b[i]), 0).ToString();
                    j++;
                    continue;
                }
                else if (c[i].Column.Name.ToLower().Equals("status"))
                {
                    _Models[c[i].Column.Column] = GetIdeaPause(b[i]).ToString();
                    j++;
                    continue;
                }
                _Models[c[i].Column.Column] = b[i];
                j++;
            }

            // Definitions the row did not cover get defaults: show becomes 1, status 0 and all
            // others null. For example, with a = 3, a 6-cell row and 8 definitions, definitions 3
            // to 5 come from the row and 6 and 7 get defaults.
            for (int i = j; i < c.Count; i++)
            {
                if (c[i].Column.Name.ToLower().Equals("show"))
                {
                    _Models[c[i].Column.Column] = "1";
                }
                else if (c[i].Column.Name.ToLower().Equals("status"))
                {
                    _Models[c[i].Column.Column] = "0";
                }
                else
                {
                    _Models[c[i].Column.Column] = null;
                }
            }
            return _Models;
        }

        /// <summary>
        /// 解析批量数据列表
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="document">批量数组</param>
        /// <param name="SpltType">分隔符</param>
        /// <param name="batchColumnSource">列定义</param>
        /// <returns>批量模型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<Dictionary<Column, string>> SeniorIdea_Add_Auto(Progress a, string[] document, char SpltType, List<BatchColumnSourceModel> batchColumnSource)
        {
            // Builds one column map per line, starting at column 0, and returns null on cancel.
            List<Dictionary<Column, string>> _Models = new List<Dictionary<Column, string>>();
            for (int i = 0; i < document.Length; i++)
            {
                if (a != null && a.IsCancel)
                {
                    return null;
                }
                string[] batchdata = GetBatchLine(Regex.Replace(document[i], regEx, "").Trim(), SpltType);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                Dictionary<Column, string> _Model = GetKeyValuePairs(0, batchdata, batchColumnSource);
                _Models.Add(_Model);
            }
            return _Models;
        }

        /// <summary>
        /// 批量班级添加
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="aText">批量数组</param>
        /// <param name="c">分隔符</param>
        /// <param name="o">层级</param>
        /// <returns>批量数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<long, Dictionary<long, Dictionary<long, List<Dictionary<Column, string>>>>> SeniorIdea_Add_Bulid(Progress a, string[] aText, char c, List<BatchColumnSourceModel> batchColumnSource, out int o)
        {
            // Resolves and creates parents like the other multi-level builders. The maps
            // themselves hold no IDs; the IDs exist only as the dictionary keys.
            o = 0;
            Dictionary<long, Dictionary<long, Dictionary<long, List<Dictionary<Column, string>>>>> _Models = new Dictionary<long, Dictionary<long, Dictionary<long, List<Dictionary<Column, string>>>>>();
            for (int i = 0; i < aText.Length; i++)
            {
                if (a != null && a.IsCancel)
                {
                    return null;
                }
                string[] batchdata = GetBatchLine(Regex.Replace(aText[i], regEx, "").Trim(), c);
                if (batchdata == null || batchdata.Length == 0)
                {
                    continue;
                }

                long accid = BatchCheckParent.CheckAccount(batchdata[0]);
                if (accid == 0)
                {
                    FailLog(a, batchdata, "账户不存在");
                    continue;
                }

                long groupid = BatchCheckParent.CheckGroup(accid, batchdata[1]);
                if (groupid == 0)
                {
                    groupid = Coverageartificial_auto(accid, batchdata[1], Prilarix.HuiChuan.Common.EObjType.Account, Prilarix.HuiChuan.Common.EPlanDeliveryMode.Schedule);
                }

                long planid = BatchCheckParent.CheckPlan(accid, groupid, batchdata[2]);
                if (planid == 0)
                {
                    planid = PlanAdd_auto(accid, groupid, batchdata[2]);
                }

                if (BatchCheckParent.CheckPlanType(accid, groupid, batchdata[2]) == -1)
                {
                    FailLog(a, batchdata, "计划类型错误");
                    continue;
                }

                if (!_Models.ContainsKey(accid))
                {
                    _Models[accid] = new Dictionary<long, Dictionary<long, List<Dictionary<Column, string>>>>();
                }

                if (!_Models[accid].ContainsKey(groupid))
                {
                    _Models[accid][groupid] = new Dictionary<long, List<Dictionary<Column, string>>>();
                }

                if (!_Models[accid][groupid].ContainsKey(planid))
                {
                    _Models[accid][groupid][planid] = new List<Dictionary<Column, string>>();
                    Interlocked.Increment(ref o);
                }

                // Creative columns start at index 3, matching the definitions from index 3 on.
                Dictionary<Column, string> _Auto = GetKeyValuePairs(3, batchdata, batchColumnSource);
                _Models[accid][groupid][planid].Add(_Auto);
            }
            BatchCheckParent.mPlanInfo.Clear();
            BatchCheckParent.mGroupInfo.Clear();
            return _Models;
        }
        #endregion


        #region 公共方法

        /// <summary>
        /// 记录失败行
        /// </summary>
        /// <param name="a">进度</param>
        /// <param name="b">批量行数据</param>
        /// <param name="c">失败原因</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FailLog(Progress a, string[] b, string c)
        {
            // Value is advanced first, so a failed row still counts as processed. Then the row
            // plus its reason goes to the progress log, and the failure count in Tag is raised.
            IncrementValue(a);
            List<string> _Line = b.ToList();
            _Line.Add(c);
            a.WriteLog(_Line.ToArray());
            FailValue(a);
        }

        /// <summary>
        /// 拆分批量行
        /// </summary>
        /// <param name="aText">行文本</param>
        /// <param name="SpltChar">分隔符</param>
        /// <returns>列数组</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetBatchLine(string aText, char SpltChar)
        {
            // Without the separator the whole text is one column. The result always has at least
            // one element: a blank line becomes a single empty column, and a,,b split on a comma
            // gives three columns with an empty middle one.
            aText = aText.TrimEnd(new char[] { '\r', '\n' });
            if (aText.IndexOf(SpltChar) != -1)
            {
                return aText.Split(new char[] { SpltChar });
            }
            return new string[] { aText };
        }

        /// <summary>
        /// 获取暂停状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.HuiChuan.Common.EPause GetPause(string aValue)
        {
            // Equals is called on the argument, so a null value throws. The builders pass either a
            // row cell or a fixed fallback text.
            if (aValue.Equals(""))
            {
                return Prilarix.HuiChuan.Common.EPause.enable;
            }
            return Prilarix.HuiChuan.Common.EPause.pause;
        }

        /// <summary>
        /// 获取创意暂停状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetIdeaPause(string aValue)
        {
            // Gives 0 or 1, which GetKeyValuePairs stores as text for status columns.
            if (aValue.Equals(""))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 获取展现方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.HuiChuan.Common.EShowMode GetShowMode(string aValue)
        {
            if (aValue == "")
            {
                return Prilarix.HuiChuan.Common.EShowMode.Preferred;
            }
            if (aValue == "")
            {
                return Prilarix.HuiChuan.Common.EShowMode.Rotation;
            }
            return Prilarix.HuiChuan.Common.EShowMode.Preferred;
        }

        /// <summary>
        /// 进度加一
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IncrementValue(Progress progress)
        {
            // The shared lock makes the read, increment and set one step among the parallel
            // writers and the queue callback.
            lock (progressLock)
            {
                int _Value = MyConvert.ToInt(progress.Value, 0);
                Interlocked.Increment(ref _Value);
                progress.SetValue(_Value);
            }
        }

        /// <summary>
        /// 失败数加一
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FailValue(Progress progress)
        {
            lock (progressLock)
            {
                // Tag is read as an int, 0 when unset, and replaced with the incremented count.
                // BatchAdd later reads it as the failure total.
                int _Value = MyConvert.ToInt(progress.Tag, 0);
                Interlocked.Increment(ref _Value);
                progress.Tag = _Value;
            }
        }

        /// <summary>
        /// 获取分隔符
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char GetSpltType(ESplit aType)
        {
            // Tab is also the fallback for any other ESplit value.
            switch (aType)
            {
                case ESplit.ChineseComma:
                    return '，';
                case ESplit.Comma:
                    return ',';
                case ESplit.Tab:
                default:
                    return '\t';
            }
        }

        /// <summary>
        /// 获取匹配方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int getMatchType(string mathch)
        {
            // The result is stored in KeywordBatchAddModel.MatchType, and input matching none of
            // the literals gives 0.
            if (mathch == "")
            {
                return 0;
            }
            if (mathch == "")
            {
                return 1;
            }
            if (mathch == "")
            {
                return 8;
            }
            if (mathch == "")
            {
                return 9;
            }
            if (mathch == "")
            {
                return 2;
            }
            return 0;
        }
        #endregion
    }
}
