/*
 * Keeps the subscriber lists for a set of internal events on DataEvents, such as add, delete and
 * query notifications for advertising data types. Each event has a pair of add and remove
 * accessors that touch only that event's backing delegate field. Neither accessor takes a lock.
 * Each one reads the field, builds a new combined or reduced delegate from that snapshot, and
 * publishes it with Interlocked.CompareExchange, retrying until no other thread has changed the
 * field in between. Subscribing and unsubscribing may therefore happen from any thread in any
 * order. Raising the events is left to whatever code reads the backing fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace QuaveNor
{
    public partial class DataEvents
    {
        #region *** 设备转化目标 -> ConvertMonitorType 新增事件

        /// <summary>
        /// [设备转化目标] 新增事件
        /// </summary>
        internal event ConvertMonitorType_AddArrayEvent OnConvertMonitorTypeAddArray
        {
            // Appends value to the invocation list held in this.ConvertMonitorType_AddArrayEvent
            // without a lock, so two threads subscribing at once cannot overwrite each other's
            // addition.
            add
            {
                // The field is read once, before the loop; after a failed swap the loop continues
                // from the value CompareExchange returned rather than reading the field again.
                var current = this.ConvertMonitorType_AddArrayEvent;
                ConvertMonitorType_AddArrayEvent previous;
                do
                {
                    // previous marks the list this attempt is built on; the swap below only
                    // succeeds if the field still holds this exact reference.
                    previous = current;
                    // Delegate.Combine creates a new delegate with value appended at the end, so
                    // handlers run in subscription order. With previous null it returns value
                    // itself, and with value null it returns previous. The cast is needed because
                    // Combine is typed to return the base Delegate.
                    var combined = (ConvertMonitorType_AddArrayEvent)Delegate.Combine(previous, value);
                    // CompareExchange stores combined only if the field still equals previous, and
                    // in every case returns what the field held. Example: thread A snapshots h1
                    // while thread B swaps in h1+h2. A's call returns h1+h2, which is not h1, so A
                    // loops and builds h1+h2+h3 instead of losing h2.
                    current = Interlocked.CompareExchange(ref this.ConvertMonitorType_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            // Removes value from the same field with the same snapshot, build and swap retry as
            // the add accessor.
            remove
            {
                // Snapshot of the list to remove from. A concurrent add or remove on another
                // thread invalidates it and forces another pass.
                var current = this.ConvertMonitorType_AddArrayEvent;
                ConvertMonitorType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Delegate.Remove drops the last occurrence of value's invocation list. If
                    // value is not subscribed it returns previous unchanged, and if nothing is
                    // left it returns null.
                    var reduced = (ConvertMonitorType_AddArrayEvent)Delegate.Remove(previous, value);
                    // When value was not subscribed, reduced is previous, so this call writes the
                    // same reference back, returns previous and ends the loop at once. A handler
                    // subscribed twice needs two removals: h1+h2+h1 minus h1 leaves h1+h2.
                    current = Interlocked.CompareExchange(ref this.ConvertMonitorType_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 创意类目选择模块数据树 -> CreativeIndustryTree 新增事件

        /// <summary>
        /// [创意类目选择模块数据树] 新增事件
        /// </summary>
        internal event CreativeIndustryTree_AddArrayEvent OnCreativeIndustryTreeAddArray
        {
            // This accessor and the remove accessor below follow the same compare-and-swap retry
            // as OnConvertMonitorTypeAddArray. The loop ends only when this.CreativeIndustryTree_AddArrayEvent still held
            // the snapshot at the moment of the swap.
            add
            {
                // Only this first read touches the field directly. Each later pass starts from the
                // reference CompareExchange handed back.
                var current = this.CreativeIndustryTree_AddArrayEvent;
                CreativeIndustryTree_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Combine never changes previous in place. A thread that is already invoking
                    // the old list keeps running it unchanged while the new list is published.
                    var combined = (CreativeIndustryTree_AddArrayEvent)Delegate.Combine(previous, value);
                    // Returns the field's value from just before the call. Equality with previous,
                    // checked by reference, means combined was published.
                    current = Interlocked.CompareExchange(ref this.CreativeIndustryTree_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                // Same single read as in the add accessor. A concurrent subscriber makes this
                // snapshot stale, and the loop then retries.
                var current = this.CreativeIndustryTree_AddArrayEvent;
                CreativeIndustryTree_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Removing a handler that was never added is not an error: reduced equals
                    // previous and the list stays as it was.
                    var reduced = (CreativeIndustryTree_AddArrayEvent)Delegate.Remove(previous, value);
                    // If the swap failed, current now holds the newer list, and the next pass
                    // removes value from that list instead.
                    current = Interlocked.CompareExchange(ref this.CreativeIndustryTree_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** MC-LOGO -> McLogo 新增事件

        /// <summary>
        /// [MC-LOGO] 新增事件
        /// </summary>
        internal event McLogo_AddArrayEvent OnMcLogoAddArray
        {
            // Subscriptions to OnMcLogoAddArray update only this.McLogo_AddArrayEvent. The other
            // events in the class are not touched.
            add
            {
                // A plain read of the field. A stale value here costs at most one extra pass,
                // because CompareExchange detects the change.
                var current = this.McLogo_AddArrayEvent;
                McLogo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Subscribing the same handler twice adds a second entry, and that handler
                    // then runs twice on each raise.
                    var combined = (McLogo_AddArrayEvent)Delegate.Combine(previous, value);
                    // The loop keeps going while another thread wins the race. Each pass rebuilds
                    // combined from the list that won, so no concurrent change is discarded.
                    current = Interlocked.CompareExchange(ref this.McLogo_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                // Removal reads its snapshot the same way as addition, so adds and removes on this
                // event can interleave in any order.
                var current = this.McLogo_AddArrayEvent;
                McLogo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Removing the only handler gives null, and the field goes back to its
                    // unsubscribed state.
                    var reduced = (McLogo_AddArrayEvent)Delegate.Remove(previous, value);
                    // The reduced list is published only if no other thread replaced the field
                    // after previous was taken.
                    current = Interlocked.CompareExchange(ref this.McLogo_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 落地页权利 -> SitePage 新增事件

        /// <summary>
        /// [落地页权利] 新增事件
        /// </summary>
        internal event SitePage_AddArrayEvent OnSitePageAddArray
        {
            // The field this.SitePage_AddArrayEvent is only ever replaced as a whole through CompareExchange.
            // Readers therefore always see either the old list or the new one, never a partial
            // list.
            add
            {
                // Starting snapshot for subscribing to OnSitePageAddArray.
                var current = this.SitePage_AddArrayEvent;
                SitePage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // With no handlers yet, previous is null and combined is value itself, so the
                    // first subscription stores the handler directly.
                    var combined = (SitePage_AddArrayEvent)Delegate.Combine(previous, value);
                    // Retries happen only under contention. A single-threaded subscriber finishes
                    // in one pass.
                    current = Interlocked.CompareExchange(ref this.SitePage_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                // Snapshot for unsubscribing from OnSitePageAddArray.
                var current = this.SitePage_AddArrayEvent;
                SitePage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Matching uses delegate equality: the same method on the same target. A new
                    // lambda with the same body is a different delegate and is not removed.
                    var reduced = (SitePage_AddArrayEvent)Delegate.Remove(previous, value);
                    // On success the field holds reduced, and later raises no longer reach value.
                    current = Interlocked.CompareExchange(ref this.SitePage_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** mc_视频 -> McVideo 新增事件

        /// <summary>
        /// [mc_视频] 新增事件
        /// </summary>
        internal event McVideo_AddArrayEvent OnMcVideoAddArray
        {
            // Adds a handler to OnMcVideoAddArray with the same retry used throughout this class.
            add
            {
                var current = this.McVideo_AddArrayEvent;
                McVideo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // A null value leaves combined equal to previous, so the swap stores the same
                    // reference and the loop ends after one pass.
                    var combined = (McVideo_AddArrayEvent)Delegate.Combine(previous, value);
                    // Comparing by reference rather than by delegate equality is what lets the
                    // loop see a concurrent swap, even when the other list holds equal handlers.
                    current = Interlocked.CompareExchange(ref this.McVideo_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                // Snapshot for removal from OnMcVideoAddArray.
                var current = this.McVideo_AddArrayEvent;
                McVideo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Removing value as a multicast delegate removes only a matching run of
                    // entries, in the same order. For example, h1+h2 is removed from h1+h2+h3, but
                    // nothing is removed for h2+h1.
                    var reduced = (McVideo_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.McVideo_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 定向包类型 -> TargetingPackageType 新增事件

        /// <summary>
        /// [定向包类型] 新增事件
        /// </summary>
        internal event TargetingPackageType_AddArrayEvent OnTargetingPackageTypeAddArray
        {
            // Subscribes to OnTargetingPackageTypeAddArray, backed by
            // this.TargetingPackageType_AddArrayEvent.
            add
            {
                var current = this.TargetingPackageType_AddArrayEvent;
                TargetingPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // The new list is built before the swap, so a failed attempt leaves nothing to
                    // undo. combined is simply dropped and rebuilt.
                    var combined = (TargetingPackageType_AddArrayEvent)Delegate.Combine(previous, value);
                    // Publishes combined only if the field is still the snapshot previous.
                    current = Interlocked.CompareExchange(ref this.TargetingPackageType_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.TargetingPackageType_AddArrayEvent;
                TargetingPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // The snapshot is reduced first, then published by CompareExchange. A handler
                    // added meanwhile by another thread is kept, because the retry starts from the
                    // newer list.
                    var reduced = (TargetingPackageType_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.TargetingPackageType_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 图片上传 -> UploadImage 新增事件

        /// <summary>
        /// [图片上传] 新增事件
        /// </summary>
        internal event UploadImage_AddArrayEvent OnUploadImageAddArray
        {
            // Subscribes to OnUploadImageAddArray through this.UploadImage_AddArrayEvent.
            add
            {
                var current = this.UploadImage_AddArrayEvent;
                UploadImage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // value goes at the end of the list, after every handler already present in
                    // previous.
                    var combined = (UploadImage_AddArrayEvent)Delegate.Combine(previous, value);
                    // Returns the field's prior value. The while test compares it with previous to
                    // decide whether to try again.
                    current = Interlocked.CompareExchange(ref this.UploadImage_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.UploadImage_AddArrayEvent;
                UploadImage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // An empty result is null, not an empty delegate, so code reading this field
                    // sees null once all handlers are gone.
                    var reduced = (UploadImage_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.UploadImage_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 定向词包类型 -> WordPackageType 新增事件

        /// <summary>
        /// [定向词包类型] 新增事件
        /// </summary>
        internal event WordPackageType_AddArrayEvent OnWordPackageTypeAddArray
        {
            // Subscribes to OnWordPackageTypeAddArray through this.WordPackageType_AddArrayEvent.
            add
            {
                var current = this.WordPackageType_AddArrayEvent;
                WordPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Builds a new list from the snapshot. The field keeps its old value until the
                    // swap below succeeds.
                    var combined = (WordPackageType_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.WordPackageType_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.WordPackageType_AddArrayEvent;
                WordPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Only the last matching entry is removed, so with h1+h2+h1 removing h1 keeps
                    // the first h1 and leaves h1+h2.
                    var reduced = (WordPackageType_AddArrayEvent)Delegate.Remove(previous, value);
                    // Retries until reduced replaces exactly the snapshot it came from.
                    current = Interlocked.CompareExchange(ref this.WordPackageType_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 百度全区域_Data -> Region_Original 新增事件

        /// <summary>
        /// [百度全区域_Data] 新增事件
        /// </summary>
        internal event Region_AddArrayEvent OnRegionAddArray
        {
            // A null value leaves this.Region_AddArrayEvent unchanged in both accessors.
            add
            {
                // Subscribes to OnRegionAddArray through this.Region_AddArrayEvent.
                var current = this.Region_AddArrayEvent;
                Region_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (Region_AddArrayEvent)Delegate.Combine(previous, value);
                    // Stores combined only if the list has not changed since previous was taken.
                    current = Interlocked.CompareExchange(ref this.Region_AddArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.Region_AddArrayEvent;
                Region_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Reduces the snapshot, for example h1+h2 minus h2 gives h1.
                    var reduced = (Region_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.Region_AddArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 百度全区域_String -> Region_Original

        /// <summary>
        /// [百度全区域_String] 查询事件
        /// </summary>
        internal event Region_ListEvent OnRegionList
        {
            // OnRegionList is a separate event with its own field, this.Region_ListEvent, so its
            // subscribers are kept apart from those of OnRegionAddArray.
            add
            {
                var current = this.Region_ListEvent;
                Region_ListEvent previous;
                do
                {
                    previous = current;
                    // Combining two handlers in order h1 then h2 gives a list that invokes h1
                    // first, then h2.
                    var combined = (Region_ListEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.Region_ListEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.Region_ListEvent;
                Region_ListEvent previous;
                do
                {
                    previous = current;
                    // If value is not present, reduced is previous and the list is left as it was.
                    var reduced = (Region_ListEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.Region_ListEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 获取新华定向列表 -> GetHcTargeting 查询事件

        /// <summary>
        /// [获取新华定向列表] 查询事件
        /// </summary>
        internal event GetHcTargeting_Event OnGetHcTargeting
        {
            // Subscribes to OnGetHcTargeting through this.GetHcTargeting_Event.
            add
            {
                var current = this.GetHcTargeting_Event;
                GetHcTargeting_Event previous;
                do
                {
                    previous = current;
                    var combined = (GetHcTargeting_Event)Delegate.Combine(previous, value);
                    // A successful swap makes the new handler visible to every later read of the
                    // field.
                    current = Interlocked.CompareExchange(ref this.GetHcTargeting_Event, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.GetHcTargeting_Event;
                GetHcTargeting_Event previous;
                do
                {
                    previous = current;
                    // Removing the handler leaves the remaining entries in their original order.
                    var reduced = (GetHcTargeting_Event)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.GetHcTargeting_Event, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 获取定向列表关系方式 -> GetHcTargetingRelation 查询事件

        /// <summary>
        /// [获取定向列表关系方式] 查询事件
        /// </summary>
        internal event GetHcTargetingRelation_Event OnGetHcTargetingRelation
        {
            // Subscribes to OnGetHcTargetingRelation, which is kept apart from OnGetHcTargeting in
            // its own field.
            add
            {
                var current = this.GetHcTargetingRelation_Event;
                GetHcTargetingRelation_Event previous;
                do
                {
                    previous = current;
                    var combined = (GetHcTargetingRelation_Event)Delegate.Combine(previous, value);
                    // Retries until combined is published over the snapshot it was built from.
                    current = Interlocked.CompareExchange(ref this.GetHcTargetingRelation_Event, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.GetHcTargetingRelation_Event;
                GetHcTargetingRelation_Event previous;
                do
                {
                    previous = current;
                    // Example: h1+h2+h3 minus h2 gives h1+h3.
                    var reduced = (GetHcTargetingRelation_Event)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.GetHcTargetingRelation_Event, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 推广计划 -> Package 删除事件

        /// <summary>
        /// [推广计划] 删除事件
        /// </summary>
        internal event Package_DeleteEvent OnPackageDelete
        {
            // Subscribes to OnPackageDelete through this.Package_DeleteEvent.
            add
            {
                var current = this.Package_DeleteEvent;
                Package_DeleteEvent previous;
                do
                {
                    previous = current;
                    var combined = (Package_DeleteEvent)Delegate.Combine(previous, value);
                    // Returns the prior value. A mismatch with previous means another thread
                    // changed the list first.
                    current = Interlocked.CompareExchange(ref this.Package_DeleteEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.Package_DeleteEvent;
                Package_DeleteEvent previous;
                do
                {
                    previous = current;
                    // Removes value's last occurrence from the snapshot.
                    var reduced = (Package_DeleteEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.Package_DeleteEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 定向-用户分组 -> Audience 删除事件

        /// <summary>
        /// [定向-用户分组] 删除事件
        /// </summary>
        internal event Audience_DeleteArrayEvent OnAudienceDeleteArray
        {
            // When the last handler is removed, this.Audience_DeleteArrayEvent becomes null. Code raising the
            // event has to copy the field and check it for null before invoking.
            add
            {
                var current = this.Audience_DeleteArrayEvent;
                Audience_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Builds the list that, once published, replaces the one in
                    // this.Audience_DeleteArrayEvent.
                    var combined = (Audience_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.Audience_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.Audience_DeleteArrayEvent;
                Audience_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Removing from a null snapshot gives null, so unsubscribing from an event
                    // with no handlers leaves the field null.
                    var reduced = (Audience_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.Audience_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 设备转化目标 -> AdConvertType 删除事件

        /// <summary>
        /// [设备转化目标] 删除事件
        /// </summary>
        internal event AdConvertType_DeleteArrayEvent OnAdConvertTypeDeleteArray
        {
            // Subscribes to OnAdConvertTypeDeleteArray through
            // this.AdConvertType_DeleteArrayEvent.
            add
            {
                var current = this.AdConvertType_DeleteArrayEvent;
                AdConvertType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (AdConvertType_DeleteArrayEvent)Delegate.Combine(previous, value);
                    // Publishes combined if this.AdConvertType_DeleteArrayEvent still holds
                    // previous, and otherwise retries.
                    current = Interlocked.CompareExchange(ref this.AdConvertType_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.AdConvertType_DeleteArrayEvent;
                AdConvertType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Reduces the snapshot. The field does not change until the swap below
                    // succeeds.
                    var reduced = (AdConvertType_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.AdConvertType_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 自定义广告位-安卓应用下载 -> AndroidApp 删除事件

        /// <summary>
        /// [自定义广告位-安卓应用下载] 删除事件
        /// </summary>
        internal event AndroidApp_DeleteArrayEvent OnAndroidAppDeleteArray
        {
            // Subscribes to OnAndroidAppDeleteArray through this.AndroidApp_DeleteArrayEvent.
            add
            {
                var current = this.AndroidApp_DeleteArrayEvent;
                AndroidApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (AndroidApp_DeleteArrayEvent)Delegate.Combine(previous, value);
                    // Runs one more pass for each concurrent change that lands between the
                    // snapshot and this call.
                    current = Interlocked.CompareExchange(ref this.AndroidApp_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.AndroidApp_DeleteArrayEvent;
                AndroidApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Takes value's handlers out of the snapshot, leaving any others in place.
                    var reduced = (AndroidApp_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.AndroidApp_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 自定义广告位模块-IOS应用下载 -> IosApp 删除事件

        /// <summary>
        /// [自定义广告位模块-IOS应用下载] 删除事件
        /// </summary>
        internal event IosApp_DeleteArrayEvent OnIosAppDeleteArray
        {
            // Subscribes to OnIosAppDeleteArray, which has its own field and is kept apart from
            // OnAndroidAppDeleteArray.
            add
            {
                var current = this.IosApp_DeleteArrayEvent;
                IosApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (IosApp_DeleteArrayEvent)Delegate.Combine(previous, value);
                    // Adds to the iOS list only. The Android list is a different field and is left
                    // as it is.
                    current = Interlocked.CompareExchange(ref this.IosApp_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.IosApp_DeleteArrayEvent;
                IosApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Removes value from the iOS list only.
                    var reduced = (IosApp_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.IosApp_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 应用分类 -> AppCategory 删除事件

        /// <summary>
        /// [应用分类] 删除事件
        /// </summary>
        internal event AppCategory_DeleteArrayEvent OnAppCategoryDeleteArray
        {
            // Subscribes to OnAppCategoryDeleteArray through this.AppCategory_DeleteArrayEvent.
            add
            {
                var current = this.AppCategory_DeleteArrayEvent;
                AppCategory_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (AppCategory_DeleteArrayEvent)Delegate.Combine(previous, value);
                    // Publishes combined over the snapshot, or loops with the newer list.
                    current = Interlocked.CompareExchange(ref this.AppCategory_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.AppCategory_DeleteArrayEvent;
                AppCategory_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Reduces the snapshot. If value is absent, the list comes back unchanged.
                    var reduced = (AppCategory_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.AppCategory_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 兴趣分类列表 -> Interest 删除事件

        /// <summary>
        /// [兴趣分类列表] 删除事件
        /// </summary>
        internal event Interest_DeleteArrayEvent OnInterestDeleteArray
        {
            // Handlers are stored by reference in this.Interest_DeleteArrayEvent. A subscribed instance method
            // keeps its target object reachable until it is removed.
            add
            {
                var current = this.Interest_DeleteArrayEvent;
                Interest_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Until it is removed, each subscription adds one more entry held in this
                    // list.
                    var combined = (Interest_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.Interest_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.Interest_DeleteArrayEvent;
                Interest_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Once removed, a handler is no longer referenced from this list.
                    var reduced = (Interest_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.Interest_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
        #region *** 设备转化目标 -> ConvertMonitorType 删除事件

        /// <summary>
        /// [设备转化目标] 删除事件
        /// </summary>
        internal event ConvertMonitorType_DeleteArrayEvent OnConvertMonitorTypeDeleteArray
        {
            // This event is distinct from OnConvertMonitorTypeAddArray, which uses
            // this.ConvertMonitorType_DeleteArrayEvent. Add and delete subscribers for the same data are tracked
            // independently.
            add
            {
                // Snapshot of this.ConvertMonitorType_DeleteArrayEvent, the field used by this
                // accessor.
                var current = this.ConvertMonitorType_DeleteArrayEvent;
                ConvertMonitorType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (ConvertMonitorType_DeleteArrayEvent)Delegate.Combine(previous, value);
                    // Publishes combined to this.ConvertMonitorType_DeleteArrayEvent if that field
                    // still holds previous.
                    current = Interlocked.CompareExchange(ref this.ConvertMonitorType_DeleteArrayEvent, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.ConvertMonitorType_DeleteArrayEvent;
                ConvertMonitorType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    // Takes the last matching entry out of the snapshot of
                    // this.ConvertMonitorType_DeleteArrayEvent.
                    var reduced = (ConvertMonitorType_DeleteArrayEvent)Delegate.Remove(previous, value);
                    // Completes the unsubscribe once this.ConvertMonitorType_DeleteArrayEvent
                    // still holds previous at the moment of the swap.
                    current = Interlocked.CompareExchange(ref this.ConvertMonitorType_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
    }
}
