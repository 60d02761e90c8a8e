/*
 * Exposes the Ali feed Material endpoints for logos, videos, sites, targeting packages, images,
 * word packages and recommendations, plus upload and delete for images, logos and videos, as
 * methods of the partial Material class. Each method wraps the endpoint's Post call, made with the
 * caller's Auth, in a delegate and hands it to the inherited ApiResultConvert, which produces the
 * Return<T>. Read and upload methods return the endpoint's own Data type, while the delete methods
 * pass a second delegate that builds the returned items. These methods keep no state of their own,
 * so they can be called in any order.
 */
using QuaveNor.Enums;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Feed.Lanmenia.Util;
using log4net;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        /// <summary>
        /// The list-style reads take only the Auth, so each returns whatever the endpoint gives for
        /// that account with no filtering on this side.
        /// </summary>
        public Return<QuaveNor.Ali.Feed.Material.GetLogo.Data> GetLogoData(Auth auth) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.GetLogo.Post(auth)); }
        public Return<QuaveNor.Ali.Feed.Material.GetVideo.Data> GetVideoData(Auth auth) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.GetVideo.Post(auth)); }
        public Return<QuaveNor.Ali.Feed.Material.GetSite.Data> GetSiteData(Auth auth) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.GetSite.Post(auth)); }
        public Return<QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Data> GetAllTargetingPackageData(Auth auth) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.GetAllTargetingPackage.Post(auth)); }
        /// <summary>
        /// GetImage is the one read that needs a request model, and it is sent default-constructed,
        /// so no image query fields are set.
        /// </summary>
        public Return<QuaveNor.Ali.Feed.Material.GetImage.Data> GetImageData(Auth auth) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.GetImage.Post(auth, new Ali.Feed.Material.GetImage.Model())); }
        public Return<QuaveNor.Ali.Feed.Material.GetWordPackage.Data> GetWordPackageData(Auth auth) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.GetWordPackage.Post(auth)); }

        /// <summary>
        /// The filter object is serialized with ToJsonString and sent as the recommendFilter string
        /// field rather than as a structured model.
        /// </summary>
        public Return<QuaveNor.Ali.Feed.Material.Recommend.Data> RecommendData(Auth auth, RecommendFilter rFilter) { return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.Recommend.Post(auth, new Ali.Feed.Material.Recommend.Model { recommendFilter = rFilter.ToJsonString() })); }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageUrls"></param>
        /// <returns></returns>
        public Return<QuaveNor.Ali.Feed.Material.UploadImage.Data> UploadImage(Auth auth, string[] imageUrls)
        {
            // The URLs are passed through unchanged, and any per-image outcome is left in the
            // returned Data.
            return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.UploadImage.Post(auth, imageUrls));
        }
        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="imageIds"></param>
        public Return<DeleteReturnItem[]> DeleteImage(Auth auth, long[] imageIds)
        {
            // The second delegate builds the result from the requested ids, not from the response
            // data, giving one item per id with IsSuccess true and empty strings elsewhere; for
            // example, ids {5, 9} yield two items with Id 5 and Id 9.
            return ApiResultConvert(
            () => QuaveNor.Ali.Feed.Material.DeleteImage.Post(auth, imageIds),
            data => imageIds.Select(a => new DeleteReturnItem { Id = a, IsSuccess = true, Msg = "", CreativeId = "", Status = "" }).ToArray());
        }

        /// <summary>
        /// 上传logo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoUrls"></param>
        /// <returns></returns>
        public Return<QuaveNor.Ali.Feed.Material.UploadLogo.Data> UploadLogo(Auth auth, string[] logoUrls)
        {
            // The logo URLs are forwarded as given, in the same way as UploadImage.
            return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.UploadLogo.Post(auth, logoUrls));
        }
        /// <summary>
        /// 删除logo
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="logoIds"></param>
        public Return<DeleteReturnItem[]> DeleteLogo(Auth auth, long[] logoIds)
        {
            // As with DeleteImage, the items mirror logoIds one-to-one and do not use the response
            // data.
            return ApiResultConvert(
            () => QuaveNor.Ali.Feed.Material.DeleteLogo.Post(auth, logoIds),
            data => logoIds.Select(a => new DeleteReturnItem { Id = a, IsSuccess = true, Msg = "", CreativeId = "", Status = "" }).ToArray());
        }

        /// <summary>
        /// 上传视频
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="videos"></param>
        /// <returns></returns>
        public Return<QuaveNor.Ali.Feed.Material.UploadVideo.Data> UploadVideo(Auth auth, QuaveNor.Feed.Lanmenia.Model.UploadVideo[] videos)
        {
            // Each local UploadVideo is copied field by field into the endpoint's model, so a
            // field added to the local model is not sent until it is mapped here; a null videos
            // array makes Select throw ArgumentNullException when the delegate runs.
            return ApiResultConvert(() => QuaveNor.Ali.Feed.Material.UploadVideo.Post(auth, videos.Select(a => new Ali.Feed.Material.UploadVideo.Model
            {
                videoName = a.VideoName,
                videoUrl = a.VideoUrl,
                streamName = a.StreamName,
                scheduleTime = a.ScheduleTime,
                picUrlList = a.PicUrlList,
                scene = a.Scene,
                isOriginal = a.IsOriginal,
                isDownload = a.IsDownload,
                thirdId = a.ThirdId,
                orischeduleTime = a.OrischeduleTime,
                materialSource = a.MaterialSource,
                isLogin = a.IsLogin,
                coverUrl = a.CoverUrl,
                designatedType = a.DesignatedType,
            }).ToArray()));
        }
        /// <summary>
        /// 删除视频
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="videoIds"></param>
        public Return<DeleteReturnItem[]> DeleteVideo(Auth auth, long[] videoIds)
        {
            // As with DeleteImage, the items mirror videoIds one-to-one and do not use the
            // response data.
            return ApiResultConvert(
            () => QuaveNor.Ali.Feed.Material.DeleteVideo.Post(auth, videoIds),
            data => videoIds.Select(a => new DeleteReturnItem { Id = a, IsSuccess = true, Msg = "", CreativeId = "", Status = "" }).ToArray());
        }

    }
}
