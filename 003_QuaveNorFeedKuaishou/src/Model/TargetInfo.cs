using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 定向包信息
    /// </summary>
    public class TargetInfo
    {
        /// <summary>
        /// 定向包id
        /// </summary>
        public int TemplateId { get; set; }
        /// <summary>
        /// 定向包名称
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        /// 定向包创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 定向包更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 定向基本信息
        /// </summary>
        public Target Target { get; set; }
        /// <summary>
        /// 定向包下单元个数
        /// </summary>
        public int UnitCount { get; set; }
        /// <summary>
        /// 行为兴趣
        /// </summary>
        public BehaviorInterest BehaviorInterest { get; set; }
        /// <summary>
        /// 智能定向开关
        /// </summary>
        public bool? AutoTarget { get; set; }
        /// <summary>
        /// 转化意向跟随开关
        /// </summary>
        public bool? IntentionTarget { get; set; }
    }
       
}
