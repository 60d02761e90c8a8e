// The File and Tools calls of the TouTiao client's screens (065), in the form they call them: each hands
// on to the built Toutiao Material class (008), which holds these material and tools calls under its
// own name and makes them through this part's ToolsService/AdvertiserService endpoints.
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Toutiao.Api;
using QuaveNor.Model;
using QuaveNor.Toutiao.Model;
using Log = global::QuaveNor.Model.Log;
using ImageInfo = global::QuaveNor.Toutiao.Model.ImageInfo;
using VideoInfo = global::QuaveNor.Toutiao.Model.VideoInfo;
using ImageFileInfo = global::QuaveNor.Toutiao.Model.ImageFileInfo;
using VideoFileInfo = global::QuaveNor.Toutiao.Model.VideoFileInfo;

namespace QuaveNor.Toutiao
{
    public partial class File
    {
        public static Return<Ellanix.Cloud.MFileInfo> UploadImage(long accountId, string imagePath, string imageName = "") => Material.UploadImage(accountId, imagePath, imageName);

        public static Return<Ellanix.Cloud.MFileInfo> UploadVideo(long accountId, string videoPath, string videoName = "") => Material.UploadVideo(accountId, videoPath, videoName);

        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<long>? matIds = null) => Material.ImageList(accountId, matIds);

        public static ReturnArray<ImageFileInfo> ImageList(long accountId, List<string> imageMd5s) => Material.ImageList(accountId, imageMd5s);

        public static ReturnArray<ImageFileInfo> ImageListByImageId(long accountId, List<string> imageIds) => Material.ImageListByImageId(accountId, imageIds);

        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<long>? videoIds = null) => Material.VideoList(accountId, videoIds);

        public static ReturnArray<VideoFileInfo> VideoList(long accountId, string videoIds) => Material.VideoList(accountId, videoIds);

        public static ReturnArray<VideoFileInfo> VideoList(long accountId, List<string> videoMd5s) => Material.VideoList(accountId, videoMd5s);

        public static ReturnArray<VideoFileInfo> VideoListByVideoId(long accountId, List<string> videoIds) => Material.VideoListByVideoId(accountId, videoIds);

        public static ReturnArray<ImageInfo> ListImage(long accountId, FileImageGet datas) => Material.ListImage(accountId, datas);

        public static ReturnArray<VideoInfo> ListVideo(long accountId, FileVideoGet ddata) => Material.ListVideo(accountId, ddata);

        public static ReturnArray<FileMaterial> MaterialBind(long accountId, FileMaterialInfo[] datas) => Material.MaterialBind(accountId, datas);

        public static void DownloadImage(long accountId, string imageId) => Material.DownloadImage(accountId, imageId);

        public static void DownloadVideo(long accountId, string videoId) => Material.DownloadVideo(accountId, videoId);

        // The forms 065 VideoControl deletes a video in (by account id, then by the account's auth): hand on to
        // Material.FileVideoDelete; the answer is the first item it returns, or an empty one (no Id) when none.
        public static DeleteStringIdReturnItem DeleteVideo(long accountId, string videoId) => Material.FileVideoDelete(accountId, videoId)?.Datas?.FirstOrDefault() ?? new DeleteStringIdReturnItem();

        public static DeleteStringIdReturnItem DeleteVideo(global::QuaveNor.Auth auth, string videoId) => DeleteVideo(auth.AccountID, videoId);
    }

    public partial class Tools
    {
        public static ReturnArray<ToolsIesAccountSearchItem> ListToolsAccountSearch(long accountId, ToolsIesAccountSearch ddata) => Material.ListToolsAccountSearch(accountId, ddata);

        public static ReturnArray<ToolsAdIndustryGetItem> ListToolsIndustry(long accountId, ToolsAdIndustryGet ddata) => Material.ListToolsIndustry(accountId, ddata);

        public static Return<ToolsPromotionCard> ListToolsPromotionCard(long accountId, ToolsPromotionCardList ddata) => Material.ListToolsPromotionCard(accountId, ddata);

        public static ReturnArray<ToolsAdConvertQueryList> AdConvertQuery(long accountId, ToolsAdConvertQuery ddata) => Material.AdConvertQuery(accountId, ddata);
    }
}
