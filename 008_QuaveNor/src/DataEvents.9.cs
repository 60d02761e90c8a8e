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
            // Subscription is lock-free. Each pass builds a new delegate from a snapshot and
            // publishes it only if the field still holds that snapshot, so two threads adding at
            // once cannot lose each other's handler.
            add
            {
                // This is read once before the loop. Later passes reuse the value that
                // CompareExchange returned instead of reading the field again.
                var current = this.ADigL2ZWbR;
                ConvertMonitorType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Delegate.Combine never changes its inputs and returns a new invocation list.
                    // Code that already copied the old list keeps invoking it unchanged. When
                    // previous is null the result is value itself. When value is null the result
                    // is previous, so the swap stores the same reference and nothing changes.
                    var combined = (ConvertMonitorType_AddArrayEvent)Delegate.Combine(previous, value);
                    // CompareExchange always returns what the field held before the call. If that
                    // is previous, combined was stored. Otherwise another thread got in first, and
                    // the returned value becomes the new snapshot for the retry.
                    current = Interlocked.CompareExchange(ref this.ADigL2ZWbR, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            // Removal uses the same retry pattern as add, so a concurrent add or remove is never
            // overwritten.
            remove
            {
                var current = this.ADigL2ZWbR;
                ConvertMonitorType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // Delegate.Remove drops only the last occurrence of value. A handler added
                    // twice must be removed twice. Removing a handler that is not in the list
                    // returns previous unchanged. Removing the only handler leaves null.
                    var reduced = (ConvertMonitorType_AddArrayEvent)Delegate.Remove(previous, value);
                    // On a lost race the loop rebuilds reduced from the fresh snapshot. This keeps
                    // the removal from undoing a handler that was just added by another thread.
                    current = Interlocked.CompareExchange(ref this.ADigL2ZWbR, reduced, previous);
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
            // as OnConvertMonitorTypeAddArray. The loop ends only when this.oWwgyhSt1J still held
            // the snapshot at the moment of the swap.
            add
            {
                var current = this.oWwgyhSt1J;
                CreativeIndustryTree_AddArrayEvent previous;
                do
                {
                    previous = current;
                    // The cast is needed because Delegate.Combine is typed as Delegate. It cannot
                    // fail here because both operands are CreativeIndustryTree_AddArrayEvent or
                    // null.
                    var combined = (CreativeIndustryTree_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.oWwgyhSt1J, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.oWwgyhSt1J;
                CreativeIndustryTree_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (CreativeIndustryTree_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.oWwgyhSt1J, reduced, previous);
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
            // Adding the same handler twice registers it twice, and it will then run twice per
            // raise. Subscribers that may attach repeatedly should remove first.
            add
            {
                var current = this.TOFg2i7N9s;
                McLogo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (McLogo_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.TOFg2i7N9s, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            // Removing a handler that was never added is a no-op. The compare-and-swap stores the
            // unchanged reference and the loop exits on the first pass.
            remove
            {
                var current = this.TOFg2i7N9s;
                McLogo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (McLogo_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.TOFg2i7N9s, reduced, previous);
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
            // The field this.OJMgvKOMOa is only ever replaced as a whole through CompareExchange.
            // Readers therefore always see either the old list or the new one, never a partial
            // list.
            add
            {
                var current = this.OJMgvKOMOa;
                SitePage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (SitePage_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.OJMgvKOMOa, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.OJMgvKOMOa;
                SitePage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (SitePage_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.OJMgvKOMOa, reduced, previous);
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
            // The loop condition compares references, not delegate equality. Two distinct
            // delegates with equal invocation lists would compare equal under ==, which could end
            // the loop without the swap having happened.
            add
            {
                var current = this.yU1gtWm4ZU;
                McVideo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (McVideo_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.yU1gtWm4ZU, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.yU1gtWm4ZU;
                McVideo_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (McVideo_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.yU1gtWm4ZU, reduced, previous);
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
            // The loop has no retry limit. Under heavy contention a thread may spin several
            // passes, but each failed pass means some other thread's change succeeded.
            add
            {
                var current = this.k2vgi79k2i;
                TargetingPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (TargetingPackageType_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.k2vgi79k2i, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.k2vgi79k2i;
                TargetingPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (TargetingPackageType_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.k2vgi79k2i, reduced, previous);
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
            // The snapshot taken here is immutable. Building combined from it costs an allocation
            // per attempt, and a failed attempt's delegate is simply discarded.
            add
            {
                var current = this.kU7gR3YNvj;
                UploadImage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (UploadImage_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.kU7gR3YNvj, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.kU7gR3YNvj;
                UploadImage_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (UploadImage_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.kU7gR3YNvj, reduced, previous);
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
            // The same handler order is kept as in Delegate.Combine: new handlers run after those
            // already registered.
            add
            {
                var current = this.DKkgQtPcKZ;
                WordPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (WordPackageType_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.DKkgQtPcKZ, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.DKkgQtPcKZ;
                WordPackageType_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (WordPackageType_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.DKkgQtPcKZ, reduced, previous);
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
            // A null value leaves this.Hv3gJtbXaK unchanged in both accessors.
            add
            {
                var current = this.Hv3gJtbXaK;
                Region_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (Region_AddArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.Hv3gJtbXaK, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.Hv3gJtbXaK;
                Region_AddArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (Region_AddArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.Hv3gJtbXaK, reduced, previous);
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
            // This is a query event, so the caller may read a result from it. With several
            // handlers registered, a delegate invocation returns only the last handler's return
            // value.
            add
            {
                var current = this.cwxgKN8qaJ;
                Region_ListEvent previous;
                do
                {
                    previous = current;
                    var combined = (Region_ListEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.cwxgKN8qaJ, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.cwxgKN8qaJ;
                Region_ListEvent previous;
                do
                {
                    previous = current;
                    var reduced = (Region_ListEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.cwxgKN8qaJ, reduced, previous);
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
            // A query event with more than one handler yields only the last handler's result to
            // the caller, as with OnRegionList.
            add
            {
                var current = this.kxpgVVOYsu;
                GetHcTargeting_Event previous;
                do
                {
                    previous = current;
                    var combined = (GetHcTargeting_Event)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.kxpgVVOYsu, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.kxpgVVOYsu;
                GetHcTargeting_Event previous;
                do
                {
                    previous = current;
                    var reduced = (GetHcTargeting_Event)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.kxpgVVOYsu, reduced, previous);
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
            // The pattern is identical to the other accessors. Any change to the retry logic
            // should be applied to every event in this class so they stay consistent.
            add
            {
                var current = this.nU7gkSbAWh;
                GetHcTargetingRelation_Event previous;
                do
                {
                    previous = current;
                    var combined = (GetHcTargetingRelation_Event)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.nU7gkSbAWh, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.nU7gkSbAWh;
                GetHcTargetingRelation_Event previous;
                do
                {
                    previous = current;
                    var reduced = (GetHcTargetingRelation_Event)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.nU7gkSbAWh, reduced, previous);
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
            // Delete handlers follow the same registration rules. Invocation order matches the
            // order of adds that won their compare-and-swap.
            add
            {
                var current = this.suFg4Z76IJ;
                Package_DeleteEvent previous;
                do
                {
                    previous = current;
                    var combined = (Package_DeleteEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.suFg4Z76IJ, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.suFg4Z76IJ;
                Package_DeleteEvent previous;
                do
                {
                    previous = current;
                    var reduced = (Package_DeleteEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.suFg4Z76IJ, reduced, previous);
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
            // When the last handler is removed, this.lMJgX6yoSq becomes null. Code raising the
            // event has to copy the field and check it for null before invoking.
            add
            {
                var current = this.lMJgX6yoSq;
                Audience_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (Audience_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.lMJgX6yoSq, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.lMJgX6yoSq;
                Audience_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (Audience_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.lMJgX6yoSq, reduced, previous);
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
            // This event is separate from OnConvertMonitorTypeDeleteArray. It has its own field,
            // so subscribing to one never affects the other.
            add
            {
                var current = this.blBgsH80c5;
                AdConvertType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (AdConvertType_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.blBgsH80c5, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.blBgsH80c5;
                AdConvertType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (AdConvertType_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.blBgsH80c5, reduced, previous);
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
            // A handler removed while a raise is already running may still be called once, because
            // the raising code holds the older list.
            add
            {
                var current = this.kIZgU5goAn;
                AndroidApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (AndroidApp_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.kIZgU5goAn, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.kIZgU5goAn;
                AndroidApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (AndroidApp_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.kIZgU5goAn, reduced, previous);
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
            // The same as the other delete events: duplicate adds need matching removes.
            add
            {
                var current = this.HKWgwdTecv;
                IosApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (IosApp_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.HKWgwdTecv, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.HKWgwdTecv;
                IosApp_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (IosApp_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.HKWgwdTecv, reduced, previous);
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
            // The swap publishes the whole new list in one step, so no lock is held while handlers
            // are added or removed.
            add
            {
                var current = this.upOgPhKGSa;
                AppCategory_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (AppCategory_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.upOgPhKGSa, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.upOgPhKGSa;
                AppCategory_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (AppCategory_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.upOgPhKGSa, reduced, previous);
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
            // Handlers are stored by reference in this.kaEgZUiC5B. A subscribed instance method
            // keeps its target object reachable until it is removed.
            add
            {
                var current = this.kaEgZUiC5B;
                Interest_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (Interest_DeleteArrayEvent)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref this.kaEgZUiC5B, combined, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
            remove
            {
                var current = this.kaEgZUiC5B;
                Interest_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var reduced = (Interest_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.kaEgZUiC5B, reduced, previous);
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
            // this.ADigL2ZWbR. Add and delete subscribers for the same data are tracked
            // independently.
            add
            {
                var current = this.ConvertMonitorType_DeleteArrayEvent;
                ConvertMonitorType_DeleteArrayEvent previous;
                do
                {
                    previous = current;
                    var combined = (ConvertMonitorType_DeleteArrayEvent)Delegate.Combine(previous, value);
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
                    var reduced = (ConvertMonitorType_DeleteArrayEvent)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref this.ConvertMonitorType_DeleteArrayEvent, reduced, previous);
                }
                while (!ReferenceEquals(current, previous));
            }
        }
        #endregion
    }
}
