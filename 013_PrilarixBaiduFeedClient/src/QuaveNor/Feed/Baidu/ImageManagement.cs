namespace QuaveNor.Feed.Baidu
{
    /// <summary>
    /// Stand-in for the Baidu feed video-frame API (013 MaterialStyleHelper, CustomDal, ExportHelper,
    /// ModuleImageSelector call it): the ad platform is not rebuilt, so every call answers Fail with no data.
    /// </summary>
    public static class ImageManagement
    {
        public static Return<GetVideoExtracImageData> GetVideoExtracImage(long accountId, GetVideoExtracImageModel model)
        {
            return new Return<GetVideoExtracImageData> { Status = EStatus.Fail };
        }
    }

    /// <summary> The request of GetVideoExtracImage: the video and the page of frames. </summary>
    public class GetVideoExtracImageModel
    {
        public long VideoId { get; set; }
        public int PageNo { get; set; }
        public int PageSize { get; set; }
    }

    /// <summary> The answer of GetVideoExtracImage: the frames of the page. </summary>
    public class GetVideoExtracImageData
    {
        public PosterImageType[] ListData { get; set; }
    }

    /// <summary> The kinds of asset a share names (013 MaterialStyleHelper shares a video); no value shown: 0, a choice. </summary>
    public enum EShareType
    {
        视频
    }

    /// <summary> The request of AddAssetShareFeed: the asset, its kind and the account it goes to. </summary>
    public class AssetShareFeedItem
    {
        public EShareType Type { get; set; }
        public long SrcAssetId { get; set; }
        public long ToUserId { get; set; }
    }

    /// <summary>
    /// Stand-in for the Baidu feed asset-share API (013 MaterialStyleHelper): the ad platform is not
    /// rebuilt, so a share answers Fail with no data; the answer is the shared-asset record of 060.
    /// </summary>
    public static class AssetShareFeed
    {
        public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.AssetShareFeedInfo> AddAssetShareFeed(long accountId, AssetShareFeedItem item)
        {
            return new ReturnArray<QuaveNor.Feed.Lanmenia.Model.AssetShareFeedInfo> { Status = EStatus.Fail };
        }

        // 013 VideoControl shares a batch of videos, and ConvControl of conversion links, in one call: answered the same way.
        public static ReturnArray<QuaveNor.Feed.Lanmenia.Model.AssetShareFeedInfo> AddAssetShareFeed(long accountId, AssetShareFeedItem[] items)
        {
            return new ReturnArray<QuaveNor.Feed.Lanmenia.Model.AssetShareFeedInfo> { Status = EStatus.Fail };
        }
    }
}
