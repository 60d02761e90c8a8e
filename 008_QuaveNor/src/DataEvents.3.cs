namespace QuaveNor
{
    /// <summary>数据变化事件集合</summary>
    public partial class DataEvents
    {
        /// <summary>用户报表添加数据事件</summary>
        internal event AccountBfReport_AddArray_Event OnAccountBfReport_AddArray { add => tJf8KOJk3d = (AccountBfReport_AddArray_Event)System.Delegate.Combine(tJf8KOJk3d, value); remove => tJf8KOJk3d = (AccountBfReport_AddArray_Event)System.Delegate.Remove(tJf8KOJk3d, value); }
        /// <summary>用户头条广告头像信息添加数据事件</summary>
        internal event AccountTtAvatarInfo_AddArray_Event OnAccountTtAvatarInfo_AddArray { add => fTB8VbvtOJ = (AccountTtAvatarInfo_AddArray_Event)System.Delegate.Combine(fTB8VbvtOJ, value); remove => fTB8VbvtOJ = (AccountTtAvatarInfo_AddArray_Event)System.Delegate.Remove(fTB8VbvtOJ, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanInfo_AddArray_Event OnPlanInfo_AddArray { add => a2t8kcQQMf = (PlanInfo_AddArray_Event)System.Delegate.Combine(a2t8kcQQMf, value); remove => a2t8kcQQMf = (PlanInfo_AddArray_Event)System.Delegate.Remove(a2t8kcQQMf, value); }
        /// <summary>腾讯广告计划添加数据事件</summary>
        internal event PlanTenInfo_AddArray_Event OnPlanTenInfo_AddArray { add => CRE842yB8j = (PlanTenInfo_AddArray_Event)System.Delegate.Combine(CRE842yB8j, value); remove => CRE842yB8j = (PlanTenInfo_AddArray_Event)System.Delegate.Remove(CRE842yB8j, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanTtInfo_AddArray_Event OnPlanTtInfo_AddArray { add => jCP8XHBDOA = (PlanTtInfo_AddArray_Event)System.Delegate.Combine(jCP8XHBDOA, value); remove => jCP8XHBDOA = (PlanTtInfo_AddArray_Event)System.Delegate.Remove(jCP8XHBDOA, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanTtInfo_V2_AddArray_Event OnPlanTtInfo_V2_AddArray { add => fqq8sqmhmk = (PlanTtInfo_V2_AddArray_Event)System.Delegate.Combine(fqq8sqmhmk, value); remove => fqq8sqmhmk = (PlanTtInfo_V2_AddArray_Event)System.Delegate.Remove(fqq8sqmhmk, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanHcInfo_AddArray_Event OnPlanHcInfo_AddArray { add => IGM8Ue3nJk = (PlanHcInfo_AddArray_Event)System.Delegate.Combine(IGM8Ue3nJk, value); remove => IGM8Ue3nJk = (PlanHcInfo_AddArray_Event)System.Delegate.Remove(IGM8Ue3nJk, value); }
        /// <summary>百度广告计划添加数据事件</summary>
        internal event PlanBfInfo_AddArray_Event OnPlanBfInfo_AddArray { add => BlR8wdHHsE = (PlanBfInfo_AddArray_Event)System.Delegate.Combine(BlR8wdHHsE, value); remove => BlR8wdHHsE = (PlanBfInfo_AddArray_Event)System.Delegate.Remove(BlR8wdHHsE, value); }
        /// <summary>广告计划添加数据事件</summary>
        internal event PlanKsInfo_AddArray_Event OnPlanKsInfo_AddArray { add => Klk8P6yg4X = (PlanKsInfo_AddArray_Event)System.Delegate.Combine(Klk8P6yg4X, value); remove => Klk8P6yg4X = (PlanKsInfo_AddArray_Event)System.Delegate.Remove(Klk8P6yg4X, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanInfo_UpdateArray_Event OnPlanInfo_UpdateArray { add => fhJ8ZwNvIc = (PlanInfo_UpdateArray_Event)System.Delegate.Combine(fhJ8ZwNvIc, value); remove => fhJ8ZwNvIc = (PlanInfo_UpdateArray_Event)System.Delegate.Remove(fhJ8ZwNvIc, value); }
        /// <summary>腾讯广告计划更新数据事件</summary>
        internal event PlanTenInfo_UpdateArray_Event OnPlanTenInfo_UpdateArray { add => S3D8TxmGUd = (PlanTenInfo_UpdateArray_Event)System.Delegate.Combine(S3D8TxmGUd, value); remove => S3D8TxmGUd = (PlanTenInfo_UpdateArray_Event)System.Delegate.Remove(S3D8TxmGUd, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanTtInfo_UpdateArray_Event OnPlanTtInfo_UpdateArray { add => PUy8p9Y089 = (PlanTtInfo_UpdateArray_Event)System.Delegate.Combine(PUy8p9Y089, value); remove => PUy8p9Y089 = (PlanTtInfo_UpdateArray_Event)System.Delegate.Remove(PUy8p9Y089, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanTtInfo_V2_UpdateArray_Event OnPlanTtInfo_V2_UpdateArray { add => nKZ8oseFYa = (PlanTtInfo_V2_UpdateArray_Event)System.Delegate.Combine(nKZ8oseFYa, value); remove => nKZ8oseFYa = (PlanTtInfo_V2_UpdateArray_Event)System.Delegate.Remove(nKZ8oseFYa, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanHcInfo_UpdateArray_Event OnPlanHcInfo_UpdateArray { add => E5I8WatH6V = (PlanHcInfo_UpdateArray_Event)System.Delegate.Combine(E5I8WatH6V, value); remove => E5I8WatH6V = (PlanHcInfo_UpdateArray_Event)System.Delegate.Remove(E5I8WatH6V, value); }
        /// <summary>百度广告计划更新数据事件</summary>
        internal event PlanBfInfo_UpdateArray_Event OnPlanBfInfo_UpdateArray { add => jGu8eLI4uD = (PlanBfInfo_UpdateArray_Event)System.Delegate.Combine(jGu8eLI4uD, value); remove => jGu8eLI4uD = (PlanBfInfo_UpdateArray_Event)System.Delegate.Remove(jGu8eLI4uD, value); }
        /// <summary>广告计划更新数据事件</summary>
        internal event PlanKsInfo_UpdateArray_Event OnPlanKsInfo_UpdateArray { add => JF68aG7vM4 = (PlanKsInfo_UpdateArray_Event)System.Delegate.Combine(JF68aG7vM4, value); remove => JF68aG7vM4 = (PlanKsInfo_UpdateArray_Event)System.Delegate.Remove(JF68aG7vM4, value); }
        /// <summary>广告计划删除数据事件</summary>
        internal event PlanInfo_DeleteArray_Event OnPlanInfo_DeleteArray { add => qYk8hOWQMa = (PlanInfo_DeleteArray_Event)System.Delegate.Combine(qYk8hOWQMa, value); remove => qYk8hOWQMa = (PlanInfo_DeleteArray_Event)System.Delegate.Remove(qYk8hOWQMa, value); }
        /// <summary>计划报表添加数据事件</summary>
        internal event PlanReport_AddArray_Event OnPlanReport_AddArray { add => QMq8ES5jWm = (PlanReport_AddArray_Event)System.Delegate.Combine(QMq8ES5jWm, value); remove => QMq8ES5jWm = (PlanReport_AddArray_Event)System.Delegate.Remove(QMq8ES5jWm, value); }
        /// <summary>快手计划报表添加数据事件</summary>
        internal event PlanKsReport_AddArray_Event OnPlanKsReport_AddArray { add => c9U8zg96xM = (PlanKsReport_AddArray_Event)System.Delegate.Combine(c9U8zg96xM, value); remove => c9U8zg96xM = (PlanKsReport_AddArray_Event)System.Delegate.Remove(c9U8zg96xM, value); }
    } // class
} // namespace
