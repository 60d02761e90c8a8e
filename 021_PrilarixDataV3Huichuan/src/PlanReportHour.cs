/*
 * Declares the PlanReportHour table layout on top of TableReport. It repeats the seven explicit
 * plan columns of PlanReport and adds Hour. Each of the eight columns is a private readonly field
 * returned unchanged by a read-only property whose getter is marked NoInlining, so every read is a
 * real call. Unlike PlanReport, the class has no auto-properties, so the ten extra get-only
 * columns declared there do not appear here.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库全景广告小时数据报表.
    /// </summary>
    public class PlanReportHour : TableReport
    {
        private readonly Column planId;
        /// <summary>
        /// Hour is the one column this class adds to the explicit set in PlanReport. The property
        /// returns the handle only and holds no hour value itself.
        /// </summary>
        private readonly Column hour;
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
            // NoInlining keeps each getter in this class a separate call in stack traces instead
            // of letting the JIT merge it into callers. Removing the attribute would change only
            // how calls are compiled, not which Column is returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
        /// <summary>
        /// .
        /// 数据小时[0-23]
        /// </summary>
        public Column Hour
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hour; }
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
    }
}
