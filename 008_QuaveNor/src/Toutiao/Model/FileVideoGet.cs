/*
 * Video query parameters: account id, a filter, and optional page settings that stay null unless
 * set.
 */
using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Toutiao.Model
{
    public class FileVideoGet
    {
        public long AccountId { get; set; }

        /// <summary>
        /// FileVideoGetFilter resolves through the using static import of ToolsService's nested
        /// types.
        /// </summary>
        public FileVideoGetFilter Filtering { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
