namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Adapts one media package entry of getMediaPackages; values pass through without conversion.
    /// </summary>
    public class AdapterSearchMediaPackages : BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.SearchFeedService.getMediaPackagesResponse>, global::QuaveNor.Interface.ISDKModel<Model.MediaPackagesInfo>
    {
        public AdapterSearchMediaPackages(QuaveNor.Baidu.Feed.Api.SearchFeedService.getMediaPackagesResponse value) : base(value)
        {

        }

        public Model.MediaPackagesInfo ToModel()
        {
            return new Model.MediaPackagesInfo()
            {
                Id = this.Value.id,
                Name = this.Value.name,
                Type = this.Value.type,
                Tips = this.Value.tips,
                Available = this.Value.available
            };
        }
    }
}
