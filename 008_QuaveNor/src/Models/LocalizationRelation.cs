using Prilarix.Data;
using System;

namespace QuaveNor.Models
{
    /// <summary>
    /// 应用和推广计划关联实体
    /// </summary>
    [Serializable]
    public class AppLibRelation
    {
        /// <summary>
        ///排序值
        /// </summary>
        public int index { get; set; }

        /// <summary>
        ///应用ID
        /// </summary>
        public long appId { get; set; }

        /// <summary>
        /// 的SPR代码
        /// </summary>
        public long? appSourceId { get; set; }
        /// <summary>
        /// 苹果版STA代码
        /// </summary>
        public long? iosSourceId { get; set; }
    }

    /// <summary>
    /// 移动端和推广计划关联实体
    /// </summary>
    [Serializable]
    public class PhoneLibRelation
    {
        /// <summary>
        ///排序值
        /// </summary>
        public int index { get; set; }

        /// <summary>
        ///机型ID
        /// </summary>
        public long phoneId { get; set; }
    }
}
