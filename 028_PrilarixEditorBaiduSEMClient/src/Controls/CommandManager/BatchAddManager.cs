/*
 * Turns pasted rows of text into plan, group, keyword or idea models and hands them, account by
 * account, to the BBatchWorkData batch-add calls while a progress window tracks the work. BatchAdd
 * prepares a Progress and its log headers, runs Add inside CustomProgress.ShowProgress, then shows
 * a success and fail summary and calls DeleteManager.Refresh for the accounts it got back. Add
 * picks one worker from the material type and batch type. In Consistent mode every parsed row is
 * applied to each parent selected in info.SelectParent. In Kotashu mode the first columns of each
 * row name the account, plan and group, and missing plans and groups are created on the fly.
 * Progress.Value counts processed items and Progress.Tag counts failures, and both are bumped
 * under one shared lock by up to four parallel account workers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// 批量添加
    /// </summary>
    public class BatchAddManager
    {
        /// <summary>
        /// 清除批量添加首位数字
        /// </summary>
        static string mBatchRegex = @"^[0-9]*[.]";
        /// <summary>
        /// Shared lock object for IncrementValue and FailValue. It makes each read-modify-write of
        /// Progress.Value and Progress.Tag run one at a time, even when the Parallel.ForEach
        /// account workers call in at once.
        /// </summary>
        static string mBatchLocker = "_BatchWorkLocker";

        #region 批量操作

        /// <summary>
        ///  批量操作
        /// </summary>
        /// <param name="_Info"></param>
        /// <param name="mType"></param>
        public static void BatchAdd(BatchEditSelectInfo _Info, ELocalMateriayType mType)
        {

            // The same literal is used as the Progress title and is passed again as the window's
            // text argument to ShowProgress below.
            string title = "2024072511331060";


            // The one Progress object carries the whole run: cancel flag, processed count (Value),
            // expected count (TotalValue), fail count (Tag) and the log file.
            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title);
            // The log column headers depend on the batch type, because Kotashu rows carry account
            // and parent names in front of the material columns and Consistent rows do not.
            List<string> logHeard = new List<string>();
            if (_Info.BatchType == EBatchEditSelectType.Consistent)
            {
                logHeard = CommonDataSource.GetSelectConsitan(mType);
            }
            else
            {
                logHeard = CommonDataSource.GetKotashu(mType);
            }


            // One header is dropped and one is appended. WriteFail adds one extra value, the error
            // text, at the end of each logged row.
            logHeard.Remove("2024072511313514");
            logHeard.Add("2024072511332474");

            // The headers must be written before anything calls WriteLog, which happens during
            // parsing through WriteFail.
            _Progress.StartLog(logHeard.ToArray());


            // The callback below fills this list, and the code reads it after ShowProgress
            // returns. If it stays empty, the refresh at the end is skipped.
            List<long> _Accs = new List<long>();

            Prilarix.Editor.BaiduSEM.Client.Controls.Progress.CustomProgress.ShowProgress(_Progress, title, "2024072511331060", (customprogress) =>
            {
                // Resets the processed count before the worker sets its own total.
                _Progress.SetValue(0);
                // The account ids come back from Add even if the run is cancelled afterwards, so
                // the refresh below can still run for them.
                _Accs = BatchAddManager.Add(_Progress, _Info, mType);

                // On cancel the window is left without a summary. _Accs has already been assigned
                // at this point.
                if (_Progress.IsCancel) { return; }

                string logpath = _Progress.GetLogPath();


                // Example: TotalValue 10 and Tag 3 give 7 successes and 3 failures. The
                // conversions use 0 when Tag or TotalValue was never set.
                int fail = MyConvert.ToInt(_Progress.Tag, 0);
                int sucess = 0;
                int TotalValue = MyConvert.ToInt(_Progress.TotalValue, 0);
                // Tag holds the fail count. The success count is the total minus Tag, clamped at
                // zero, so a Tag larger than the total never produces a negative count.
                if (TotalValue > fail)
                {
                    sucess = TotalValue - fail;
                }

                // When there is neither a success nor a failure the window closes with no summary.
                if (sucess == 0 && fail == 0)
                {
                    customprogress.CloseWindow();
                    return;
                }
                // Passes the counts and the log path to the summary view. The two trailing
                // literals are passed through unchanged.
                customprogress.Complete(fail, sucess, logpath, "", true, "2024072511345689", "2024072511584279");


                return;
            });

            // Nothing was touched, so there is no list to refresh.
            if (_Accs == null || _Accs.Count == 0)
            {


                return;
            }
            // The refresh is routed through InvokeHelper.Invoke. The null-conditional call skips
            // it when no Refresh handler is attached.
            InvokeHelper.Invoke(() =>
            {
                DeleteManager.Refresh?.Invoke(mType, _Accs);
            });
        }
        #endregion
        #region 批量操作Bll
        /// <summary>
        /// 
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="info"></param>
        /// <returns>返回的是被操作的账户编号</returns>
        internal static List<long> Add(Prilarix.Common.Progress progress, BatchEditSelectInfo info, ELocalMateriayType mType)
        {
            // Each worker also catches its own exceptions. This outer catch logs and returns an
            // empty list for anything thrown outside them, so callers always get a non-null list.
            try
            {

                List<long> lstAccs = new List<long>();

                // Any material type or batch type not matched below leaves lstAccs empty, so
                // BatchAdd does no refresh.
                switch (mType)
                {
                    case ELocalMateriayType.PlanMTI:

                        switch (info.BatchType)
                        {
                            case EBatchEditSelectType.Consistent:
                                lstAccs = AddMTIByConsistent(progress, info);
                                break;
                            case EBatchEditSelectType.Kotashu:
                                lstAccs = AddMTIByKotashu(progress, info);
                                break;
                        }
                        break;
                    case ELocalMateriayType.Group:
                        switch (info.BatchType)
                        {
                            case EBatchEditSelectType.Consistent:
                                lstAccs = AddGroupByConsistent(progress, info);
                                break;
                            case EBatchEditSelectType.Kotashu:
                                lstAccs = AddGroupByKotashu(progress, info);
                                break;
                        }
                        break;
                    case ELocalMateriayType.Keyword:
                        switch (info.BatchType)
                        {
                            case EBatchEditSelectType.Consistent:
                                lstAccs = AddKeywordByConsistent(progress, info);
                                break;
                            case EBatchEditSelectType.Kotashu:
                                lstAccs = AddKeywordByKotashu(progress, info);
                                break;
                        }

                        break;
                    case ELocalMateriayType.Idea:
                        switch (info.BatchType)
                        {
                            case EBatchEditSelectType.Consistent:
                                lstAccs = AddIdeaByConsistent(progress, info);
                                break;
                            case EBatchEditSelectType.Kotashu:
                                lstAccs = AddIdeaByKotashu(progress, info);
                                break;
                        }
                        break;
                }


                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }
        }

        #region 创意

        /// <summary>
        /// Consistent mode for ideas: every parsed row is added to every selected group.
        /// SelectParent is read as account, then plan, then a collection of group ids. The returned
        /// list is every selected account, even when parsing yields no rows or is cancelled.
        /// </summary>
        private static List<long> AddIdeaByConsistent(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            try
            {
                List<long> lstAccs = info.SelectParent.Keys.ToList();
                int total = 0;
                foreach (var acc in info.SelectParent.Keys)
                {
                    foreach (var plan in info.SelectParent[acc].Keys)
                    {
                        // Counts groups. Example: one account with plans holding 3 and 2 groups
                        // gives total 5.
                        total += info.SelectParent[acc][plan].Count;
                    }
                }
                var _Models = GetModel_IdeaByText(progress, info.Document, info.SplitType);
                if (_Models == null || _Models.Count == 0) { return lstAccs; }
                // Expected items are groups × rows. Continuing the example, 5 groups × 4 rows =
                // 20, and AddOrUpdate adds one more unit per group, making 25.
                int totalData = total * _Models.Count;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += total; }
                progress.SetTotalValue(totalData);

                // Up to four accounts run at once. Within one account, plans and groups are
                // handled one after another.
                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var plan in info.SelectParent[acc].Keys)
                    {
                        foreach (var group in info.SelectParent[acc][plan])
                        {
                            BBatchWorkData.IdeaBatchAdd(progress, acc, plan, group, _Models, info.TypeOfAdd);
                        }
                    }
                });


                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }

        }

        /// <summary>
        /// Kotashu mode for ideas: the rows themselves say where each idea goes. Only accounts that
        /// produced at least one bucket are returned, and a cancelled parse (null) returns an empty
        /// list.
        /// </summary>
        private static List<long> AddIdeaByKotashu(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            try
            {
                Dictionary<long, Dictionary<long, Dictionary<long, List<IdeaBatchAddModel>>>> _Dic = GetByModel_MatIdea(progress, info.Document, info.SplitType, info, out int AddGroupNums);
                if (_Dic == null || _Dic.Count == 0) { return new List<long>(); }
                List<long> lstAccs = _Dic.Keys.ToList();

                // The total counts raw document lines, including rows that fail or are dropped
                // during parsing. AddOrUpdate adds one unit per distinct group bucket found.
                int totalData = info.Document.Length;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += AddGroupNums; }
                progress.SetTotalValue(totalData);

                Parallel.ForEach(lstAccs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var plan in _Dic[acc].Keys)
                    {
                        foreach (var group in _Dic[acc][plan])
                        {
                            // Each group's own idea list goes in one call, so ideas reach only the
                            // group named on their row.
                            BBatchWorkData.IdeaBatchAdd(progress, acc, plan, group.Key, group.Value, info.TypeOfAdd);

                        }
                    }
                });
                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }
        }
        /// <summary>
        /// 通过文本内容创建ideamodel集合
        /// </summary>
        /// <param name="_Doc"></param>
        /// <returns></returns>
        private static List<IdeaBatchAddModel> GetModel_IdeaByText(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar)
        {
            // Builds one idea model per row, with columns starting at Title. Cancel returns null,
            // and callers treat that like an empty result.
            List<IdeaBatchAddModel> lstVocs = new List<IdeaBatchAddModel>();

            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                // Rows that begin with this literal are skipped and produce no model.
                if (_Doc[i].StartsWith("1024072311125062")) { continue; }

                //去掉首位数字
                string id = Regex.Replace(_Doc[i], mBatchRegex, "").Trim();

                // The leading "digits and a dot" prefix has already been removed above, so
                // "3.Title,Desc" becomes "Title,Desc" before the split. An empty row still splits
                // into one empty column and yields a model with an empty Title.
                string[] ttfs = id.Split(SpltChar);
                if (ttfs == null || ttfs.Length == 0) { continue; }

                IdeaBatchAddModel _Model = GetMIdea(0, ttfs);

                lstVocs.Add(_Model);

            }
            return lstVocs;

        }
        /// <summary>
        /// Maps columns in a fixed order, starting at indexStart: Title, Description1,
        /// Description2, PC URL, mobile URL, mini program URL, pause state. Missing trailing
        /// columns keep the model's defaults, and extra columns are ignored. Example: indexStart 3
        /// on "acc,plan,group,T,D1" sets Title=T and Description1=D1 and nothing else.
        /// </summary>
        private static IdeaBatchAddModel GetMIdea(int indexStart, string[] ttfs)
        {
            IdeaBatchAddModel _Model = new IdeaBatchAddModel();

            if (ttfs.Length > indexStart) { _Model.Title = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.Description1 = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.Description2 = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.PcDestinationUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.MobileDestinationUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.MiniProgramUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.Pause = GetPause(ttfs[indexStart]); }
            return _Model;

        }

        /// <summary>
        /// Groups idea rows by account, plan and group id, creating unknown plans and groups along
        /// the way. AddGroupNums ends as the number of distinct (account, plan, group) buckets.
        /// Unlike the Consistent parser, this one does not skip rows by that leading literal.
        /// </summary>
        private static Dictionary<long, Dictionary<long, Dictionary<long, List<IdeaBatchAddModel>>>> GetByModel_MatIdea(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar, BatchEditSelectInfo info, out int AddGroupNums)
        {
            AddGroupNums = 0;
            Dictionary<long, Dictionary<long, Dictionary<long, List<IdeaBatchAddModel>>>> dic = new Dictionary<long, Dictionary<long, Dictionary<long, List<IdeaBatchAddModel>>>>();
            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                //去掉首位数字
                string id = Regex.Replace(_Doc[i], mBatchRegex, "").Trim();

                string[] ttfs = id.Split(SpltChar);
                if (ttfs == null || ttfs.Length == 0) { continue; }


                //首先判断计划是否存在；
                var CheckAccs = BatchCheckParent.CheckAccount(ttfs[0]);
                // A zero account id is treated as "not found". The row is logged as a failure,
                // counted in both Value and Tag, and not added to the result.
                if (CheckAccs == 0)
                {
                    WriteFail(progress, ttfs, "1024122316001305");
                    continue;
                }

                // A row holding only an account column passes the account check but adds nothing
                // and logs nothing.
                if (ttfs.Length >= 2)
                {
                    var chkPlanId = BatchCheckParent.CheckPlan(CheckAccs, ttfs[1]);
                    if (chkPlanId == 0)
                    {
                        // A plan named on the row but not found is created with fixed defaults:
                        // running, budget -1, schedule "1,2,3,4,5,6,7", random show, PC bid
                        // preference, BaiduWeb ad type. The returned id is then used for the group
                        // lookup.
                        chkPlanId = BPlan.AddPlan_Auto(CheckAccs, new MPlan()
                        {
                            PlanName = ttfs[1],
                            Pause = EPause.Running,
                            PlanBudget = -1,
                            Schedule = "1,2,3,4,5,6,7",
                            ShowProb = EShowProb.Random,
                            BidPrefer = EBidPrefer.PC,
                            Adtype = EAdtype.BaiduWeb,


                        });


                        // Stores the new plan id in BatchCheckParent.mPlanInfo under the account
                        // and plan name. The same cache is cleared at the end of this method.
                        BatchCheckParent.mPlanInfo[CheckAccs][ttfs[1]] = chkPlanId;
                    }

                    // A two-column row can still create a plan above, but it adds no idea because
                    // there is no group column.
                    if (ttfs.Length >= 3)
                    {
                        var chkGroupId = BatchCheckParent.CheckGroup(CheckAccs, chkPlanId, ttfs[2]);
                        if (chkGroupId == 0)
                        {
                            // A missing group is created as running under the resolved plan. Its
                            // id is cached in mGroupInfo the same way the plan id is cached.
                            chkGroupId = BGroup.AddGroup_Auto(CheckAccs, new MGroup()
                            {
                                PlanId = chkPlanId,
                                Pause = EPause.Running,

                                GroupName = ttfs[2],

                            });

                            BatchCheckParent.mGroupInfo[CheckAccs][chkPlanId][ttfs[2]] = chkGroupId;
                        }


                        if (!dic.ContainsKey(CheckAccs))
                        {
                            dic[CheckAccs] = new Dictionary<long, Dictionary<long, List<IdeaBatchAddModel>>>();
                        }
                        if (!dic[CheckAccs].ContainsKey(chkPlanId))
                        {
                            dic[CheckAccs][chkPlanId] = new Dictionary<long, List<IdeaBatchAddModel>>();
                        }

                        // The first row for a group creates its bucket and adds one to
                        // AddGroupNums. Later rows for the same group only append.
                        if (!dic[CheckAccs][chkPlanId].ContainsKey(chkGroupId))
                        {
                            dic[CheckAccs][chkPlanId][chkGroupId] = new List<IdeaBatchAddModel>();
                            Interlocked.Increment(ref AddGroupNums);
                        }

                        // Material columns start after account, plan and group. The resolved ids
                        // are stamped onto the model so it carries its own target.
                        IdeaBatchAddModel _Model = GetMIdea(3, ttfs);
                        _Model.AccountId = CheckAccs;
                        _Model.PlanId = chkPlanId;
                        _Model.GroupId = chkGroupId;
                        dic[CheckAccs][chkPlanId][chkGroupId].Add(_Model);


                    }

                }

            }
            // Both name-to-id caches are cleared only after a full pass. The cancel path (return
            // null above) leaves them as they are.
            BatchCheckParent.mPlanInfo.Clear();
            BatchCheckParent.mGroupInfo.Clear();
            return dic;




        }

        #endregion
        #region 关键词

        /// <summary>
        /// Consistent mode for keywords: the same totals as ideas, groups × rows plus groups for
        /// AddOrUpdate. Here the processed count is also reset after parsing.
        /// </summary>
        private static List<long> AddKeywordByConsistent(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            try
            {
                List<long> lstAccs = info.SelectParent.Keys.ToList();
                int total = 0;
                foreach (var acc in info.SelectParent.Keys)
                {
                    foreach (var plan in info.SelectParent[acc].Keys)
                    {
                        total += info.SelectParent[acc][plan].Count;
                    }
                }
                var _Models = GetModel_KeywordByText(progress, info.Document, info.SplitType);
                if (_Models == null || _Models.Count == 0) { return lstAccs; }
                int totalData = total * _Models.Count;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += total; }
                progress.SetTotalValue(totalData);
                progress.SetValue(0);

                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {

                    foreach (var plan in info.SelectParent[acc].Keys)
                    {
                        foreach (var group in info.SelectParent[acc][plan])
                        {
                            // Cancel is checked once per group. The return ends only the current
                            // account's lambda, and the other accounts stop when they reach their
                            // own check.
                            if (progress != null)
                            {
                                if (progress.IsCancel) { return; }
                                // Counts one processed unit per group before its keywords are
                                // sent, in addition to whatever KeywordBatchAdd records.
                                IncrementValue(progress);
                            }
                            BBatchWorkData.KeywordBatchAdd(progress, acc, plan, group, _Models, info.TypeOfAdd);

                        }
                    }

                });


                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }

        }
        /// <summary>
        /// Kotashu mode for keywords mirrors the idea version, with one extra: each group bucket
        /// bumps the processed count before its KeywordBatchAdd call. A cancelled parse returns an
        /// empty list.
        /// </summary>
        private static List<long> AddKeywordByKotashu(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            try
            {
                Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>> _Dic = GetByModel_MatKeyword(progress, info.Document, info.SplitType, info, out int AddGroupNums);
                if (_Dic == null || _Dic.Count == 0) { return new List<long>(); }
                List<long> lstAccs = _Dic.Keys.ToList();

                // As with ideas, the expected total is the raw line count, plus one unit per
                // distinct group bucket for AddOrUpdate.
                int totalData = info.Document.Length;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += AddGroupNums; }
                progress.SetTotalValue(totalData);

                Parallel.ForEach(lstAccs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    foreach (var plan in _Dic[acc].Keys)
                    {
                        foreach (var group in _Dic[acc][plan])
                        {
                            if (progress != null)
                            {
                                // As in the Consistent version, this return stops only the current
                                // account's remaining groups.
                                if (progress.IsCancel) { return; }
                                IncrementValue(progress);
                            }
                            BBatchWorkData.KeywordBatchAdd(progress, acc, plan, group.Key, group.Value, info.TypeOfAdd);

                        }
                    }
                });
                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }
        }
        /// <summary>
        /// 通过文本内容创建keywordmodel集合
        /// </summary>
        /// <param name="_Doc"></param>
        /// <returns></returns>
        private static List<KeywordBatchAddModel> GetModel_KeywordByText(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar)
        {
            // Builds one keyword model per row, with columns starting at the keyword text. It
            // skips rows by the same leading literal and returns null on cancel.
            List<KeywordBatchAddModel> lstVocs = new List<KeywordBatchAddModel>();

            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                if (_Doc[i].StartsWith("1024072311125062")) { continue; }

                //去掉首位数字
                string id = Regex.Replace(_Doc[i], mBatchRegex, "").Trim();

                // The numeric prefix is already gone here, for example "12.flowers,1" becomes
                // "flowers,1".
                string[] ttfs = id.Split(SpltChar);
                if (ttfs == null || ttfs.Length == 0) { continue; }

                KeywordBatchAddModel _Model = GetMMatKeyword(0, ttfs);

                lstVocs.Add(_Model);

            }
            return lstVocs;

        }
        /// <summary>
        /// Column order from indexStart: keyword, match type, price, PC URL, mobile URL, mini
        /// program URL, pause state. Columns past the end of the row are left at defaults.
        /// </summary>
        private static KeywordBatchAddModel GetMMatKeyword(int indexStart, string[] ttfs)
        {
            KeywordBatchAddModel _Model = new KeywordBatchAddModel();

            if (ttfs.Length > indexStart) { _Model.Keyword = ttfs[indexStart]; }
            indexStart++;
            // The match type text is converted by MatchTypeManager.GetEllanixCode. This method
            // does not check the value it returns.
            if (ttfs.Length > indexStart) { _Model.MatchType = MatchTypeManager.GetEllanixCode(ttfs[indexStart]); }
            indexStart++;

            if (ttfs.Length > indexStart) { _Model.Price = MyConvert.ToDouble(ttfs[indexStart], 0d); }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.PcDestinationUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.MobileDestinationUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.MiniProgramUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.Pause = GetPause(ttfs[indexStart]); }
            return _Model;

        }

        /// <summary>
        /// 按账户、计划、推广组整理关键词，计划或推广组不存在时自动创建
        /// </summary>
        private static Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>> GetByModel_MatKeyword(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar, BatchEditSelectInfo info, out int AddGroupNums)
        {
            // Same flow as the idea version, but lines are split through GetBatchLine. A row with
            // exactly three columns still creates its group bucket (and counts in AddGroupNums)
            // without adding a keyword. That bucket reaches KeywordBatchAdd with an empty list.
            AddGroupNums = 0;
            Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>> dic = new Dictionary<long, Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>>();
            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                //去掉首位数字
                string[] ttfs = GetBatchLine(Regex.Replace(_Doc[i], mBatchRegex, "").Trim(), SpltChar);
                // A zero account id means the row is logged as a failure and skipped.
                if (ttfs == null || ttfs.Length == 0) { continue; }

                var CheckAccs = BatchCheckParent.CheckAccount(ttfs[0]);
                if (CheckAccs == 0)
                {
                    WriteFail(progress, ttfs, "1024122316001305");
                    continue;
                }

                if (ttfs.Length >= 2)
                {
                    var chkPlanId = BatchCheckParent.CheckPlan(CheckAccs, ttfs[1]);
                    if (chkPlanId == 0)
                    {
                        // An unknown plan is created with the same fixed defaults used for ideas
                        // and groups.
                        chkPlanId = BPlan.AddPlan_Auto(CheckAccs, new MPlan()
                        {
                            PlanName = ttfs[1],
                            Pause = EPause.Running,
                            PlanBudget = -1,
                            Schedule = "1,2,3,4,5,6,7",
                            ShowProb = EShowProb.Random,
                            BidPrefer = EBidPrefer.PC,
                            Adtype = EAdtype.BaiduWeb,
                        });

                        // Cached by account and plan name in mPlanInfo, which is cleared after the
                        // loop.
                        BatchCheckParent.mPlanInfo[CheckAccs][ttfs[1]] = chkPlanId;
                    }

                    if (ttfs.Length >= 3)
                    {
                        var chkGroupId = BatchCheckParent.CheckGroup(CheckAccs, chkPlanId, ttfs[2]);
                        if (chkGroupId == 0)
                        {
                            // An unknown group is created as running under the resolved plan.
                            chkGroupId = BGroup.AddGroup_Auto(CheckAccs, new MGroup()
                            {
                                PlanId = chkPlanId,
                                Pause = EPause.Running,
                                GroupName = ttfs[2],
                            });

                            BatchCheckParent.mGroupInfo[CheckAccs][chkPlanId][ttfs[2]] = chkGroupId;
                        }

                        if (!dic.ContainsKey(CheckAccs))
                        {
                            dic[CheckAccs] = new Dictionary<long, Dictionary<long, List<KeywordBatchAddModel>>>();
                        }
                        if (!dic[CheckAccs].ContainsKey(chkPlanId))
                        {
                            dic[CheckAccs][chkPlanId] = new Dictionary<long, List<KeywordBatchAddModel>>();
                        }
                        if (!dic[CheckAccs][chkPlanId].ContainsKey(chkGroupId))
                        {
                            dic[CheckAccs][chkPlanId][chkGroupId] = new List<KeywordBatchAddModel>();
                            Interlocked.Increment(ref AddGroupNums);
                        }
                        // A keyword model is built only when there is a fourth column. Material
                        // fields start at index 3.
                        if (ttfs.Length >= 4)
                        {
                            KeywordBatchAddModel _Model = GetMMatKeyword(3, ttfs);
                            _Model.AccountId = CheckAccs;
                            _Model.PlanId = chkPlanId;
                            _Model.GroupId = chkGroupId;
                            dic[CheckAccs][chkPlanId][chkGroupId].Add(_Model);
                        }
                    }
                }
            }
            // The caches are cleared only on a full pass, not on cancel.
            BatchCheckParent.mPlanInfo.Clear();
            BatchCheckParent.mGroupInfo.Clear();
            return dic;
        }
        #endregion
        #region 推广组
        /// <summary>
        /// 
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="info"></param>
        private static List<long> AddGroupByConsistent(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            // Consistent mode for groups: every parsed row is added under every selected plan.
            // Here SelectParent's inner collection is counted as plans, not groups.
            try
            {
                List<long> lstAccs = info.SelectParent.Keys.ToList();
                int total = 0;
                foreach (var acc in info.SelectParent)
                {
                    // Counts plans per account. Example: accounts with 2 and 3 selected plans give
                    // total 5, and 4 group rows make 20, or 25 with AddOrUpdate.
                    total += acc.Value.Count;
                }
                var _Models = GetModel_GroupByText(progress, info.Document, info.SplitType);
                if (_Models == null || _Models.Count == 0) { return lstAccs; }
                int totalData = total * _Models.Count;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += total; }
                progress.SetTotalValue(totalData);

                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {

                    foreach (var plan in info.SelectParent[acc].Keys)
                    {
                        // Called once per selected plan, with the full list of parsed group
                        // models.
                        BBatchWorkData.GroupBatchAdd(progress, acc, plan, _Models, info.TypeOfAdd);
                    }

                });


                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }

        }

        /// <summary>
        /// Kotashu mode for groups: rows name the account and plan, and the group fields follow.
        /// </summary>
        private static List<long> AddGroupByKotashu(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            try
            {
                // The total is set before parsing, so failures logged by WriteFail during
                // GetByModel_MatGroup already count against it.
                int totalData = info.Document.Length;
                progress.SetTotalValue(totalData);

                Dictionary<long, Dictionary<long, List<GroupBatchAddModel>>> _Dic = GetByModel_MatGroup(progress, info.Document, info.SplitType, info, out int AddGroupNums);
                if (_Dic == null || _Dic.Count == 0) { return new List<long>(); }
                List<long> lstAccs = _Dic.Keys.ToList();

                // For AddOrUpdate the total is raised afterwards by the number of distinct account
                // and plan buckets found.
                if (info.TypeOfAdd == AddType.AddOrUpdate)
                {
                    totalData += AddGroupNums;
                    progress.SetTotalValue(totalData);
                }

                Parallel.ForEach(lstAccs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {

                    foreach (var plan in _Dic[acc])
                    {
                        // Each plan receives only the group rows that named it.
                        BBatchWorkData.GroupBatchAdd(progress, acc, plan.Key, plan.Value, info.TypeOfAdd);
                    }
                });
                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }
        }

        /// <summary>
        /// 按账户、计划整理推广组，计划不存在时自动创建
        /// </summary>
        private static Dictionary<long, Dictionary<long, List<GroupBatchAddModel>>> GetByModel_MatGroup(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar, BatchEditSelectInfo info, out int AddGroupNums)
        {
            // Buckets group rows by account and plan id, creating unknown plans. AddGroupNums here
            // counts distinct (account, plan) buckets. Only the plan cache is used and cleared.
            AddGroupNums = 0;
            Dictionary<long, Dictionary<long, List<GroupBatchAddModel>>> dic = new Dictionary<long, Dictionary<long, List<GroupBatchAddModel>>>();
            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                //去掉首位数字
                string[] ttfs = GetBatchLine(Regex.Replace(_Doc[i], mBatchRegex, "").Trim(), SpltChar);
                // GetBatchLine also drops trailing carriage returns and line feeds before
                // splitting.
                if (ttfs == null || ttfs.Length == 0) { continue; }

                var CheckAccs = BatchCheckParent.CheckAccount(ttfs[0]);
                if (CheckAccs == 0)
                {
                    WriteFail(progress, ttfs, "1024122316001305");
                    continue;
                }

                // A row with only an account column is skipped silently after the account check.
                if (ttfs.Length >= 2)
                {
                    var chkPlanId = BatchCheckParent.CheckPlan(CheckAccs, ttfs[1]);
                    if (chkPlanId == 0)
                    {
                        // An unknown plan is created with the same defaults as in the other
                        // Kotashu parsers.
                        chkPlanId = BPlan.AddPlan_Auto(CheckAccs, new MPlan()
                        {
                            PlanName = ttfs[1],
                            Pause = EPause.Running,
                            PlanBudget = -1,
                            Schedule = "1,2,3,4,5,6,7",
                            ShowProb = EShowProb.Random,
                            BidPrefer = EBidPrefer.PC,
                            Adtype = EAdtype.BaiduWeb,
                        });

                        BatchCheckParent.mPlanInfo[CheckAccs][ttfs[1]] = chkPlanId;
                    }

                    if (!dic.ContainsKey(CheckAccs))
                    {
                        dic[CheckAccs] = new Dictionary<long, List<GroupBatchAddModel>>();
                    }
                    if (!dic[CheckAccs].ContainsKey(chkPlanId))
                    {
                        dic[CheckAccs][chkPlanId] = new List<GroupBatchAddModel>();
                        Interlocked.Increment(ref AddGroupNums);
                    }

                    // Group fields start at index 2, after account and plan. A two-column row
                    // still adds a group model whose fields all keep their defaults.
                    GroupBatchAddModel _Model = GetMGroup(2, ttfs);
                    _Model.AccountId = CheckAccs;
                    _Model.PlanId = chkPlanId;
                    dic[CheckAccs][chkPlanId].Add(_Model);
                }
            }
            BatchCheckParent.mPlanInfo.Clear();
            return dic;
        }

        /// <summary>
        /// 通过文本内容创建groupmodel集合
        /// </summary>
        /// <param name="_Doc"></param>
        /// <returns></returns>
        private static List<GroupBatchAddModel> GetModel_GroupByText(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar)
        {
            // Builds one group model per row, with columns starting at the group name. It skips
            // rows by the leading literal and returns null on cancel.
            List<GroupBatchAddModel> lstVocs = new List<GroupBatchAddModel>();

            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                if (_Doc[i].StartsWith("1024072311125062")) { continue; }

                //去掉首位数字
                string id = Regex.Replace(_Doc[i], mBatchRegex, "").Trim();

                string[] ttfs = id.Split(SpltChar);
                if (ttfs == null || ttfs.Length == 0) { continue; }

                GroupBatchAddModel _Model = GetMGroup(0, ttfs);

                lstVocs.Add(_Model);

            }
            return lstVocs;

        }
        /// <summary>
        /// Column order from indexStart: group name, PC final URL, mobile final URL, max price (0
        /// when it cannot be converted), pause state.
        /// </summary>
        private static GroupBatchAddModel GetMGroup(int indexStart, string[] ttfs)
        {
            GroupBatchAddModel _Model = new GroupBatchAddModel();

            if (ttfs.Length > indexStart) { _Model.GroupName = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.PcFinalUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.MobileFinalUrl = ttfs[indexStart]; }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.MaxPrice = MyConvert.ToDouble(ttfs[indexStart], 0d); }
            indexStart++;
            if (ttfs.Length > indexStart) { _Model.Pause = GetPause(ttfs[indexStart]); }
            return _Model;

        }


        #endregion
        #region 推广计划
        /// <summary>
        /// 
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="info"></param>
        private static List<long> AddMTIByConsistent(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            // Consistent mode for plans: every parsed plan row is added to every selected account,
            // and only the account keys of SelectParent are used.
            try
            {


                List<long> lstAccs = info.SelectParent.Keys.ToList();
                int total = info.SelectParent.Count();
                var _Models = GetModel_PlanByText(progress, info.Document, info.SplitType);

                if (_Models == null || _Models.Count == 0) { return lstAccs; }
                // Example: 3 accounts × 5 plan rows = 15 expected items, plus 3 for AddOrUpdate,
                // giving 18.
                int totalData = total * _Models.Count;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += total; }
                progress.SetTotalValue(totalData);
                // Resets the processed count after parsing, before the account workers start.
                progress.SetValue(0);
                Parallel.ForEach(info.SelectParent.Keys, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    BBatchWorkData.PlanBatchAdd(progress, acc, _Models, info.TypeOfAdd);

                });


                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }

        }

        /// <summary>
        /// Kotashu mode for plans: rows name the account, and each account receives only its own
        /// rows. A cancelled parse returns an empty list.
        /// </summary>
        private static List<long> AddMTIByKotashu(Prilarix.Common.Progress progress, BatchEditSelectInfo info)
        {

            try
            {
                Dictionary<long, List<PlanBatchAddModel>> _Dic = GetByModel_MatPlan(progress, info.Document, info.SplitType);
                if (_Dic == null || _Dic.Count == 0) { return new List<long>(); }
                List<long> lstAccs = _Dic.Keys.ToList();

                // The raw line count is the base. AddOrUpdate adds one unit per account found.
                int totalData = info.Document.Length;
                if (info.TypeOfAdd == AddType.AddOrUpdate) { totalData += lstAccs.Count; }
                progress.SetTotalValue(totalData);

                Parallel.ForEach(lstAccs, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, acc =>
                {
                    BBatchWorkData.PlanBatchAdd(progress, acc, _Dic[acc], info.TypeOfAdd);

                });
                return lstAccs;
            }
            catch (Exception ee)
            {
                Prilarix.Session.ContextService.Error("账户管理_从剪切板粘贴批量添加或修改", ee);
                return new List<long>();
            }

        }

        /// <summary>
        /// 按账户整理推广计划
        /// </summary>
        private static Dictionary<long, List<PlanBatchAddModel>> GetByModel_MatPlan(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar)
        {
            // Buckets plan rows by account id. No plans are created or cached here because the
            // plan itself is the material.
            Dictionary<long, List<PlanBatchAddModel>> dic = new Dictionary<long, List<PlanBatchAddModel>>();
            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                //去掉首位数字
                string[] ttfs = GetBatchLine(Regex.Replace(_Doc[i], mBatchRegex, "").Trim(), SpltChar);
                // Rows are split by GetBatchLine after the numeric prefix is removed.
                if (ttfs == null || ttfs.Length == 0) { continue; }

                var CheckAccs = BatchCheckParent.CheckAccount(ttfs[0]);
                // An unknown account is logged as a failure, and the row is counted in both Value
                // and Tag.
                if (CheckAccs == 0)
                {
                    WriteFail(progress, ttfs, "1024122316001305");
                    continue;
                }

                if (!dic.ContainsKey(CheckAccs))
                {
                    dic[CheckAccs] = new List<PlanBatchAddModel>();
                }
                // Plan fields start at index 1. A row with only the account column still adds a
                // model with default fields.
                PlanBatchAddModel _Model = GetMMti(1, ttfs);
                _Model.AccountId = CheckAccs;
                dic[CheckAccs].Add(_Model);
            }
            return dic;
        }

        /// <summary>
        /// 通过文本内容创建mtimodel
        /// </summary>
        /// <param name="_Doc"></param>
        /// <returns></returns>
        private static List<PlanBatchAddModel> GetModel_PlanByText(Prilarix.Common.Progress progress, string[] _Doc, char SpltChar)
        {
            // Builds one plan model per row, with the name first and the pause state second.
            // Cancel returns null and rows with the leading literal are skipped.
            List<PlanBatchAddModel> lstVocs = new List<PlanBatchAddModel>();

            for (int i = 0; i < _Doc.Length; i++)
            {
                if (progress != null)
                {
                    if (progress.IsCancel) { return null; }
                }
                if (_Doc[i].StartsWith("1024072311125062")) { continue; }

                //去掉首位数字
                string id = Regex.Replace(_Doc[i], mBatchRegex, "").Trim();

                string[] ttfs = id.Split(SpltChar);
                if (ttfs == null || ttfs.Length == 0) { continue; }

                PlanBatchAddModel _Model = GetMMti(0, ttfs);

                lstVocs.Add(_Model);

            }
            return lstVocs;

        }

        /// <summary>
        /// Reads the plan name at indexStart and the pause state right after it. Anything beyond is
        /// ignored.
        /// </summary>
        private static PlanBatchAddModel GetMMti(int indexStart, string[] ttfs)
        {
            PlanBatchAddModel _Model = new PlanBatchAddModel();

            if (ttfs.Length > indexStart) { _Model.PlanName = ttfs[indexStart]; }
            indexStart++;

            if (ttfs.Length > indexStart) { _Model.Pause = GetPause(ttfs[indexStart]); }
            return _Model;

        }
        #endregion
        #region 操作获取

        /// <summary>
        /// Order per failed row: count it as processed, write the row's columns plus the error text
        /// as a final extra column, then add one to the fail count in Tag. BatchAdd later reads
        /// that count as the failures.
        /// </summary>
        private static void WriteFail(Prilarix.Common.Progress progress, string[] _Vocabulary, string targetError)
        {
            IncrementValue(progress);
            var list = _Vocabulary.ToList();
            list.Add(targetError);
            progress.WriteLog(list.ToArray());
            FailValue(progress);
            return;
        }


        #endregion

        #region 辅助

        /// <summary>
        /// Removes only trailing carriage returns and line feeds before splitting. Example:
        /// "a\tb\r\n" with '\t' gives ["a","b"]. Text without the separator comes back as a
        /// one-element array holding the whole text.
        /// </summary>
        public static string[] GetBatchLine(string aText, char SpltChar)
        {
            aText = aText.TrimEnd(new char[] { '\r', '\n' });
            if (aText.IndexOf(SpltChar) != -1)
            {
                return aText.Split(SpltChar);

            }
            else
            {
                return new string[] { aText };
            }
        }
        /// <summary>
        ///  
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static EPause GetPause(string aValue)
        {
            // Only an exact, case-sensitive ordinal match with this literal means Running. Any
            // other text, including an empty column, gives Paused.
            return aValue.Equals("24071718103237") ? EPause.Running : EPause.Paused;
        }

        /// <summary>
        /// 自增值
        /// </summary>
        /// <param name="progress"></param>
        public static void IncrementValue(Prilarix.Common.Progress progress)
        {
            // Reads Value as an int (0 when unset or not convertible), adds one and writes it
            // back. The shared lock keeps two workers from reading the same old value.
            lock (mBatchLocker)
            {

                int val = MyConvert.ToInt(progress.Value, 0);
                Interlocked.Increment(ref val);
                progress.SetValue(val);
            }
        }

        public static void FailValue(Prilarix.Common.Progress progress)
        {
            // Same read-add-write on Tag, which holds the fail count as an int.
            lock (mBatchLocker)
            {

                int val = MyConvert.ToInt(progress.Tag, 0);
                Interlocked.Increment(ref val);
                progress.Tag = val;


            }
        }
        /// <summary>
        /// 根据类型得分割字符
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static char GetSpltType(ESplit aType)
        {
            // ESplit.Chian maps to the full-width comma, ESplit.En to the ASCII comma, and any
            // other value to a tab.
            switch (aType)
            {

                case ESplit.Chian:
                    return '，';
                case ESplit.En:
                    return ',';
                default:
                    return '\t';
            }
        }
        #endregion
        #endregion

    }
}
