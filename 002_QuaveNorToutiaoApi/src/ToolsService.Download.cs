using System.Collections.Generic;
using TtDownload = QuaveNor.Toutiao.Download;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// The account's image and video pools in the form that 008 Toutiao Download asks them,
    /// page by page through 008 Toutiao Material.ListImage/ListVideo.
    /// </summary>
    public partial class ToolsService
    {
        public List<global::QuaveNor.Toutiao.Model.ImageInfo> GetImageList(Auth auth, TtDownload.ImageListFilter filter)
        {
            var r = OperManager.GetByPage((page, pageSize) => global::QuaveNor.Toutiao.Material.ListImage(auth.AccountId, new global::QuaveNor.Toutiao.Model.FileImageGet { AccountId = auth.AccountId, Page = page, PageSize = pageSize }));
            return new List<global::QuaveNor.Toutiao.Model.ImageInfo>(r.Datas ?? new global::QuaveNor.Toutiao.Model.ImageInfo[0]);
        }

        public List<global::QuaveNor.Toutiao.Model.VideoInfo> GetVideoList(Auth auth, TtDownload.VideoListFilter filter)
        {
            var r = OperManager.GetByPage((page, pageSize) => global::QuaveNor.Toutiao.Material.ListVideo(auth.AccountId, new global::QuaveNor.Toutiao.Model.FileVideoGet { AccountId = auth.AccountId, Page = page, PageSize = pageSize }));
            return new List<global::QuaveNor.Toutiao.Model.VideoInfo>(r.Datas ?? new global::QuaveNor.Toutiao.Model.VideoInfo[0]);
        }
    }
}
