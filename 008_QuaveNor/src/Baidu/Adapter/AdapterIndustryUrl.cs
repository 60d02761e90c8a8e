/*
 * Converts Baidu industry URL records between the platform's service types and the shared
 * IndustryUrlInfo and IndustryUrlEdit models. Two read adapters each wrap a single response item,
 * IndustryUrlResponse or IndustryUrlTypeResponse, expose its fields under model names, and build
 * an IndustryUrlInfo in ToModel with PlatId fixed at 0. The write direction is static:
 * ToIndustryUrlTypes and CopyToIndustryUrlTypes turn an array of edit models into request items,
 * position for position. Names shift on the way: campaign becomes Plan, adgroup becomes Group,
 * userId becomes AccountId and Price becomes UrlPrice.
 */
using QuaveNor.Baidu.Api;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Adapter
{
    public class AdapterIndustryUrl : BasicAdapterBaidu<IndustryUrlService.IndustryUrlResponse>, global::QuaveNor.Interface.ISDKModel<IndustryUrlInfo>
    {
        public AdapterIndustryUrl(IndustryUrlService.IndustryUrlResponse value) : base(value)
        {
        }

        /// <summary>
        /// Each getter reads Value on access and passes the field through unchanged, except Pause,
        /// which is derived.
        /// </summary>
        public long? PlanId => Value.campaignId;

        public string PlanName => Value.campaignName;

        public long? GroupId => Value.adgroupId;

        public string GroupName => Value.adgroupName;

        public double? MaxPrice => Value.maxPrice;

        /// <summary>
        /// Pause is true only when urlStatus equals 1; a null urlStatus gives false rather than
        /// null, because a lifted == against a null int? is false, so urlStatus 2 and null both
        /// read as not paused.
        /// </summary>
        public bool? Pause => Value.urlStatus == 1;

        public int? UrlStatus => Value.urlStatus;

        public double? Price => Value.Price;

        public string TargetUrl => Value.targetUrl;

        public string MobileTargetUrl => Value.mobileTargetUrl;

        public int? SubmitStatus => Value.submitStatus;

        public long? ReasonId => Value.reasonId;

        public string ReasonText => Value.reasonText;

        public long? UrlInfoId => Value.urlInfoId;

        /// <summary>
        /// The platform's userId is surfaced as AccountId.
        /// </summary>
        public long? AccountId => Value.userId;

        public string Url => Value.url;

        public long? UrlId => Value.urlId;

        /// <summary>
        /// Each property is copied across, and the derived Pause is stored next to the raw
        /// UrlStatus it comes from.
        /// </summary>
        public IndustryUrlInfo ToModel()
        {
            return new IndustryUrlInfo
            {
                PlanId = PlanId,
                PlatId = 0, // 百度专属
                GroupId = GroupId,
                GroupName = GroupName,
                MaxPrice = MaxPrice,
                Pause = Pause,
                UrlStatus = UrlStatus,
                AccountId = AccountId,
                TarGetUrl = TargetUrl,
                UrlPrice = Price,
                MobileTarGetUrl = MobileTargetUrl,
                SubmitStatus = SubmitStatus,
                ReasonId = ReasonId,
                ReasonText = ReasonText,
                UrlInfoId = UrlInfoId,
                PlanName = PlanName,
                Url = Url,
                UrlId = UrlId,
            };
        }

        /// <summary>
        /// The output array has the same length and order as the input, so an empty array gives an
        /// empty array, and reading Length means a null array throws NullReferenceException.
        /// </summary>
        internal static IndustryUrlService.IndustryUrlType[] ToIndustryUrlTypes(IndustryUrlEdit[] models)
        {
            var result = new IndustryUrlService.IndustryUrlType[models.Length];
            for (int i = 0; i < models.Length; i++)
            {
                var model = models[i];
                // Pause has no request counterpart; the paused state travels only through
                // urlStatus, and PlatId is dropped.
                result[i] = new IndustryUrlService.IndustryUrlType
                {
                    userId = model.AccountId,
                    adgroupId = model.GroupId,
                    campaignId = model.PlanId,
                    adgroupName = model.GroupName,
                    maxPrice = model.MaxPrice,
                    urlStatus = model.UrlStatus,
                    targetUrl = model.TarGetUrl,
                    Price = model.UrlPrice,
                    mobileTargetUrl = model.MobileTarGetUrl,
                    submitStatus = model.SubmitStatus,
                    reasonId = model.ReasonId,
                    reasonText = model.ReasonText,
                    urlInfoId = model.UrlInfoId,
                    campaignName = model.PlanName,
                    url = model.Url,
                    urlId = model.UrlId,
                };
            }
            return result;
        }

        /// <summary>
        /// This builds the same field-for-field mapping as ToIndustryUrlTypes, into a fresh array
        /// of the same length and order.
        /// </summary>
        internal static IndustryUrlService.IndustryUrlType[] CopyToIndustryUrlTypes(IndustryUrlEdit[] models)
        {
            var result = new IndustryUrlService.IndustryUrlType[models.Length];
            for (int i = 0; i < models.Length; i++)
            {
                var model = models[i];
                // The field list matches ToIndustryUrlTypes exactly, so a field added to one
                // mapping must be added to the other to keep them in step.
                result[i] = new IndustryUrlService.IndustryUrlType
                {
                    userId = model.AccountId,
                    adgroupId = model.GroupId,
                    campaignId = model.PlanId,
                    adgroupName = model.GroupName,
                    maxPrice = model.MaxPrice,
                    urlStatus = model.UrlStatus,
                    targetUrl = model.TarGetUrl,
                    Price = model.UrlPrice,
                    mobileTargetUrl = model.MobileTarGetUrl,
                    submitStatus = model.SubmitStatus,
                    reasonId = model.ReasonId,
                    reasonText = model.ReasonText,
                    urlInfoId = model.UrlInfoId,
                    campaignName = model.PlanName,
                    url = model.Url,
                    urlId = model.UrlId,
                };
            }
            return result;
        }
    }


    /// <summary>
    /// Wraps the list-item response type; it exposes the same fields as AdapterIndustryUrl plus the
    /// deletion flag.
    /// </summary>
    public class AdapterIndustryUrlList : BasicAdapterBaidu<IndustryUrlService.IndustryUrlTypeResponse>, global::QuaveNor.Interface.ISDKModel<IndustryUrlInfo>
    {
        public AdapterIndustryUrlList(IndustryUrlService.IndustryUrlTypeResponse value) : base(value)
        {
        }

        public long? PlanId => Value.campaignId;

        public string PlanName => Value.campaignName;

        public long? GroupId => Value.adgroupId;

        public string GroupName => Value.adgroupName;

        public double? MaxPrice => Value.maxPrice;

        /// <summary>
        /// This uses the same rule as AdapterIndustryUrl: only urlStatus 1 means paused, and null
        /// reads as false.
        /// </summary>
        public bool? Pause => Value.urlStatus == 1;

        public int? UrlStatus => Value.urlStatus;

        public double? Price => Value.Price;

        public string TargetUrl => Value.targetUrl;

        public string MobileTargetUrl => Value.mobileTargetUrl;

        public int? SubmitStatus => Value.submitStatus;

        public long? ReasonId => Value.reasonId;

        public string ReasonText => Value.reasonText;

        public long? UrlInfoId => Value.urlInfoId;

        public long? AccountId => Value.userId;

        public string Url => Value.url;

        public long? UrlId => Value.urlId;

        /// <summary>
        /// IsDelete is available on the adapter, but ToModel does not carry it over, so callers who
        /// need the flag must read it here.
        /// </summary>
        public bool IsDelete => Value.isDelete;

        /// <summary>
        /// The mapping is identical to AdapterIndustryUrl.ToModel, including PlatId 0, so both read
        /// paths yield the same IndustryUrlInfo shape.
        /// </summary>
        public IndustryUrlInfo ToModel()
        {
            return new IndustryUrlInfo
            {
                PlanId = PlanId,
                PlatId = 0, // 百度专属
                GroupId = GroupId,
                GroupName = GroupName,
                MaxPrice = MaxPrice,
                Pause = Pause,
                UrlStatus = UrlStatus,
                AccountId = AccountId,
                TarGetUrl = TargetUrl,
                UrlPrice = Price,
                MobileTarGetUrl = MobileTargetUrl,
                SubmitStatus = SubmitStatus,
                ReasonId = ReasonId,
                ReasonText = ReasonText,
                UrlInfoId = UrlInfoId,
                PlanName = PlanName,
                Url = Url,
                UrlId = UrlId,
            };
        }
    }
}
