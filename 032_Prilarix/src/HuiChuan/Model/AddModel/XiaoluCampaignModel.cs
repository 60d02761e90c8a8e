/*
 * Plain data holders describing a plan's bid settings, its targeted apps and app categories, and a
 * conversion target with its alternative conversion types and recommended combinations.
 * MyPlanConvert holds arrays of PlanConvertTypeInfo and PlanRecommendType, and each
 * PlanRecommendType holds ConvertItemType items, forming a small tree. MPlanBid and MyPlanConvert
 * offer Copy methods so a caller can work on a duplicate instead of the source. The classes have
 * no logic beyond construction and copying.
 */
using System.Linq;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// Every setting is nullable, so a value that was never set stays null and can be told apart
    /// from a real zero or empty string.
    /// </summary>
    public class MPlanBid
    {
        
        public double? Bid { get; set; }

        
        public double? OptBid { get; set; }

        
        public int? BidStage { get; set; }

        
        public int? OperateNum { get; set; }

        
        public int? Percentage { get; set; }	// 声明一个整数类型的百分比属性，允许为null

        
        public int? SlotBidding { get; set; }	// 声明一个整数类型的槽位出价调整属性，允许为null

        
        public double? DeepBid { get; set; }	// 声明一个双精度浮点类型的深度转化出价属性，允许为null

        
        public int? DeepConvertStrategy { get; set; }	// 声明一个整数类型的深度转化出价策略属性，允许为null

        
        public int? SkipFirstStage { get; set; }	// 声明一个整数类型的跳过阶梯调整属性，允许为null

        
        public string RoiTarget { get; set; }	// 声明一个字符串类型的转化率出价目标属性

        
        public string Delivery { get; set; }	// 声明一个字符串类型的投放转化目标属性

        
        /// <summary>
        /// All eleven properties are nullable value types or immutable strings, so assigning them
        /// one by one yields a copy that shares no mutable state with the source; a property added
        /// to the class must also be added here or it will be dropped from copies.
        /// </summary>
        public MPlanBid Copy() => new MPlanBid { Bid = this.Bid, BidStage = this.BidStage, DeepConvertStrategy = this.DeepConvertStrategy, DeepBid = this.DeepBid, OperateNum = this.OperateNum, OptBid = this.OptBid, Percentage = this.Percentage, SkipFirstStage = this.SkipFirstStage, SlotBidding = this.SlotBidding, RoiTarget = this.RoiTarget, Delivery = this.Delivery };	// 创建一个深拷贝的MPlanBid对象
    }

    public class TargetAppData
    {
        public string[] App { get; set; }

        public long[] Appcategory { get; set; }

        /// <summary>
        /// Starting both arrays empty lets callers enumerate them or read Length on a fresh
        /// instance without a null check, though the public setters still accept null.
        /// </summary>
        public TargetAppData() {
            App = new string[0];
            Appcategory = new long[0];
        }
    }

    /// <summary>
    /// No constructor is defined, so ConvertTypes and RecommendList stay null until assigned,
    /// unlike the arrays in TargetAppData.
    /// </summary>
    public class MyPlanConvert
    {
        /// <summary>
        /// 转化目标id
        /// </summary>
        public long ConvertId { get; set; }

        /// <summary>
        /// 转化目标名称
        /// </summary>
        public string ConvertName { get; set; }

        /// <summary>
        /// 转化目标链路id
        /// </summary>
        public long ConvertChainId { get; set; }

        /// <summary>
        /// 转化目标链路名称
        /// </summary>
        public string ConvertChainName { get; set; }

        /// <summary>
        /// 转化出价的替代类型列表
        /// </summary>
        public PlanConvertTypeInfo[] ConvertTypes { get; set; }

        /// <summary>
        /// ROI金额
        /// </summary>
        public int RoiAmount { get; set; }

        /// <summary>
        /// 跟踪方式
        /// </summary>
        public int TrackMethod { get; set; }

        /// <summary>
        /// 推荐组合类型
        /// </summary>
        public PlanRecommendType[] RecommendList { get; set; }

        /// <summary>
        /// ToArray builds new arrays, so adding or replacing slots in the copy leaves the source
        /// arrays intact, but the PlanConvertTypeInfo and PlanRecommendType objects inside are
        /// shared. A null array stays null because of the ?. operator.
        /// </summary>
        public MyPlanConvert Copy() {
            var cp = new MyPlanConvert {
                ConvertId = this.ConvertId,
                ConvertName = this.ConvertName,
                ConvertChainId = this.ConvertChainId,
                ConvertChainName = this.ConvertChainName,
                ConvertTypes = this.ConvertTypes?.ToArray(),
                RoiAmount = this.RoiAmount,
                TrackMethod = this.TrackMethod,
                RecommendList = this.RecommendList?.ToArray()
            };
            return cp;
        }
    }

    /// <summary>
    /// 转化类型信息
    /// </summary>
    public class PlanConvertTypeInfo
    {
        /// <summary>
        /// 转化出价的替代类型
        /// </summary>
        public long ConvertType { get; set; }

        /// <summary>
        /// 转化类型名称
        /// </summary>
        public string ConvertName { get; set; }

        /// <summary>
        /// 是否推荐
        /// </summary>
        public int Optimal { get; set; }
    }

    /// <summary>
    /// 组合建议
    /// </summary>
    public class PlanRecommendType
    {
        /// <summary>
        /// 计划集合
        /// </summary>
        public ConvertItemType[] Items { get; set; }

        /// <summary>
        /// 文字描述
        /// </summary>
        public string Desc { get; set; }
    }

    /// <summary>
    /// One entry of a recommended combination; Roi and Ratio are plain ints with no range enforced
    /// here.
    /// </summary>
    public class ConvertItemType
    {
        /// <summary>
        /// 转化类型
        /// </summary>
        public int ConvertType { get; set; }

        /// <summary>
        /// 转化出价的替代类型名称
        /// </summary>
        public string ConvertTypeName { get; set; }

        /// <summary>
        /// 优化目标
        /// </summary>
        public int OptTarget { get; set; }

        /// <summary>
        /// 投放方式
        /// </summary>
        public int DeliveryType { get; set; }

        /// <summary>
        /// 投放类型名称
        /// </summary>
        public string DeliveryTypeName { get; set; }

        /// <summary>
        /// ROI目标值
        /// </summary>
        public int Roi { get; set; }

        /// <summary>
        /// 计划比例
        /// </summary>
        public int Ratio { get; set; }
    }
}
