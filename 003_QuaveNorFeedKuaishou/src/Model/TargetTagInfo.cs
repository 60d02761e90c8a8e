using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// A targeting tag. Id and Type are non-nullable, so an absent value reads as zero or the enum
    /// default.
    /// </summary>
    public class TargetTagInfo
    {
        /// <summary>
        /// 标签id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 标签类型
        /// </summary>
        public ETargetTagType Type { get; set; }
    }
}
