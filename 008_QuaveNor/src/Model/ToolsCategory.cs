/*
 * Request and result shapes for a word search: the request carries account id, query word and
 * behaviors, and the result holds a category tree plus a flat author list.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 搜索视频关联作品入参
    /// </summary>
    public class ToolsAwemeInfoSearch
    {
        public long AccountId { get; set; }
        public string QueryWord { get; set; }
        public List<EBehaviors> Behaviors { get; set; }
    }

    public class ToolsAwemeInfoSearchItem
    {
        public List<Categories> Categories { get; set; }
        public List<Author> Authors { get; set; }
    }


    /// <summary>
    /// Recursive: each node may hold child nodes of its own type, giving a tree of any depth.
    /// </summary>
    public class Categories
    {
        public long Id { get; set; }
        /// <summary>
        /// Counts are kept as strings, so no numeric parsing happens in this type.
        /// </summary>
        public string CoverNumStr { get; set; }
        public string FansNumStr { get; set; }
        public string Value { get; set; }
        public List<Categories> Children { get; set; }
    }

    public class Author
    {
        public string AuthorName { get; set; }
        public string TotalFansNumStr { get; set; }
        public string CoverNumStr { get; set; }
        public long LabelId { get; set; }
        public string AwemeId { get; set; }
        public string Avatar { get; set; }
        public string CategoryName { get; set; }
    }
}
