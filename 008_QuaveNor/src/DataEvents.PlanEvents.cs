namespace QuaveNor
{
    /// <summary>数据变化事件集合</summary>
    public partial class DataEvents
    {
        /// <summary>用户报表添加数据事件</summary>
        internal event AccountBfReport_AddArray_Event OnAccountBfReport_AddArray { add => AccountBfReport_AddArrayEvent = (AccountBfReport_AddArray_Event)System.Delegate.Combine(AccountBfReport_AddArrayEvent, value); remove => AccountBfReport_AddArrayEvent = (AccountBfReport_AddArray_Event)System.Delegate.Remove(AccountBfReport_AddArrayEvent, value); }
        /// <summary>用户头条广告头像信息添加数据事件</summary>
        internal event AccountTtAvatarInfo_AddArray_Event OnAccountTtAvatarInfo_AddArray { add => AccountTtAvatarInfo_AddArrayEvent = (AccountTtAvatarInfo_AddArray_Event)System.Delegate.Combine(AccountTtAvatarInfo_AddArrayEvent, value); remove => AccountTtAvatarInfo_AddArrayEvent = (AccountTtAvatarInfo_AddArray_Event)System.Delegate.Remove(AccountTtAvatarInfo_AddArrayEvent, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanInfo_AddArray_Event OnPlanInfo_AddArray { add => PlanInfo_AddArrayEvent = (PlanInfo_AddArray_Event)System.Delegate.Combine(PlanInfo_AddArrayEvent, value); remove => PlanInfo_AddArrayEvent = (PlanInfo_AddArray_Event)System.Delegate.Remove(PlanInfo_AddArrayEvent, value); }
        /// <summary>腾讯广告计划添加数据事件</summary>
        internal event PlanTenInfo_AddArray_Event OnPlanTenInfo_AddArray { add => PlanTenInfo_AddArrayEvent = (PlanTenInfo_AddArray_Event)System.Delegate.Combine(PlanTenInfo_AddArrayEvent, value); remove => PlanTenInfo_AddArrayEvent = (PlanTenInfo_AddArray_Event)System.Delegate.Remove(PlanTenInfo_AddArrayEvent, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanTtInfo_AddArray_Event OnPlanTtInfo_AddArray { add => PlanTtInfo_AddArrayEvent = (PlanTtInfo_AddArray_Event)System.Delegate.Combine(PlanTtInfo_AddArrayEvent, value); remove => PlanTtInfo_AddArrayEvent = (PlanTtInfo_AddArray_Event)System.Delegate.Remove(PlanTtInfo_AddArrayEvent, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanTtInfo_V2_AddArray_Event OnPlanTtInfo_V2_AddArray { add => PlanTtInfo_V2_AddArrayEvent = (PlanTtInfo_V2_AddArray_Event)System.Delegate.Combine(PlanTtInfo_V2_AddArrayEvent, value); remove => PlanTtInfo_V2_AddArrayEvent = (PlanTtInfo_V2_AddArray_Event)System.Delegate.Remove(PlanTtInfo_V2_AddArrayEvent, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanHcInfo_AddArray_Event OnPlanHcInfo_AddArray { add => PlanHcInfo_AddArrayEvent = (PlanHcInfo_AddArray_Event)System.Delegate.Combine(PlanHcInfo_AddArrayEvent, value); remove => PlanHcInfo_AddArrayEvent = (PlanHcInfo_AddArray_Event)System.Delegate.Remove(PlanHcInfo_AddArrayEvent, value); }
        /// <summary>百度广告计划添加数据事件</summary>
        internal event PlanBfInfo_AddArray_Event OnPlanBfInfo_AddArray { add => PlanBfInfo_AddArrayEvent = (PlanBfInfo_AddArray_Event)System.Delegate.Combine(PlanBfInfo_AddArrayEvent, value); remove => PlanBfInfo_AddArrayEvent = (PlanBfInfo_AddArray_Event)System.Delegate.Remove(PlanBfInfo_AddArrayEvent, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanKsInfo_AddArray_Event OnPlanKsInfo_AddArray { add => PlanKsInfo_AddArrayEvent = (PlanKsInfo_AddArray_Event)System.Delegate.Combine(PlanKsInfo_AddArrayEvent, value); remove => PlanKsInfo_AddArrayEvent = (PlanKsInfo_AddArray_Event)System.Delegate.Remove(PlanKsInfo_AddArrayEvent, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanInfo_UpdateArray_Event OnPlanInfo_UpdateArray { add => PlanInfo_UpdateArrayEvent = (PlanInfo_UpdateArray_Event)System.Delegate.Combine(PlanInfo_UpdateArrayEvent, value); remove => PlanInfo_UpdateArrayEvent = (PlanInfo_UpdateArray_Event)System.Delegate.Remove(PlanInfo_UpdateArrayEvent, value); }
        /// <summary>腾讯广告计划更新数据事件</summary>
        internal event PlanTenInfo_UpdateArray_Event OnPlanTenInfo_UpdateArray { add => PlanInfo_UpdateArray_Ten = (PlanTenInfo_UpdateArray_Event)System.Delegate.Combine(PlanInfo_UpdateArray_Ten, value); remove => PlanInfo_UpdateArray_Ten = (PlanTenInfo_UpdateArray_Event)System.Delegate.Remove(PlanInfo_UpdateArray_Ten, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanTtInfo_UpdateArray_Event OnPlanTtInfo_UpdateArray { add => PlanTtInfo_UpdateArrayEvent = (PlanTtInfo_UpdateArray_Event)System.Delegate.Combine(PlanTtInfo_UpdateArrayEvent, value); remove => PlanTtInfo_UpdateArrayEvent = (PlanTtInfo_UpdateArray_Event)System.Delegate.Remove(PlanTtInfo_UpdateArrayEvent, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanTtInfo_V2_UpdateArray_Event OnPlanTtInfo_V2_UpdateArray { add => PlanTtInfo_V2_UpdateArrayEvent = (PlanTtInfo_V2_UpdateArray_Event)System.Delegate.Combine(PlanTtInfo_V2_UpdateArrayEvent, value); remove => PlanTtInfo_V2_UpdateArrayEvent = (PlanTtInfo_V2_UpdateArray_Event)System.Delegate.Remove(PlanTtInfo_V2_UpdateArrayEvent, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanHcInfo_UpdateArray_Event OnPlanHcInfo_UpdateArray { add => PlanHcInfo_UpdateArrayEvent = (PlanHcInfo_UpdateArray_Event)System.Delegate.Combine(PlanHcInfo_UpdateArrayEvent, value); remove => PlanHcInfo_UpdateArrayEvent = (PlanHcInfo_UpdateArray_Event)System.Delegate.Remove(PlanHcInfo_UpdateArrayEvent, value); }
        /// <summary>百度广告计划更新数据事件</summary>
        internal event PlanBfInfo_UpdateArray_Event OnPlanBfInfo_UpdateArray { add => PlanBfInfo_UpdateArrayEvent = (PlanBfInfo_UpdateArray_Event)System.Delegate.Combine(PlanBfInfo_UpdateArrayEvent, value); remove => PlanBfInfo_UpdateArrayEvent = (PlanBfInfo_UpdateArray_Event)System.Delegate.Remove(PlanBfInfo_UpdateArrayEvent, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanKsInfo_UpdateArray_Event OnPlanKsInfo_UpdateArray { add => PlanKsInfo_UpdateArrayEvent = (PlanKsInfo_UpdateArray_Event)System.Delegate.Combine(PlanKsInfo_UpdateArrayEvent, value); remove => PlanKsInfo_UpdateArrayEvent = (PlanKsInfo_UpdateArray_Event)System.Delegate.Remove(PlanKsInfo_UpdateArrayEvent, value); }
        /// <summary>广告计划删除数据事件</summary>
        internal event PlanInfo_DeleteArray_Event OnPlanInfo_DeleteArray { add => PlanInfo_DeleteArrayEvent = (PlanInfo_DeleteArray_Event)System.Delegate.Combine(PlanInfo_DeleteArrayEvent, value); remove => PlanInfo_DeleteArrayEvent = (PlanInfo_DeleteArray_Event)System.Delegate.Remove(PlanInfo_DeleteArrayEvent, value); }
        /// <summary>计划报表添加数据事件</summary>
        internal event PlanReport_AddArray_Event OnPlanReport_AddArray { add => PlanReport_AddArrayEvent = (PlanReport_AddArray_Event)System.Delegate.Combine(PlanReport_AddArrayEvent, value); remove => PlanReport_AddArrayEvent = (PlanReport_AddArray_Event)System.Delegate.Remove(PlanReport_AddArrayEvent, value); }
        /// <summary>快手计划报表添加数据事件</summary>
        internal event PlanKsReport_AddArray_Event OnPlanKsReport_AddArray { add => PlanKsReport_AddArrayEvent = (PlanKsReport_AddArray_Event)System.Delegate.Combine(PlanKsReport_AddArrayEvent, value); remove => PlanKsReport_AddArrayEvent = (PlanKsReport_AddArray_Event)System.Delegate.Remove(PlanKsReport_AddArrayEvent, value); }
    } // class
} // namespace
