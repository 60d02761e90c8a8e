using System.Collections.Generic;

namespace QuaveNor.Toutiao
{
    // Written from 065's callers (ADComm, ImageVideo, IdeaEditControl, ProceduralIdeaCreateControl): the local
    // image/video records of an account looked up by md5, id or url, read as Material's own lookups read them.
    public partial class Material
    {
        public static List<Model.ImageFileInfo> GetImageMd5Detail(Auth auth, BrilaViaKeyType keyType, params object[] datas)
        {
            return DataManager.Methods.ImageTtMd5_DetailListArray(auth, keyType, datas);
        }

        public static List<Model.VideoFileInfo> GetVideoMd5Detail(Auth auth, BrilaViaKeyType keyType, params object[] datas)
        {
            return DataManager.Methods.VideoTtMd5_DetailListArray(auth, keyType, datas);
        }

        // 065 ADComm's second look-up of a video's local record when the md5 detail has none: the same local records.
        public static List<Model.VideoFileInfo> GetVideoFileInfo(Auth auth, BrilaViaKeyType keyType, params object[] datas)
            => GetVideoMd5Detail(auth, keyType, datas);

        // 065 ADComm fetches an image of the account by its id (listed from the platform, then downloaded into
        // the local records) before it reads the image's local file.
        public static void DownloadImage(long accountId, string imageId)
        {
            var images = ListImage(accountId, new Model.FileImageGet
            {
                AccountId = accountId,
                Filtering = new Api.ToolsService.FileImageGetFilter { image_ids = new List<string> { imageId } }
            });
            if (images?.Datas == null || images.Datas.Length == 0)
                return;
            var group = new Prilarix.Common.ProgressGroup("DownloadImage");
            foreach (var image in images.Datas)
                Download.DownloadImage(accountId, image, group);
            group.Run();
        }

        // 065 ModuleIdeaSelect fetches a video of the account it has no local record of: Download's video step
        // (the account's videos, each with its file) brings it into the local records.
        public static void DownloadVideo(long accountId, string videoId)
        {
            var group = new Prilarix.Common.ProgressGroup("DownloadVideo");
            Download.DownloadVideo(accountId, group);
            group.Run();
        }

        // 065 ADComm binds a video to another account of the same company under this name.
        public static ReturnArray<Model.FileMaterial> MaterialBind(long accountId, Model.FileMaterialInfo[] datas) => AddFileMaterialBind(accountId, datas);
    }
}
