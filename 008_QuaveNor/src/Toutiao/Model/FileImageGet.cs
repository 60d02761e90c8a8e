/*
 * Image query parameters: account id, a filter, and optional page settings that stay null unless
 * set.
 */
using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Toutiao.Model
{
    public class FileImageGet
    {
        public long AccountId { get; set; }

        /// <summary>
        /// FileImageGetFilter resolves through the using static import of ToolsService's nested
        /// types.
        /// </summary>
        public FileImageGetFilter Filtering { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
