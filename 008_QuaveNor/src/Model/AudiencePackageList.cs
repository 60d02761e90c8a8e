/*
 * Describes a paged audience-package query for one account, with optional page and page size and a
 * filter by landing type and delivery range.
 */
namespace QuaveNor.Model
{
    public class AudiencePackageList
    {
        public long AccountId { get; set; }
        public AudiencePackageGetFilter Filtering { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; }
    }

    public class AudiencePackageGetFilter
    {
        public string LandingType { get; set; }
        public string DeliveryRange { get; set; }
    }

}
