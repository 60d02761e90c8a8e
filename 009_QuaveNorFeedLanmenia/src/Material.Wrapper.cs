using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using System.Linq;
using Campaign = QuaveNor.BelnoDex.Campaign;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// A thin wrapper over the BelnoDex material, dict and campaign calls. Most methods forward to
    /// the matching BelnoDex Post, and the delete methods map a success into one DeleteReturnItem
    /// per requested id.
    /// </summary>
    public partial class Material : BasicApi
    {
        /// <summary>
        /// The request body is { imageIds }. On success each requested id becomes a
        /// DeleteReturnItem whose EncrptedId is that same id, and the response data is ignored.
        /// </summary>
        public DeleteReturnItem[] DeleteImage(Auth auth, long[] imageIds) {
            // The path is passed through AnalyticsHelper.FixUriFormat before it is posted under
            // the base path. Its <object> type parameter means the response data is not given a
            // specific type.
            return PostBasePath<object>(auth, AnalyticsHelper.FixUriFormat("feed/material/deleteImage"), new { imageIds = imageIds })
                .Data.IfSuccessed(data => imageIds.Select(id => new DeleteReturnItem { EncrptedId = id }).ToArray());
        }

        /// <summary>
        /// 上传品牌logo (URL拉取方式)，同sdk.belnoDex.material.uploadLogo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoUrls"></param>
        /// <returns></returns>
        public QuaveNor.BelnoDex.Material.UploadLogo.Data UploadLogo(Auth auth, string[] logoUrls)
            => BelnoDex.Material.UploadLogo.Post(auth, logoUrls);

        /// <summary>
        /// 上传品牌logo (图片文件方式)，同sdk.belnoDex.material.uploadLogoFile
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoUrls"></param>
        /// <returns></returns>
        public BelnoDex.Material.UploadLogoFile.Data UploadLogoFiles(Auth auth, string[] logoUrls)
            => BelnoDex.Material.UploadLogoFile.Post(auth, PostFiles(logoUrls));

        /// <summary>
        /// 上传视频复制 , 同sdk.belnoDex.material.copyVideo
        /// </summary>
        /// <param name="auth">API签名认证参数</param>
        /// <param name="metadatas">视频复制信息</param>
        /// <returns></returns>
        public BelnoDex.Material.CopyVideo.Data CopyVideo(Auth auth, CopyVideoModel metadatas)
            => BelnoDex.Material.CopyVideo.Post(auth, metadatas);

        /// <summary>
        /// 删除logo, 同sdk.belnoDex.material.deleteLogo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoIds"></param>
        /// <returns></returns>
        public DeleteReturnItem[] DeleteLogo(Auth auth, long[] logoIds) {
            // The delete call's result is cast to Result<object> so IfSuccessed can be used, as in
            // DeleteImage. On success, the returned items are built from the caller's own logoIds,
            // one per id and in the same order, not from the response data. Duplicate ids give
            // duplicate items.
            return ((QuaveNor.BelnoDex.Result<object>)BelnoDex.Material.DeleteLogo.Post(auth, logoIds))
                .IfSuccessed(data => logoIds.Select(id => new DeleteReturnItem { EncrptedId = id }).ToArray());
        }

        /// <summary>
        /// 上传视频内容 , 同sdk.belnoDex.material.uploadVideo
        /// </summary>
        /// <param name="auth">API签名认证参数</param>
        /// <param name="videos">视频内容信息</param>
        /// <returns></returns>
        public BelnoDex.Material.UploadVideo.Data UploadVideo(Auth auth, Model.UploadVideo[] videos)
            => BelnoDex.Material.UploadVideo.Post(auth, videos.Select(v => new BelnoDex.Material.UploadVideo.Model(v)).ToArray());

        /// <summary>
        /// 删除视频，同sdk.belnoDex.material.deleteVideo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="videoIds"></param>
        /// <returns></returns>
        public DeleteReturnItem[] DeleteVideo(Auth auth, long[] videoIds) {
            // As in DeleteLogo, the result is cast to Result<object>, and on success the items
            // echo the caller's videoIds, not ids read back from the response.
            return ((QuaveNor.BelnoDex.Result<object>)BelnoDex.Material.DeleteVideo.Post(auth, videoIds))
                .IfSuccessed(data => videoIds.Select(id => new DeleteReturnItem { EncrptedId = id }).ToArray());
        }

        /// <summary>
        /// 获取兴趣列表，同sdk.belnoDex.dict.getUmInterest
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public BelnoDex.Dict.GetUmInterest.Data GetUmInterest(Auth auth)
            => BelnoDex.Dict.GetUmInterest.Post(auth);

        /// <summary>
        /// 获取电话列表接口, 同sdk.belnoDex.material.getPhones
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public BelnoDex.Material.GetPhones.Data GetPhones(Auth auth)
            => BelnoDex.Material.GetPhones.Post(auth);

        /// <summary>
        /// Feed获取推荐样式列表接口, 同sdk.belnoDex.campaign.listRecommendDelivery
        /// </summary>
        /// <param name="authHeader"></param>
        /// <returns></returns>
        public Campaign.ListRecommendDelivery.Data ListRecommendDeliveryRange
            (AuthVelsalix authHeader)
            => Campaign.ListRecommendDelivery.Post(authHeader);

        /// <summary>
        /// Feed获取推荐样式列表接口, 同sdk.belnoDex.campaign.listRecommendDelivery
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public Campaign.ListRecommendDelivery.Data ListRecommendDeliveryRange
            (Auth auth)
            => Campaign.ListRecommendDelivery.Post(auth);
    }
}
