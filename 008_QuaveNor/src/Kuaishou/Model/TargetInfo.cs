using QuaveNor.Kuaishou.Model;
using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 定向信息
    /// </summary>
    public class TargetInfo
    {
        /// <summary>
        /// 广告组模板ID
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// 广告组模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        ///  创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 广告组定向
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// 计划下广告创意数量
        /// </summary>
        public int UnitCount { get; set; }

        /// <summary>
        ///  行为兴趣定向
        /// </summary>
        public BehaviorInterest BehaviorInterest { get; set; }

        /// <summary>
        ///  是否自动拓量（atn广告适用，默认false；选择true则可以进行自动拓量；选择false则不确定可以关闭自动拓量）
        /// </summary>
        public bool? AutoTarget { get; set; }
    }

    /// <summary>
    /// 标签信息
    /// </summary>
    public class TargetTagInfo
    {
        /// <summary>
        /// 	标签 id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 标签类型：1-基础，2-扩展，3-排除
        /// </summary>
        public ETargetTagType Type { get; set; }
    }
}
