using QuaveNor.Model;
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// 创建人群标签
    /// </summary>
    public class ToolsInterestTags
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 创建人群标签
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 标签内包含的关键词
        /// </summary>
        public List<InterestTagsWord> Words { get; set; }
        /// <summary>
        /// 超出部分的信息
        /// </summary>
        public InterestTagsInfo ToInfo()
        {
            // Id is a long here, so the copy always carries a value, 0 when unset, never null.
            // InterestTagsInfo.Id says to leave it empty when adding, so for a new tag set the
            // copy's Id to null after calling this. Words is handed over as the same list, not a
            // copy, so changing one list changes the other.
            return new InterestTagsInfo()
            {
                Id = Id,
                Name = Name,
                Words = Words
            };
        }
    }
    /// <summary>
    /// 创建人群标签  超出部分的信息
    /// </summary>
    public class InterestTagsInfo
    {
        /// <summary>
        /// 标签ID;添加时不需要传入，更新时必须传入
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 标签内包含的关键词
        /// </summary>
        public List<InterestTagsWord> Words { get; set; }
    }
    /// <summary>
    /// 创建人群标签  标签内包含的关键词
    /// </summary>
    public class InterestTagsWord
    {
        /// <summary>
        /// 关键词ID
        /// </summary>
        public long WordId { get; set; }
        /// <summary>
        /// 关键词内容，UTF-8格式
        /// </summary>
        public string Word { get; set; }
    }
}
