/*
 * Declares the PlanReport table layout on top of TableReport. Seven columns, from PlanId to
 * PaidReason, follow the pattern of the other tables: a private readonly field returned by a
 * NoInlining getter. Ten more, State through HisDeeplinkOrder, are get-only auto-properties whose
 * backing fields the compiler generates, so they have no named field and no NoInlining attribute.
 * Both kinds can be assigned only during construction.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库全景广告报表.
    /// </summary>
    public class PlanReport : TableReport
    {
        /// <summary>
        /// The seven explicit fields are readonly, so each property here returns the same Column
        /// for the life of the instance. PlanReportHour repeats these seven columns and adds Hour
        /// right after PlanId.
        /// </summary>
        private readonly Column planId;
        private readonly Column objectiveType;
        private readonly Column deliveryMode;
        private readonly Column chargeType;
        private readonly Column bindingTrackType;
        private readonly Column deepBindingTrackType;
        private readonly Column paidReason;

        /// <summary>
        /// .
        /// 平台广告计划ID
        /// </summary>
        public Column PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
        /// <summary>
        /// .
        /// 推广目的 视频运营 SENDING_INSTALLATION：安装激活 VIDEO_INTERACTION：视频互动 VIRIO_CHANNEL：私域引流 COMMERCIAL：商品销售。 下载类、响应类、品牌类广告计划统一返回"NONE”
        /// </summary>
        public Column ObjectiveType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return objectiveType; }
        }
        /// <summary>
        /// .
        /// 1-全速投放，2-均匀投放，不传入按照全速投放处理
        /// </summary>
        public Column DeliveryMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deliveryMode; }
        }
        /// <summary>
        /// .
        /// 1-OCPC,2-OCPM。 广告组层级为OCPM出价,计划层级默认为OCPC也为OCPM。 只有较新下载\线索\商品销售的OCPM才返回2，其余都是返回1（OCPC）
        /// </summary>
        public Column ChargeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chargeType; }
        }
        /// <summary>
        /// .
        /// 绑定的追踪类型，1-第三方追踪；2-项链追踪。为0时显示"-"
        /// </summary>
        public Column BindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bindingTrackType; }
        }
        /// <summary>
        /// .
        /// 绑定的深度转化追踪类型，1-第三方追踪；2-项链追踪。为0时显示"-"
        /// </summary>
        public Column DeepBindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepBindingTrackType; }
        }
        /// <summary>
        /// .
        /// 广告创意付费理由
        /// </summary>
        public Column PaidReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return paidReason; }
        }
        /// <summary>
        /// These are get-only auto-properties: callers can read them but never set them. Unlike the
        /// properties above, their getters carry no attribute and may be inlined by the JIT.
        /// </summary>
        public Column State { get; }
        public Column Budget { get; }
        public Column Impressions { get; }
        public Column HisImpressions { get; }
        public Column HisClick { get; }
        public Column HisCost { get; }
        public Column FormOrder { get; }
        public Column HisFormOrder { get; }
        public Column DeeplinkOrder { get; }
        public Column HisDeeplinkOrder { get; }
    }
}
