using System;
namespace QuaveNor.Ellanix.Ellanix.Api.Tag.Enum
{
    /// <summary>
    /// 标签组
    /// </summary>
    public enum ELabelGroup
    {
        /// <summary>
        /// 标签集合
        /// </summary>
        LabelGroup = 1,
        /// <summary>
        /// 标签
        /// </summary>
        Label = 2
    }
}
