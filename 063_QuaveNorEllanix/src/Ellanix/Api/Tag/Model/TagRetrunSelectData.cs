using System;
using System.Collections.Generic;
using QuaveNor.Ellanix.Ellanix.Api.Tag.Enum;

namespace QuaveNor.Ellanix.Ellanix.Api.Tag.Model
{
    /// <summary>
    /// 选择器返回的结果
    /// </summary>
    public class TagRetrunSelectData
    {
        /// <summary>
        /// 添加类型
        /// </summary>
        public ETagAddType eTagAddType { set; get; }
        /// <summary>
        /// Tag数据
        /// </summary>
        public List<TagData> tagDatas { set; get; }

    }
    /// <summary>
    /// 选择器返回的标签数据
    /// </summary>
    public class TagData
    {
        /// <summary>
        /// 父Id
        /// </summary>
        public Int64 ParentId { set; get; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public String TagName { set; get; }
        /// <summary>
        /// 标签Id
        /// </summary>
        public long TagId { set; get; }
        /// <summary>
        /// GroupId
        /// </summary>
        public long TagGroupId { set; get; }
        /// <summary>
        /// 标签颜色
        /// </summary>
        public String TagColor { set; get; }
    }
}
