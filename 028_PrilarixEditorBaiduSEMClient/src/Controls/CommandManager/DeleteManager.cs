/*
 * Runs bulk delete and delete-then-rebuild jobs for plans, groups, keywords, ideas, industry URLs
 * and OCPC targets, each under its own progress window. Every method builds a Progress and runs a
 * delegate through UseAsync. That delegate fetches the selection, fans out over accounts with
 * Parallel.ForEach, calls a per-account worker (a caller-supplied function or a BPlan, BGroup,
 * BKeyword, BIdea, BIndustryUrl or BOcpc method), and sums the counts it returns under a per-call
 * lock. After UseAsync returns, an uncancelled run shows a tip and passes the touched IDs to
 * Refresh, RefreshMater or RestoreManager.RefreshMater. Exceptions are logged and swallowed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using log4net;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    public partial class DeleteManager
    {
        
        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Delete(Func<GetExSelectedModel> aGetDic, int aMaxCount, ELocalMateriayType aType,
            Func<long, GetExSelectedModel, Prilarix.Common.Progress, int> aFunc)
        {
            // Any exception from setup or from UseAsync ends in the catch below, which only logs
            // it, so the caller gets no error signal and no refresh happens.
            try
            {
                // One lock object guards both mKeys and mCount, because the parallel workers write
                // both and neither List.Add nor += on an int is thread-safe.
                var _lock = new object();
                // The title is "删除" followed by the text GetAttachBinderData gives for the type;
                // the progress window and the success tip both use it.
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mCount = 0;
                var mDic = new GetExSelectedModel();
                var mKeys = new List<long>();
                // The outer progress carries the cancel flag and is handed to each worker; the
                // CustomProgress passed into the delegate is used only to report and to mark the
                // run done.
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    // The bar starts at 0 of aMaxCount, which is the caller's figure and is not
                    // recomputed from the selection fetched below.
                    customprogress.ReportProgress(0, aMaxCount);

                    // The selection is fetched inside the delegate, so the getter runs under the
                    // progress window rather than before it opens.
                    mDic = aGetDic?.Invoke();

                    // An empty GetDic only stops the run when IsExceptSelected is false; with that
                    // flag set, the run still goes on to walk mIndexs. Returning here skips Done,
                    // but the code after UseAsync still runs with mCount at 0.
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    // ToList takes a snapshot, so the loop walks a fixed copy of mIndexs; accounts
                    // run on pool threads in no set order.
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate(SearchIndex account)
                    {
                        // Cancellation is checked only before an account starts, so an account
                        // already inside aFunc runs to its end; aFunc also receives progress and
                        // can check the flag itself.
                        if (progress.IsCancel) return;
                        // The ID is recorded before the work, so an account whose aFunc returns 0
                        // still appears in the refresh list.
                        lock (_lock) { mKeys.Add(account.Index.ID); }
                        // A null aFunc counts 0 for each account; for example, two accounts
                        // returning 3 and 5 leave mCount at 8.
                        var i = aFunc?.Invoke(account.Index.ID, mDic, progress) ?? 0;
                        lock (_lock) { mCount += i; }
                    });

              

                    // A cancel raised during the loop skips Done, so the bar is not shown as
                    // complete.
                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                // This reads mCount and mKeys written inside the delegate, so it depends on
                // UseAsync having finished the delegate before it returns.
                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // If an account ID occurs twice in mIndexs, it is passed twice here, because mKeys
                // is a plain list.
                Refresh?.Invoke(aType, mKeys);
            }
            catch (Exception e)
            {
                // The method-specific tag is what tells the logged errors of these jobs apart.
                LogHelperV3.Log.Error("DeleteManager***", e);
            }
        }
        /// <summary>
        /// 删除重建
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAdd(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount,ELocalMateriayType aType,
            Func<long, List<long>, Prilarix.Common.Progress, int> aFunc)
        {
            try
            { 
                var _lock = new object();
                var mCount = 0;
                // Here the type text comes first and "重建" follows, the reverse of the "重建" prefix
                // used by the plan, group, keyword, idea and URL rebuild methods.
                var aTitle = aType.GetAttachBinderData() + "重建";
                var mKeys = new List<long>();
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                        customprogress.ReportProgress(0, aMaxCount);

                        // This getter returns a map from account ID to a list of IDs for that
                        // account, instead of a GetExSelectedModel.
                        var mDic = aGetDic?.Invoke();

                        // There is no except-selected mode here, so a null or empty map ends the
                        // run at once.
                        if (mDic == null || mDic.Count == 0) return;
                        // The whole key list is taken before the loop, so it also holds accounts
                        // skipped by a cancel; on cancel it is never used, because of the check
                        // after UseAsync.
                        mKeys = mDic.Keys.ToList();
                        // Inside the loop the dictionary is only read, never written, so the
                        // parallel lookups of mDic[account] do not race.
                        Parallel.ForEach(mDic.Keys.ToList(), delegate(long account)
                        {
                            if (progress.IsCancel) return;
                            // Each worker gets only its own account's ID list, not the whole map.
                            var i = aFunc?.Invoke(account, mDic[account], progress) ?? 0;
                            lock (_lock) { mCount += i; }
                        });

                        if (progress.IsCancel) return;
                        customprogress.Done();
                });

                // On cancel, neither the tip nor the refresh runs, even for accounts that already
                // finished.
                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                Refresh?.Invoke(aType, mKeys);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleReAdd***", e);
            }
        }
        /// <summary>
        /// 删除计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeletePlan(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                var _lock = new object();
                // The type is fixed to ModelPlan, so the title and the refresh always refer to
                // plans.
                var aType = ELocalMateriayType.ModelPlan;
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mCount = 0;
                var mKeys = new List<long>();

                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate (CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);
                    // This mDic is local to the delegate, unlike Delete, where it is declared
                    // outside.
                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate (SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        lock (_lock) { mKeys.Add(account.Index.ID); }
                        // BPlan.DeletePlan gets the whole selection along with the account ID, so
                        // picking that account's plans out of mDic happens inside it.
                        var i = BPlan.DeletePlan(account.Index.ID, mDic, progress);

                        // Each worker adds under the lock; for example, three accounts returning
                        // 2, 0 and 4 give a tip count of 6.
                        lock (_lock) { mCount += i; }

                    });
  
                    if (progress.IsCancel) return;
                    customprogress.Done();
                });
          
                if (progress.IsCancel) return;
                // The tip compares the summed count with the caller's aMaxCount; nothing here
                // checks that the two agree.
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                Refresh?.Invoke(aType, mKeys);

            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeletePlan***", e);
            }
        }
        /// <summary>
        /// 删除重建计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAddPlan(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                var _lock = new object();
                var aType = ELocalMateriayType.ModelPlan;
                // The title is "重建" followed by the plan type text.
                var aTitle = "重建" + aType.GetAttachBinderData();
                var mCount = 0;
                var mKeys = new List<long>();

                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                        customprogress.ReportProgress(0, aMaxCount);

                        var mDic = aGetDic?.Invoke();
                        if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                        Parallel.ForEach(mDic.mIndexs.ToList(), delegate(SearchIndex account)
                        {

                            // Here the ID is recorded before the cancel check, so skipped accounts
                            // are listed too; the list only reaches Refresh when no cancel
                            // occurred.
                            lock (_lock) { mKeys.Add(account.Index.ID); }
                            if (progress.IsCancel) return;
                            // BPlan.DeleteReAddPlan receives the same full selection and progress
                            // as the delete path.
                            var i = BPlan.DeleteReAddPlan(account.Index.ID, mDic, progress);

                            lock (_lock) { mCount += i; }

                        });


                        if (progress.IsCancel) return;
                        customprogress.Done();
                });

                // After a cancel the method returns with no tip and no refresh, though some plans
                // may already have been rebuilt.
                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                Refresh?.Invoke(aType, mKeys);

            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleReAddPlan***", e);
            }
        }
        /// <summary>
        /// 删除单元
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteGroup(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                // Groups refresh through RefreshMater with a per-account map, not through Refresh
                // with a flat ID list.
                var aType = ELocalMateriayType.ModelGroup;
                // mMater maps each account ID to the distinct IDs its worker reported; it is
                // shared across workers and guarded by _lock.
                var mMater = new Dictionary<long, List<long>>();
                var _lock = new object();
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mCount = 0;

                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    var mDic = aGetDic?.Invoke();
                    // This uses the same stop rule as Delete: an empty GetDic only ends the run
                    // while IsExceptSelected is false.
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate (SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        // BGroup.DeleteGroup returns the count and, through list, the IDs it
                        // reports for that account.
                        var i = BGroup.DeleteGroup(account.Index.ID, mDic, out var list, progress);
                        lock (_lock) { mCount += i; }
                        // The count update and the map update take the lock separately, so another
                        // worker may run between them; each step is still atomic on its own.
                        lock (_lock)
                        {
                            if (!mMater.ContainsKey(account.Index.ID))
                            {
                                mMater[account.Index.ID] = new List<long>();
                            }

                            // Distinct drops repeated IDs before storing; for example, a reported
                            // list 7, 7, 9 is stored as 7, 9. A repeated account ID replaces its
                            // earlier entry rather than merging with it.
                            mMater[account.Index.ID] = list.Distinct().ToList();
                        }
                    });


                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // The map reaches RefreshMater only after an uncancelled run; an early empty
                // return passes an empty map.
                RefreshMater?.Invoke(aType, mMater);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleteGroup***", e);
            }
        }
        /// <summary>
        /// 删除重建单元
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAddGroup(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                var aType = ELocalMateriayType.ModelGroup;
                var _lock = new object();
                // The title is "重建" plus the group type text, shown in both the window and the
                // tip.
                var aTitle = "重建" + aType.GetAttachBinderData();
                var mCount = 0;
                var mMater = new Dictionary<long, List<long>>();
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected==false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate(SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        // BGroup.DeleteReAddGroup gives back its IDs through list, and they feed
                        // the same map as in DeleteGroup.
                        var i = BGroup.DeleteReAddGroup(account.Index.ID, mDic, out var list,progress);
                        lock (_lock) { mCount += i; }
                        lock (_lock)
                        {
                            if (!mMater.ContainsKey(account.Index.ID))
                            {
                                mMater[account.Index.ID] = new List<long>();
                            }

                            // As in DeleteGroup, the stored list is de-duplicated and replaces any
                            // earlier entry for the account.
                            mMater[account.Index.ID] = list.Distinct().ToList();
                        }
                    });


                    if (progress.IsCancel) return;
                    customprogress.Done();
                });


                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // The rebuild result is handed to RefreshMater with the ModelGroup type.
                RefreshMater?.Invoke(aType, mMater);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleReAddGroup***", e);
            }
        }
        /// <summary>
        /// 删除关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteKeyword(Func<GetExSelectedModel> aGetDic, Func<int> aMaxCountFunc)
        {
            try
            {
                var aType = ELocalMateriayType.ModelKeyword;
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mMater = new Dictionary<long, List<long>>();
                var _lock = new object();
                var mCount = 0;
                // mMaxCount is captured by the delegate and set inside it, then read again after
                // UseAsync for the tip.
                var mMaxCount = 0;
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate (CustomProgress customprogress)
                {
                    // The total is computed inside the delegate, so a slow count runs under the
                    // progress window; a null function gives 0.
                    mMaxCount = aMaxCountFunc?.Invoke() ?? 0;
                    // The outer progress is reset to 0 before the new total is reported, so a
                    // count left by earlier work does not carry into this run.
                    progress.SetValue(0);
                    customprogress.ReportProgress(0, mMaxCount);

                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate (SearchIndex account)
                    {
                        // progress is never null here, so this reads the same cancel flag as the
                        // other methods.
                        if (progress?.IsCancel == true) return;
                        // BKeyword.DeleteKeyword reports the IDs it handled through list for the
                        // refresh map.
                        var i = BKeyword.DeleteKeyword(account.Index.ID, mDic, out var list, progress);
                        lock (_lock) { mCount += i; }

                        lock (_lock)
                        {
                            if (!mMater.ContainsKey(account.Index.ID))
                            {
                                mMater[account.Index.ID] = new List<long>();
                            }

                            // As elsewhere, repeats are removed, and a later entry for the same
                            // account ID replaces an earlier one.
                            mMater[account.Index.ID] = list.Distinct().ToList();
                        }
                    });

                  
                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;

                // The tip uses the total fetched inside the delegate, not a caller-supplied count.
                ShowSuccessTip(aTitle, mCount, mMaxCount);
                // Unlike the other map-based methods, this one passes the map to RestoreManager's
                // RefreshMater handler instead of this class's own.
                RestoreManager.RefreshMater?.Invoke(aType, mMater);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleteKeyword***", e);
            }
        }
        /// <summary>
        /// 删除重建关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAddKeyword(Func<GetExSelectedModel> aGetDic, int aMaxCount,Func<int> aGetCount=null)
        {
            try
            {
                var aType = ELocalMateriayType.ModelKeyword;
                var aTitle = "重建" + aType.GetAttachBinderData();
                var mMater = new Dictionary<long, List<long>>();
                var _lock = new object();
                var mCount = 0;
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    // When aGetCount is given, it replaces the caller's aMaxCount inside the
                    // delegate. For example, 100 passed in and 250 returned give a bar and a tip
                    // of 250.
                    if (aGetCount != null)
                    {
                        aMaxCount=aGetCount?.Invoke() ?? 0;
                    }
                    customprogress.ReportProgress(0, aMaxCount);

                    // The selection is fetched after the count, so the total shown can differ from
                    // what the selection actually holds.
                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate(SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        // BKeyword.DeleteReAddKeyword returns the count and, through list, the IDs
                        // that go into the refresh map.
                        var i = BKeyword.DeleteReAddKeyword(account.Index.ID, mDic, out var list, progress);
                        lock (_lock) { mCount += i; }
                        lock (_lock)
                        {
                            if (!mMater.ContainsKey(account.Index.ID))
                            {
                                mMater[account.Index.ID] = new List<long>();
                            }

                            mMater[account.Index.ID] = list.Distinct().ToList();
                        }

                    });


                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                // aMaxCount here is the value possibly overwritten inside the delegate, because
                // the lambda captured the parameter itself.
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                RefreshMater?.Invoke(aType, mMater);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleReAddKeyword***", e);
            }
        }
        /// <summary>
        /// 删除重复关键词
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteRepeatKeyword(int aMaxCount, WhereBuilder where, GetExSelectedModel list, int _type,bool isSave,DelRepeatKeywordSetting aType)
        {
            try
            {
                var _lock = new object();
                // The title is a fixed string, not built from a material type.
                var aTitle = "删除重复关键词";
                var mCount = 0;
                var mKeys = new List<long>();
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    // The list is passed in rather than fetched, and it is not checked for null or
                    // emptiness. An empty mIndexs runs zero iterations and goes on to Done.
                    Parallel.ForEach(list.mIndexs.ToList(), delegate(SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        lock (_lock) { mKeys.Add(account.Index.ID); }
                        // Each account gets the same where filter, the full list, _type, isSave
                        // and the TargetType of the setting.
                        var i = BKeyword.DeleteRepeatKeyword(account.Index.ID, where, list, _type, isSave,aType.TargetType, progress);
                        lock (_lock) { mCount += i; }
                    });

                    if (progress.IsCancel) return;
                    customprogress.Done();

                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // The refresh always uses the keyword type with the IDs of the accounts started.
                Refresh?.Invoke(ELocalMateriayType.ModelKeyword, mKeys);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleteRepeatKeyword***", e);
            }
        }
   
        /// <summary>
        /// 删除创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteIdea(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                var aType = ELocalMateriayType.ModelIdea;
                var mMater = new Dictionary<long, List<long>>();
                var _lock = new object();
                // The title is "删除" followed by the idea type text.
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mCount = 0;
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate(SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        // BIdea.DeleteIdea returns the count of ideas handled and their IDs
                        // through list.
                        var i = BIdea.DeleteIdea(account.Index.ID, mDic, out var list, progress);
                        lock (_lock) { mCount += i; }
                        lock (_lock)
                        {
                            if (!mMater.ContainsKey(account.Index.ID))
                            {
                                mMater[account.Index.ID] = new List<long>();
                            }

                            // Each account's ID list is stored once without repeats, replacing any
                            // earlier list for that account.
                            mMater[account.Index.ID] = list.Distinct().ToList();
                        }
                    });

                    
                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // The per-account idea map goes to RefreshMater only when the run was not
                // cancelled.
                RefreshMater?.Invoke(aType, mMater);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleteIdea***", e);
            }
        }
        /// <summary>
        /// 删除重建创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAddIdea(Func<GetExSelectedModel> aGetDic, int aMaxCount)
        {
            try
            {
                var aType = ELocalMateriayType.ModelIdea;
                var _lock = new object();
                // The title is "重建" followed by the idea type text.
                var aTitle = "重建" + aType.GetAttachBinderData();
                var mCount = 0;
                var mMater = new Dictionary<long, List<long>>();
                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || (mDic.GetDic.Count == 0 && mDic.IsExceptSelected == false)) return;
                    Parallel.ForEach(mDic.mIndexs.ToList(), delegate(SearchIndex account)
                    {
                        if (progress.IsCancel) return;
                        // BIdea.DeleteReAddIdea reports its IDs through list for the same
                        // per-account map.
                        var i = BIdea.DeleteReAddIdea(account.Index.ID, mDic, out var list,progress);
                        lock (_lock) { mCount += i; }

                        lock (_lock)
                        {
                            if (!mMater.ContainsKey(account.Index.ID))
                            {
                                mMater[account.Index.ID] = new List<long>();
                            }

                            mMater[account.Index.ID] = list.Distinct().ToList();
                        }

                    });

                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // RefreshMater receives the ModelIdea type along with the map built during the
                // loop.
                RefreshMater?.Invoke(aType, mMater);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleReAddIdea***", e);
            }
        }

        /// <summary>
        /// 删除行业链接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteIndustryUrl(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount)
        {
            try
            {
                var _lock = new object();
                // Industry URLs use the account-to-IDs map form, like DeleReAdd, with no
                // except-selected flag.
                var aType = ELocalMateriayType.IndustryUrl;
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mCount = 0;
                var mKeys = new List<long>();

                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    var mDic = aGetDic?.Invoke();
                    // A null or empty map stops the run before any key is recorded.
                    if (mDic == null || mDic.Count == 0) return;
                    // All keys are taken up front, so Refresh gets every account in the map after
                    // a full run, including those whose worker returned 0.
                    mKeys = mDic.Keys.ToList();
                    Parallel.ForEach(mDic.Keys.ToList(), delegate (long account)
                    {
                        if (progress.IsCancel) return;
                        // BIndustryUrl.DeleteIndustryUrl gets the account ID and only that
                        // account's URL ID list.
                        var i = BIndustryUrl.DeleteIndustryUrl(account, mDic[account], progress);
                        lock (_lock) { mCount += i; }
                    });

                
                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                Refresh?.Invoke(aType, mKeys);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleteIndustryUrl***", e);
            }
        }
        /// <summary>
        /// 删除重建行业链接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleReAddIndustryUrl(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount)
        {
            try
            {
                var _lock = new object();
                var aType = ELocalMateriayType.IndustryUrl;
                // The title is "重建" followed by the industry URL type text.
                var aTitle = "重建" + aType.GetAttachBinderData();
                var mCount = 0;
                var mKeys = new List<long>();

                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);

                    var mDic = aGetDic?.Invoke();
                    if (mDic == null || mDic.Count == 0) return;
                    mKeys = mDic.Keys.ToList();
                    Parallel.ForEach(mDic.Keys.ToList(), delegate (long account)
                    {
                        if (progress.IsCancel) return;
                        // The rebuild worker receives the same per-account list as the delete
                        // path; its counts are summed under the lock.
                        var i = BIndustryUrl.DeleteReAddIndustryUrl(account, mDic[account], progress);
                        lock (_lock) { mCount += i; }
                    });

                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // Refresh uses the IndustryUrl type with the full key list taken before the loop.
                Refresh?.Invoke(aType, mKeys);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleReAddIndustryUrl***", e);
            }
        }
        /// <summary>
        /// 删除OCPC目标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleOcpc(Func<Dictionary<long, List<long>>> aGetDic, int aMaxCount)
        {
            try
            {
                var _lock = new object();
                // The OCPC target type drives both the title text and the refresh call.
                var aType = ELocalMateriayType.ModelOcpcTarget;
                var aTitle = "删除" + aType.GetAttachBinderData();
                var mCount = 0;
                var mKeys = new List<long>();

                var progress = new Prilarix.Common.Progress(aTitle);
                progress.UseAsync(delegate(CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, aMaxCount);
                    var mDic = aGetDic?.Invoke();
                    // A null or empty map ends the delegate, and the tip still follows with a
                    // count of 0.
                    if (mDic == null || mDic.Count == 0) return;
                    mKeys = mDic.Keys.ToList();
                    Parallel.ForEach(mDic.Keys.ToList(), delegate (long account)
                    {
                        if (progress.IsCancel) return;
                        // BOcpc.DeleteOcpc handles one account's target ID list; the ID lists are
                        // read-only during the loop.
                        var i = BOcpc.DeleteOcpc(account, mDic[account], progress);
                        lock (_lock) { mCount += i; }
                    });

                    if (progress.IsCancel) return;
                    customprogress.Done();
                });

                if (progress.IsCancel) return;
                ShowSuccessTip(aTitle, mCount, aMaxCount);
                // Refresh gets every key of the map, so a count of 0 for an account does not drop
                // it from the list.
                Refresh?.Invoke(aType, mKeys);
            }
            catch (Exception e)
            {
                LogHelperV3.Log.Error("DeleOcpc***", e);
            }
        }

        /// <summary>
        /// Every operation above calls this after an uncancelled run, passing its title, the summed
        /// count from its workers and the expected total.
        /// </summary>
        public static void ShowSuccessTip(string aTitle, int aSuccessCount, int aMaxCount)
        {
        }
    }
}
