/*
 * Sends plan (campaign) changes to the advertising platform and reports each confirmed result to
 * static subscribers. Public static methods take an account id and build an Auth for the HUICHUAN
 * platform. They run the request through OperManager.BatchOper on the shared instance, then raise
 * List, Edit or Delete with the PlanInfo rows or ids that came back. Each instance method posts
 * one request through ResultArray and turns the response's campaign ids into PlanInfo rows that
 * hold the changed fields. Targeting edits also read current targetings back through
 * DicTargetingEvent, so a subscriber must be attached before they run.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.BelnoDex.Campaign;
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using BidType = QuaveNor.Feed.Lanmenia.Model.BidType;
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace QuaveNor.Feed.Lanmenia
{
    public class Plan : BasicApi
    {
        /// <summary>
        /// The single object that every static wrapper calls. The instance methods in this file
        /// keep no per-call state in fields, so one object serves every account.
        /// </summary>
        static Plan instance = new Plan();

        #region Event
        /// <summary>
        /// Backing delegate for ListEvent. It receives plans that were read or added. The attribute
        /// hides it from debugger variable views, as on the fields below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static DataRoutedEventHandler<PlanInfo> listHandler;
        /// <summary>
        /// Backing delegate for EditEvent. It receives edit results: PlanId plus only the fields
        /// that changed, or full targeting lists for targeting edits.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static DataRoutedEventHandler<PlanInfo> editHandler;
        /// <summary>
        /// Backing delegate for DeleteEvent. It receives the plan ids the platform confirmed as
        /// deleted.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static DataRoutedEventHandler<long> deleteHandler;
        /// <summary>
        /// Backing delegate for DicTargetingEvent. ApplyTargeting loads each plan's current
        /// targetings from it before applying a change.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static System.Func<Auth, long[], Dictionary<long, List<Targeting>>> dicTargetingHandler;
        /// <summary>
        /// Backing delegate for DeleteEditEvent, raised only through DeleteEditor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static DataRoutedEventHandler<long> deleteEditHandler;
        public static event DataRoutedEventHandler<PlanInfo> ListEvent
        {
            add
            {
                // Lock-free subscribe: read the current delegate, build a combined one, and store
                // it only if the field still holds what was read. If another thread changed the
                // field in between, CompareExchange returns that newer value and the loop retries
                // with it, so no concurrent subscription is lost.
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler = listHandler;
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<PlanInfo> value2 = (DataRoutedEventHandler<PlanInfo>)System.Delegate.Combine(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref listHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
            remove
            {
                // Delegate.Remove drops the last occurrence of value from the invocation list. If
                // value was never added, the same delegate is written back and the loop ends after
                // one pass.
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler = listHandler;
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<PlanInfo> value2 = (DataRoutedEventHandler<PlanInfo>)System.Delegate.Remove(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref listHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
        }

        public static event DataRoutedEventHandler<PlanInfo> EditEvent
        {
            add
            {
                // Same compare-and-swap loop as ListEvent, applied to editHandler.
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler = editHandler;
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<PlanInfo> value2 = (DataRoutedEventHandler<PlanInfo>)System.Delegate.Combine(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref editHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
            remove
            {
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler = editHandler;
                DataRoutedEventHandler<PlanInfo> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<PlanInfo> value2 = (DataRoutedEventHandler<PlanInfo>)System.Delegate.Remove(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref editHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
        }

        public static event DataRoutedEventHandler<long> DeleteEvent
        {
            add
            {
                // Same compare-and-swap loop, applied to deleteHandler.
                DataRoutedEventHandler<long> dataRoutedEventHandler = deleteHandler;
                DataRoutedEventHandler<long> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<long> value2 = (DataRoutedEventHandler<long>)System.Delegate.Combine(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref deleteHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
            remove
            {
                DataRoutedEventHandler<long> dataRoutedEventHandler = deleteHandler;
                DataRoutedEventHandler<long> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<long> value2 = (DataRoutedEventHandler<long>)System.Delegate.Remove(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref deleteHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
        }

        public static event System.Func<Auth, long[], Dictionary<long, List<Targeting>>> DicTargetingEvent
        {
            add
            {
                // Same loop for the targeting source. With several subscribers combined, invoking
                // the delegate returns only the last subscriber's dictionary.
                System.Func<Auth, long[], Dictionary<long, List<Targeting>>> func = dicTargetingHandler;
                System.Func<Auth, long[], Dictionary<long, List<Targeting>>> func2;
                do
                {
                    func2 = func;
                    System.Func<Auth, long[], Dictionary<long, List<Targeting>>> value2 = (System.Func<Auth, long[], Dictionary<long, List<Targeting>>>)System.Delegate.Combine(func2, value);
                    func = Interlocked.CompareExchange(ref dicTargetingHandler, value2, func2);
                }
                while (func != func2);
            }
            remove
            {
                System.Func<Auth, long[], Dictionary<long, List<Targeting>>> func = dicTargetingHandler;
                System.Func<Auth, long[], Dictionary<long, List<Targeting>>> func2;
                do
                {
                    func2 = func;
                    System.Func<Auth, long[], Dictionary<long, List<Targeting>>> value2 = (System.Func<Auth, long[], Dictionary<long, List<Targeting>>>)System.Delegate.Remove(func2, value);
                    func = Interlocked.CompareExchange(ref dicTargetingHandler, value2, func2);
                }
                while (func != func2);
            }
        }

        public static event DataRoutedEventHandler<long> DeleteEditEvent
        {
            add
            {
                // Same compare-and-swap loop, applied to deleteEditHandler.
                DataRoutedEventHandler<long> dataRoutedEventHandler = deleteEditHandler;
                DataRoutedEventHandler<long> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<long> value2 = (DataRoutedEventHandler<long>)System.Delegate.Combine(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref deleteEditHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
            remove
            {
                DataRoutedEventHandler<long> dataRoutedEventHandler = deleteEditHandler;
                DataRoutedEventHandler<long> dataRoutedEventHandler2;
                do
                {
                    dataRoutedEventHandler2 = dataRoutedEventHandler;
                    DataRoutedEventHandler<long> value2 = (DataRoutedEventHandler<long>)System.Delegate.Remove(dataRoutedEventHandler2, value);
                    dataRoutedEventHandler = Interlocked.CompareExchange(ref deleteEditHandler, value2, dataRoutedEventHandler2);
                }
                while (dataRoutedEventHandler != dataRoutedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params PlanInfo[] datas)
        {
            // A null or empty array returns 0 without calling subscribers, and so does having no
            // subscriber. Otherwise the count returned by the last subscriber comes back.
            if (datas == null || datas.Length == 0) return 0;
            return listHandler?.Invoke(auth, datas) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params PlanInfo[] datas)
        {
            // Same guards as List: a null or empty array, or no subscriber, yields 0.
            if (datas == null || datas.Length == 0) return 0;
            return editHandler?.Invoke(auth, datas) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is filtered here; an empty array still reaches the subscribers.
            if (datas == null) return 0;
            return deleteHandler?.Invoke(auth, datas) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteEditor(Auth auth, params long[] datas)
        {
            // Same as Delete: only null is filtered before deleteEditHandler is invoked.
            if (datas == null) return 0;
            return deleteEditHandler?.Invoke(auth, datas) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<long, List<Targeting>> DicTargeting(Auth auth, params long[] datas)
        {
            // A null array, a missing handler or a handler that returns null all give a new empty
            // dictionary, so callers never get null.
            if (datas == null) return new Dictionary<long, List<Targeting>>();
            return dicTargetingHandler?.Invoke(auth, datas) ?? new Dictionary<long, List<Targeting>>();
        }
        #endregion

        #region Static
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> List(long accountId, long[] ids, EIdType idType = EIdType.Plan)
        {
            // Reads plans by plan id or by ad group id, depending on idType, then hands what was
            // found to ListEvent subscribers.
            var auth = Auth.GetAuth(EPlatform.HUICHUAN, accountId);
            var result = instance.List(auth, ids, idType);
            // Only a non-empty result reaches the subscribers. A failed or empty read raises
            // nothing, and their return value is ignored.
            if (result.Datas != null && result.Datas.Length > 0)
                List(auth, result.Datas);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] planIds)
        {
            // BatchOper splits the ids into batches. For each batch, Check receives the batch
            // delete result, the batch ids and a delete that takes a single id, which it can call
            // per id. The outcome is recorded under Plan and Delete.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, planIds, (a, edits) => OperManager.Check(instance.Delete(a, new PlanDelete { PlanIds = edits }), edits, _del => instance.Delete(a, new PlanDelete { PlanIds = new long[] { _del } })), EMaterialType.Plan, EOperationType.Delete);

            // Delete listeners get only the ids the platform confirmed; with none confirmed they
            // are not called, since an empty list would clear every local plan.
            if (result.Datas?.Length > 0)
                Delete(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas.Select(i => i.Id).ToArray());
            return result;
        }
        // 033 EasyCopyHelper adds one PlanEdit at a time: the batch add of that one.
        public static ReturnArray<PlanInfo> Add(long accountId, PlanEdit data) => Add(accountId, new PlanEdit[] { data });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> Add(long accountId, PlanEdit[] datas)
        {
            // The last lambda writes each PlanEdit's Index from the position BatchOper gives it.
            // instance.Add later uses the platform's idIndices to look entries up by position in
            // the batch.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, datas, (auth, edits) => instance.Add(auth, edits), EMaterialType.Plan, EOperationType.Add, (idx, t) => t.Index = idx);
            // New plans are raised through ListEvent, not EditEvent.
            if (result.Datas != null && result.Datas.Length > 0)
                List(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> Edit(long accountId, PlanEdit[] datas)
        {
            // The result rows come from instance.Edit, so they carry the submitted edits converted
            // by ToInfo, and only for ids the platform confirmed.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, datas, (auth, edits) => instance.Edit(auth, edits), EMaterialType.Plan, EOperationType.Edit, (idx, t) => t.Index = idx);
            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // The pause flag is the same for every id. The matcher given to Check counts an input
            // id as done when some returned row has that PlanId.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) => OperManager.Check(instance.EditPaused(auth, edits, data.Pause), edits, _edit => instance.EditPaused(auth, new[] { _edit }, data.Pause), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditBid(long accountId, HcBidTypeEdit[] datas)
        {
            // Each HcBidTypeEdit has its own stage, bid and original type, so each one runs as a
            // separate BatchOper.
            ReturnArray<PlanInfo> ary = new ReturnArray<PlanInfo>();
            foreach (var data in datas)
            {
                var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids.ToArray(), (auth, edits) => OperManager.Check(instance.EditBid(auth, edits, data.BidStage, data.Bid, data.OriginalType), edits, _edit => instance.EditBid(auth, new[] { _edit }, data.BidStage, data.Bid, data.OriginalType), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);
                // Each bid group's result is merged into ary using EReturnAddMode.Or.
                ary.Add(result, EReturnAddMode.Or);
            }
            
            // Subscribers are raised once, after every group has run, with the merged rows.
            if (ary.Datas != null && ary.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), ary.Datas);
            return ary;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditRegion(long accountId, HcRegionEdit data)
        {
            // Region type, region list and region people all come from one HcRegionEdit and apply
            // to every id in it.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) => OperManager.Check(instance.EditRegion(auth, edits, data.RegionType, data.Regions, data.RegionPepole), edits, _edit => instance.EditRegion(auth, new[] { _edit }, data.RegionType, data.Regions, data.RegionPepole), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditNetworkEnv(long accountId, HcNetEdit data)
        {
            // The network setting is applied to all ids, with the same per-id matching as the
            // other edits.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) => OperManager.Check(instance.EditNetworkEnv(auth, edits, data.Net), edits, _edit => instance.EditNetworkEnv(auth, new[] { _edit }, data.Net), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditAge(long accountId, HcAgeEdit data)
        {
            // Age, gender, platform, convert-filter, smart-targeting and audience edits share this
            // shape. The batch call runs inside OperManager.CheckIgnore, which also gets the
            // targeting relation that Audience.GetTargetingRelation returns for the same batch
            // ids. Check then matches results by PlanId.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) =>
            {
                List<Fail> fails = null;
                return OperManager.Check(OperManager.CheckIgnore(auth, edits, a => instance.EditAge(auth, a, data.Age), ref fails, Audience.GetTargetingRelation(auth, edits)), edits, _edit => instance.EditAge(auth, new[] { _edit }, data.Age), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan);
            }, EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditGender(long accountId, HcGenderEdit data)
        {
            // Same CheckIgnore-then-Check shape as EditAge, with the gender value.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) =>
            {
                List<Fail> fails = null;
                return OperManager.Check(OperManager.CheckIgnore(auth, edits, a => instance.EditGender(auth, a, data.Gender), ref fails, Audience.GetTargetingRelation(auth, edits)), edits, _edit => instance.EditGender(auth, new[] { _edit }, data.Gender), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan);
            }, EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditPlatform(long accountId, HcPlatformEdit data)
        {
            // Same shape as EditAge, with the platform string.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) =>
            {
                List<Fail> fails = null;
                return OperManager.Check(OperManager.CheckIgnore(auth, edits, a => instance.EditPlatform(auth, a, data.Platform), ref fails, Audience.GetTargetingRelation(auth, edits)), edits, _edit => instance.EditPlatform(auth, new[] { _edit }, data.Platform), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan);
            }, EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditConvertfilter(long accountId, HcConvTypeEdit data)
        {
            // Same shape as EditAge, with the convert-filter type.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) =>
            {
                List<Fail> fails = null;
                return OperManager.Check(OperManager.CheckIgnore(auth, edits, a => instance.EditConvertfilter(auth, a, data.ConvertType), ref fails, Audience.GetTargetingRelation(auth, edits)), edits, _edit => instance.EditConvertfilter(auth, new[] { _edit }, data.ConvertType), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan);
            }, EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditIntelli(long accountId, HcIntelliTargetingEdit data)
        {
            // Same shape as EditAge, with the smart-targeting value.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) =>
            {
                List<Fail> fails = null;
                return OperManager.Check(OperManager.CheckIgnore(auth, edits, a => instance.EditIntelli(auth, a, data.IntelliTargeting), ref fails, Audience.GetTargetingRelation(auth, edits)), edits, _edit => instance.EditIntelli(auth, new[] { _edit }, data.IntelliTargeting), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan);
            }, EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditAudience(long accountId, HcAudienceEdit data)
        {
            // Same shape as EditAge. Audience type and audience list travel together to the
            // platform.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) =>
            {
                List<Fail> fails = null;
                return OperManager.Check(OperManager.CheckIgnore(auth, edits, a => instance.EditAudience(auth, a, data.AudienceType, data.Audiences), ref fails, Audience.GetTargetingRelation(auth, edits)), edits, _edit => instance.EditAudience(auth, new[] { _edit }, data.AudienceType, data.Audiences), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan);
            }, EMaterialType.Plan, EOperationType.Edit);
            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditBudget(long accountId, HcBudgetEdit data)
        {
            // The force flag is passed through to UpdateBudget together with the budget for every
            // id.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) => OperManager.Check(instance.EditBudget(auth, edits, data.Budget, data.force), edits, _edit => instance.EditBudget(auth, new[] { _edit }, data.Budget, data.force), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditDateAndPeriod(long accountId, HcScheduleEdit data)
        {
            // Every id receives the same schedule, which Mapper.schedule2 converts for the
            // request.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, data.Ids, (auth, edits) => OperManager.Check(instance.EditDateAndPeriod(auth, edits, data.Schedule), edits, _edit => instance.EditDateAndPeriod(auth, new[] { _edit }, data.Schedule), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<PlanInfo> EditEnableChengxt(long accountId, long[] Ids)
        {
            // Takes bare ids, with no value to send; returned rows carry ChargeType CPA.
            var result = OperManager.BatchOper(EPlatform.HUICHUAN, accountId, Ids, (auth, edits) => OperManager.Check(instance.EditChengxt(auth, edits), edits, _edit => instance.EditChengxt(auth, new[] { _edit }), (_idata, _rdata) => Array.Exists(_rdata, row => row.PlanId == _idata), EMaterialType.Plan), EMaterialType.Plan, EOperationType.Edit);

            if (result.Datas != null && result.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.HUICHUAN, accountId), result.Datas);
            return result;
        }
        #endregion

        #region 核心API
        /// <summary>
        /// Converts the edits with Mapper.Plans and posts them as one AddCampaign call. The
        /// response is then mapped back to PlanInfo rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> Add(Auth auth, QuaveNor.Feed.Lanmenia.Model.PlanEdit[] datas) => ResultArray<QuaveNor.BelnoDex.Campaign.AddCampaign.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.AddCampaign.Data>)QuaveNor.BelnoDex.Campaign.AddCampaign.Post(auth, Mapper.Plans(datas)), data =>
         {
             // A missing body or missing campaignIds gives null to ResultArray. idIndices is read
             // only after this check and is taken to be present.
             if (data == null || data.campaignIds == null) return null;
             //通过idIndex，获取相应的值
             List<QuaveNor.Feed.Lanmenia.Model.PlanEdit> temp = new List<QuaveNor.Feed.Lanmenia.Model.PlanEdit>();
             // Each idIndices entry points into the submitted batch. For example, with three edits
             // and indices [0, 2], temp becomes [datas[0], datas[2]], in that order.
             foreach (var idindex in data.idIndices)
             {
                 var t1 = datas[idindex.index];
                 temp.Add(t1);
             }
             //设置返回值,用temp和Campaign.AddCampaign.Data匹配。
             return OperManager.Select(data.campaignIds, temp.ToArray(), (t1, t2) =>
             {
                 // Each pair is a new campaign id t1 and its source edit t2. The edit is
                 // converted, then stamped with the assigned id and shown as not paused.
                 var info = t2.ToInfo();
                 info.PlanId = t1;
                 info.Paused = false;
                 return info;
             });
         });
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<PlanInfo> Edit(Auth auth, QuaveNor.Feed.Lanmenia.Model.PlanEdit[] datas) => ResultArray<QuaveNor.BelnoDex.Campaign.UpdateCampaign.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateCampaign.Data>)QuaveNor.BelnoDex.Campaign.UpdateCampaign.Post(auth, Mapper.Plans(datas)), data =>
         {
             // The same null guard as Add: no body or no campaignIds yields null.
             if (data == null || data.campaignIds == null) return null;
             // Only edits whose PlanId the platform returned are kept. For example, if plans 7 and
             // 9 are sent and only 9 comes back, only plan 9's edit is turned into a PlanInfo.
             var datas1 = datas.FindAll(a => data.campaignIds.Contains((long)a.PlanId)).ToArray();//解决修改了状态或是出价之后的问题
             return OperManager.Select(data.campaignIds, datas1, (t1, t2) => t2.ToInfo());
         });
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete ddata) => ResultArray<QuaveNor.BelnoDex.Campaign.DeleteCampaign.Data, QuaveNor.Feed.Lanmenia.Model.DeleteReturnItem>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.DeleteCampaign.Data>)QuaveNor.BelnoDex.Campaign.DeleteCampaign.Post(auth, ddata.PlanIds), data =>
         {
             // Each returned campaign id becomes a DeleteReturnItem carrying only that id.
             return OperManager.Select(data.campaignIds, ddata.PlanIds, (t1, t2) => new DeleteReturnItem() { Id = t1 });
         });


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<QuaveNor.Feed.Lanmenia.Model.PlanInfo> List(Auth auth, long[] ids, EIdType idType = EIdType.Plan)
        {
            // Starts as an empty success, so an idType other than Group or Plan returns no rows
            // and sends no request.
            var result = new ReturnArray<PlanInfo>() { Status = EStatus.Success };

            if (idType == EIdType.Group)
            {
                result = ResultArray<QuaveNor.BelnoDex.Campaign.GetCampaignByAdGroupId.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.GetCampaignByAdGroupId.Data>)QuaveNor.BelnoDex.Campaign.GetCampaignByAdGroupId.Post(auth, ids), data =>
                {
                    // Plans from every ad group are flattened into one array, in the order the
                    // groups arrived.
                    if (data == null || data.adGroupCampaigns == null) return null;
                    List<PlanInfo> temp = new List<QuaveNor.Feed.Lanmenia.Model.PlanInfo>();
                    foreach (var adGroupCampaign in data.adGroupCampaigns)
                        temp.AddRange(Mapper.Plans(adGroupCampaign.campaignTypes));

                    return temp.ToArray();
                });
            }
            else if (idType == EIdType.Plan)
            {
                // Looks the plans up directly by campaign id and maps their campaign types.
                result = ResultArray<QuaveNor.BelnoDex.Campaign.GetCampaignByCampaignId.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.GetCampaignByCampaignId.Data>)QuaveNor.BelnoDex.Campaign.GetCampaignByCampaignId.Post(auth, ids), data =>
                {
                    if (data == null || data.campaignTypes == null) return null;
                    return Mapper.Plans(data.campaignTypes);
                });
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<PlanInfo> EditBid(Auth auth, long[] datas, EBidStage stage, double bid, int originalType = 0)
        {
            #region 输入参数转换
            // Cuts the bid to two decimals toward zero, going through decimal. For example, 1.239
            // becomes 123.9, then 123, then 1.23, and -1.239 becomes -1.23. NaN, or a value beyond
            // decimal's range, throws OverflowException on the cast.
            bid = (double)(Math.Truncate((decimal)bid * 100) / 100);

            #endregion

            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateBid.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateBid.Data>)QuaveNor.BelnoDex.Campaign.UpdateBid.Post(auth, datas, Mapper.Bids(new[] { new BidType() { Bid = bid, BidStage = (int)stage } })[0]), data =>
             {
                 // With no campaignIds an empty array is returned rather than null, as in the
                 // other single-field edits.
                 if (data == null || data.campaignIds == null) return new PlanInfo[0];

                 // The stage recorded on each row is originalType when it is positive, otherwise
                 // the requested stage. The bid lands in Bid, OptBid or DeepBid according to the
                 // requested stage, and the other two stay null.
                 return data.campaignIds.Select(a => new PlanInfo() { PlanId = a, Bids = new[] { new BidType() { BidStage = (int)(originalType > 0 ? (EBidStage)originalType : stage), Bid = stage == EBidStage.BidStage1 ? bid : null, OptBid = stage == EBidStage.BidStage2 ? bid : null, DeepBid = stage == EBidStage.BidDeep ? bid : null } } }).ToArray();
             });
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<PlanInfo> EditPaused(Auth auth, long[] datas, bool pause)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdatePaused.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdatePaused.Data>)QuaveNor.BelnoDex.Campaign.UpdatePaused.Post(auth, datas, pause), data =>
             {
                 // No body or no campaignIds gives an empty array.
                 if (data == null || data.campaignIds == null) return new PlanInfo[0];

                 // Each confirmed id gets a row carrying only its PlanId and the new pause flag.
                 return data.campaignIds.Select(a => new PlanInfo() { PlanId = a, Paused = pause}).ToArray();
             });
            #endregion
        }

        /// <summary>
        /// The request sends only regionType and regions. regionPeople is applied just to the
        /// targetings returned to subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditRegion(Auth auth, long[] datas, ERegionType regionType, int[] regions, string regionPeople)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateRegion.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateRegion.Data>)QuaveNor.BelnoDex.Campaign.UpdateRegion.Post(auth, datas, (int)regionType, regions), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // Runs on every targeting of each confirmed plan, so all of that plan's
                 // targetings report the new region settings.
                 a.AllRegion = regionType;
                 a.Region = regions;
                 a.RegionPeople = regionPeople;
             }));
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditNetworkEnv(Auth auth, long[] datas, string net)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateNetworkEnv.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateNetworkEnv.Data>)QuaveNor.BelnoDex.Campaign.UpdateNetworkEnv.Post(auth, datas, net), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // Writes the new network setting onto every loaded targeting.
                 a.NetworkEnv = net;
             }));
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditAge(Auth auth, long[] datas, string age)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateAge.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateAge.Data>)QuaveNor.BelnoDex.Campaign.UpdateAge.Post(auth, datas, age), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // Writes the new age string onto every loaded targeting.
                 a.Age = age;
             }));
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditGender(Auth auth, long[] datas, EGender gender)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateGender.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateGender.Data>)QuaveNor.BelnoDex.Campaign.UpdateGender.Post(auth, datas, ((int)gender).ToString()), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // The request carries the enum's numeric value as text. The targetings keep the
                 // enum itself.
                 a.Gender = gender;
             }));
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditPlatform(Auth auth, long[] datas, string platform)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdatePlatform.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdatePlatform.Data>)QuaveNor.BelnoDex.Campaign.UpdatePlatform.Post(auth, datas, platform), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // Writes the new platform string onto every loaded targeting.
                 a.Platform = platform;
             }));
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditConvertfilter(Auth auth, long[] datas, EConvertFilter cType)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateConvertfilter.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateConvertfilter.Data>)QuaveNor.BelnoDex.Campaign.UpdateConvertfilter.Post(auth, datas, (int)cType), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // The request carries the numeric value of cType.
                 a.ConvertFilter = cType;
             }));
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditIntelli(Auth auth, long[] datas, EIntelliTargeting intelli)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateIntelli.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateIntelli.Data>)QuaveNor.BelnoDex.Campaign.UpdateIntelli.Post(auth, datas, (int)intelli), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // The request carries the numeric value of intelli.
                 a.IntelliTargeting = intelli;
             }));
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditAudience(Auth auth, long[] datas, EAudienceTargeting aType, QuaveNor.Feed.Lanmenia.Model.AudienceType[] audiences)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateAudience.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateAudience.Data>)QuaveNor.BelnoDex.Campaign.UpdateAudience.Post(auth, datas, ((int)aType).ToString(), Mapper.Audiences2(audiences)), data => ApplyTargeting(auth, data?.campaignIds, a =>
             {
                 // Audiences are mapped with Mapper.Audiences2 for the request. The unmapped array
                 // and the type are stored on each targeting.
                 a.Audiences = audiences;
                 a.AudienceTargeting = aType;
             }));
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditBudget(Auth auth, long[] datas, double budget, bool force = true)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateBudget.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateBudget.Data>)QuaveNor.BelnoDex.Campaign.UpdateBudget.Post(auth, datas, budget, force), data =>
             {
                 // No body or no campaignIds gives an empty array.
                 if (data == null || data.campaignIds == null) return new PlanInfo[0];

                 // Each confirmed id gets a row carrying its new budget only.
                 return data.campaignIds.Select(a => new PlanInfo() { PlanId = a, Budget = budget }).ToArray();
             });
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditDateAndPeriod(Auth auth, long[] datas, ScheduleType schedule)
        {
            #region 请求&处理
            //请求并直接返回
            return ResultArray<QuaveNor.BelnoDex.Campaign.UpdateDateAndPeriod.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateDateAndPeriod.Data>)QuaveNor.BelnoDex.Campaign.UpdateDateAndPeriod.Post(auth, datas, Mapper.schedule2(schedule)), data =>
             {
                 // No body or no campaignIds gives an empty array.
                 if (data == null || data.campaignIds == null) return new PlanInfo[0];

                 // Each row holds the caller's ScheduleType, not the mapped form that was sent.
                 return data.campaignIds.Select(a => new PlanInfo() { PlanId = a, Schedule = schedule }).ToArray();
             });
            #endregion
        }
        /// <summary>
        /// Builds full-targeting rows for confirmed ids. It loads each plan's current targetings
        /// through DicTargeting, applies setAction to every one, and packs them into a PlanInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlanInfo[] ApplyTargeting(Auth auth, long[] campaignIds, Action<Targeting> setAction)
        {
            // A missing campaignIds list, such as a null response body, yields an empty array with
            // no lookup.
            if (campaignIds == null) return new PlanInfo[0];

            // A DicTargetingEvent subscriber must return an entry with at least one Targeting for
            // every confirmed id. The lookups below index dic[a] and its first element directly.
            var dic = DicTargeting(auth, campaignIds);
            return campaignIds.Select(a =>
            {
                // setAction changes the Targeting objects held in the dictionary the subscriber
                // returned.
                foreach (var targeting in dic[a])
                    setAction?.Invoke(targeting);
                // OptTarget and Type are taken from the plan's first targeting. All of its
                // targetings, already changed, go into Targetings.
                return new PlanInfo()
                {
                    PlanId = a,
                    OptTarget = dic[a][0].OptTarget,
                    Type = dic[a][0].ObjectiveType,
                    Targetings = dic[a].ToArray()
                };
            }).ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditChengxt(Auth auth, long[] datas) => ResultArray<QuaveNor.BelnoDex.Campaign.UpdateChengxt.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateChengxt.Data>)QuaveNor.BelnoDex.Campaign.UpdateChengxt.Post(auth, datas), data =>
         {
             // No body or no campaignIds gives an empty array.
             if (data == null || data.campaignIds == null) return new PlanInfo[0];

             // Each confirmed id is reported with ChargeType CPA and no other field set.
             return data.campaignIds.Select(a => new PlanInfo() { PlanId = a, ChargeType = EChargeType.CPA }).ToArray();
         });

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> EditChainBid(Auth auth, long[] datas, QuaveNor.Feed.Lanmenia.Model.BidUpdateType[] bidUpdateType) => ResultArray<QuaveNor.BelnoDex.Campaign.UpdateChainBid.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.UpdateChainBid.Data>)QuaveNor.BelnoDex.Campaign.UpdateChainBid.Post(auth, datas, Mapper.BidUpdateTypes(bidUpdateType)), data =>
         {
             // The bid update types are converted by Mapper.BidUpdateTypes. Each returned row
             // carries only the confirmed PlanId.
             if (data == null || data.campaignIds == null) return new PlanInfo[0];

             return data.campaignIds.Select(a => new PlanInfo() { PlanId = a }).ToArray();
         });

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<PlanInfo> ModifyDelivery(Auth auth, long[] datas, QuaveNor.Feed.Lanmenia.Model.OptTargetDeliveryType[] optTargetDeliveryType) => ResultArray<QuaveNor.BelnoDex.Campaign.ModifyDelivery.Data, QuaveNor.Feed.Lanmenia.Model.PlanInfo>(auth, () => (Return<QuaveNor.BelnoDex.Campaign.ModifyDelivery.Data>)QuaveNor.BelnoDex.Campaign.ModifyDelivery.Post(auth, datas, Mapper.OptTargetDeliveryTypes(optTargetDeliveryType)), data =>
         {
             // The delivery types are converted by Mapper.OptTargetDeliveryTypes. Each returned
             // row carries only the confirmed PlanId.
             if (data == null || data.campaignIds == null) return new PlanInfo[0];

             return data.campaignIds.Select(a => new PlanInfo() { PlanId = a }).ToArray();
         });
        #endregion
    }
}
