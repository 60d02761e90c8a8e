/*
 * Nests a serializable request type that inherits advertiser, date range and paging fields and
 * adds optional campaign and unit filters.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    public class UnitService
    {
        [System.Serializable]
        public class listRequest : QuaveNor.Feed.Kuaishou.Model.getRequest
        {
            public long? campaign_id { get; set; }

            public long? unit_id { get; set; }

            public string unit_name { get; set; }

            public long[] unit_ids { get; set; }

            public int? status { get; set; }
        }
    }
}
