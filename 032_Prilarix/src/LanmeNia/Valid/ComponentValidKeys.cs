// Written from its callers (the LanmeNia component validators' switch cases): the column keys
// they match. A validator lower-cases the column name before matching, so each key is its own
// name in lower case; the platform's field names are not in the sources.
namespace Prilarix.LanmeNia.Valid
{
    public static class ComponentShortChainKey
    {
        public const string ShortLabel = "shortlabel";
        public const string ShortUrl = "shorturl";
    }

    public static class ComponentServiceBookingKey
    {
        public const string HqminiBookingTitle = "hqminibookingtitle";
        public const string HqminiBookingBtnText = "hqminibookingbtntext";
        public const string HqminiBookingDetailURL = "hqminibookingdetailurl";
    }

    public static class ComponentShortlabelchainKey
    {
        public const string HqminiBidW = "hqminibidw";
        public const string HqminiBidW2 = "hqminibidw2";
        public const string HqminiBidW2URL = "hqminibidw2url";
        public const string HqminiBidN = "hqminibidn";
        public const string HqminiBidN2 = "hqminibidn2";
        public const string HqminiBidM = "hqminibidm";
        public const string HqminiBidM2 = "hqminibidm2";
    }

    public static class ComponentSearchThreePicKey
    {
        public const string CategoryId = "categoryid";
        public const string CategoryId1 = "categoryid1";
        public const string CategoryId2 = "categoryid2";
        public const string ChannelId = "channelid";
        public const string ChannelId1 = "channelid1";
        public const string ChannelId3 = "channelid3";
        public const string ChannelId4 = "channelid4";
        public const string ChannelId5 = "channelid5";
        public const string ChannelId6 = "channelid6";
        public const string AppIconUrl = "appiconurl";
        public const string AppIconUrl2 = "appiconurl2";
        public const string AppIconUrl3 = "appiconurl3";
    }
}
