/*
 * Holds an account id, an optional page and page size, and a filtering object from ToolsService.
 */
using static QuaveNor.Toutiao.Api.ToolsService;

namespace QuaveNor.Model
{
    public class toolsThirdSite
    {
        public long AccountId { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        public filtering Filtering { get; set; }

    }
}
