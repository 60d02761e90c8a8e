/*
 * Carries one account ID, the only field used for this search.
 */
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class ToolsIesAccountSearch
    {
        /// <summary>
        /// 千川账号ID
        /// </summary>
        public long AccountId { get; set; }
    }
}
