/*
 * Declares the column layout of the PlanBidType table as thirteen Column handles. Each handle sits
 * in a private readonly field and is published through a read-only property of the same name. The
 * class inherits from Table and adds no methods, so it carries no logic of its own. Callers take a
 * Column from a property and pass it to whatever builds queries or maps rows. Every getter is
 * marked NoInlining, so each property read stays a real method call rather than a direct field
 * access in the caller.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据库表PlanBidType定义.
    /// </summary>
    public class PlanBidType : Table
    {
        /// <summary>
        /// Readonly means each handle can be set only while the instance is being constructed.
        /// After that the reference never changes, so repeated reads of a property always give back
        /// the same Column object.
        /// </summary>
        private readonly Column planId;
        private readonly Column arrIndex;
        private readonly Column bid;
        private readonly Column optBid;
        private readonly Column bidStage;
        private readonly Column bidStagePrice;
        private readonly Column operateNum;
        private readonly Column percentage;
        private readonly Column slotBidding;
        private readonly Column deepBid;
        private readonly Column deepConvertStrategy;
        private readonly Column skipFirstStage;
        private readonly Column roiTarget;

        /// <summary>
        /// .
        /// PlanId
        /// </summary>
        public Column PlanId
        {
            // NoInlining stops the JIT from folding this getter into its caller. The accessor
            // stays a separate frame in stack traces and stays visible to code that inspects
            // methods at run time. The cost is one extra call per read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
        /// <summary>
        /// .
        /// ArrIndex
        /// </summary>
        public Column ArrIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return arrIndex; }
        }
        /// <summary>
        /// .
        /// 计划出价-兜底出价
        /// </summary>
        public Column Bid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bid; }
        }
        /// <summary>
        /// .
        /// 计划出价-优量汇开启之后的计划出价
        /// </summary>
        public Column OptBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return optBid; }
        }
        /// <summary>
        /// .
        /// 新版自定义计划出价,投放时间段出价。例:20-1000。开始放量阶段是第几天,出价是多少。
        /// </summary>
        public Column BidStage
        {
            // BidStage and BidStagePrice are two separate columns, so a stage and the price that
            // goes with it are handled as a pair of handles rather than through one combined
            // field.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bidStage; }
        }
        /// <summary>
        /// .
        /// 投放时间段的价格
        /// </summary>
        public Column BidStagePrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bidStagePrice; }
        }
        /// <summary>
        /// .
        /// 放量试运营的操作次数
        /// </summary>
        public Column OperateNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return operateNum; }
        }
        /// <summary>
        /// .
        /// 每天投放的预算，两位小数。
        /// </summary>
        public Column Percentage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return percentage; }
        }
        /// <summary>
        /// .
        /// 投放时间段出价 1-轻足垫试，2-稳中有进，3-快速起量。
        /// </summary>
        public Column SlotBidding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return slotBidding; }
        }
        /// <summary>
        /// .
        /// 深度转化出价
        /// </summary>
        public Column DeepBid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepBid; }
        }
        /// <summary>
        /// .
        /// 深度转化策略 1-稳定优化,2-速度优先
        /// </summary>
        public Column DeepConvertStrategy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepConvertStrategy; }
        }
        /// <summary>
        /// .
        /// 是否跳过首日投放时间段流程,false-不用跳过,true-跳过
        /// </summary>
        public Column SkipFirstStage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return skipFirstStage; }
        }
        /// <summary>
        /// .
        /// roi目标
        /// </summary>
        public Column RoiTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return roiTarget; }
        }
    }
}
