/*
 * Serializable base request: advertiser id, date-range strings and nullable paging fields, which
 * list requests inherit.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    [System.Serializable]
    public class getRequest
    {
        public long advertiser_id { get; set; }

        public string start_date { get; set; }

        public string end_date { get; set; }

        public int? page { get; set; }

        public int? page_size { get; set; }
    }
}
