using QuaveNor.Ellanix.Ellanix.Api.Tag.Enum;

namespace QuaveNor.Ellanix.Ellanix.Api.Tag.Model
{
    /// <summary>
    /// 编辑标签后返回的对象
    /// </summary>
    public class TagEditType
    {
        /// <summary>
        /// 标签组枚举类型
        /// </summary>
        /// 
        public ELabelGroup eLabelGroup { set; get; }
        /// <summary>
        /// 标签组类
        /// </summary>
        /// 
        public QuaveNor.Ellanix.V4.TagGroupType groupType { set; get; }
        /// <summary>
        /// 标签类
        /// </summary>
        /// 
        public QuaveNor.Ellanix.V4.TagType tagType { set; get; }
    }
}
