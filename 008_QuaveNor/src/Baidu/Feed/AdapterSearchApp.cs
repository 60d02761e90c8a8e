/*
 * Wraps one app entry returned by the search feed service and copies its id, name and OS type
 * unchanged into the SDK app model, whose properties use lowercase names.
 */
namespace QuaveNor.Baidu.Feed
{
    public class AdapterSearchApp : BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.SearchFeedService.getAppIdNameFeedResponse>, global::QuaveNor.Interface.ISDKModel<SDK.Model.SearchAppInfo>
    {
        public AdapterSearchApp(QuaveNor.Baidu.Feed.Api.SearchFeedService.getAppIdNameFeedResponse value) : base(value)
        {

        }
        public string Id { get { return this.Value.id; } }
        public string Name { get { return this.Value.name; } }
        public int OSType { get { return this.Value.osType; } }

        /// <summary>
        /// Each call builds a fresh model; nothing is converted or defaulted, so a null id or name
        /// passes straight through.
        /// </summary>
        public SDK.Model.SearchAppInfo ToModel()
        {
            SDK.Model.SearchAppInfo Result = new SDK.Model.SearchAppInfo()
            {
                id = this.Id,
                name = this.Name,
                osType = this.OSType
            };
            return Result;
        }
    }
}
