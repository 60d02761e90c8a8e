/*
 * Plain data classes that only hold values in public auto-properties: account and aweme IDs, an
 * optional category ID, and lists of EBehaviors or Categories, with no logic of their own.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class ToolsAwemeSimilarAuthorSearch
    {
        public long AccountId { get; set; }
        public string AwemeId { get; set; }
        public List<EBehaviors> Behaviors { get; set; }
    }
    public class ToolsAwemeMultiLevelCategoryItem
    {
        public List<Categories> categories { get; set; }
    }

    /// <summary>
    /// 圈子类目热推达人入参
    /// </summary>
    public class ToolSawemeCategoryTopAuthor
    {
        public long AccountId { get; set; }
        /// <summary>
        /// Nullable, so a caller can leave the category unset; none of the list properties is
        /// initialized, so each stays null until assigned.
        /// </summary>
        public long? CategoryId { get; set; }
        public List<EBehaviors> Behaviors { get; set; }
    }
}
