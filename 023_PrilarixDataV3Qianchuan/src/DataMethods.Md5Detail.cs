// The local material lookups the QianChuan SDK's File.GetImageMd5Detail/GetVideoMd5Detail hand to the data layer
// (023 DataManager hooks them): written from those callers, in the form of the Toutiao store's
// ListVideoTtMd5DetailEvent (025 DataMethods.SitesWords), over QianChuan's own material and MD5 tables.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.Qianchuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// The stored images with their local files. String ids are MD5s or image ids as keyType
        /// says; long ids are material ids; no ids gives every image.
        /// </summary>
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, BrilaViaKeyType keyType, params object[] ids)
        {
            Command cmd = QianChuan.MaterialImage.Select(QianChuan.MaterialImage.MaterialId, QianChuan.MaterialImage.Id,
                QianChuan.ImagesMd5.MD5, QianChuan.ImagesMd5.Extension, QianChuan.MaterialImage.Filename,
                QianChuan.MaterialImage.Width, QianChuan.MaterialImage.Height, QianChuan.MaterialImage.Size);
            cmd.LeftJoin(QianChuan.ImagesMd5, new ColumnPair(QianChuan.MaterialImage.Id, QianChuan.ImagesMd5.Id));
            if (ids != null && ids.Length != 0)
            {
                if (ids[0] is string)
                {
                    if (keyType == BrilaViaKeyType.Md5)
                    {
                        cmd.WhereBuilder = QianChuan.ImagesMd5.MD5 == ids.Select(c => (string)c).ToArray();
                    }
                    else if (keyType == BrilaViaKeyType.Id)
                    {
                        cmd.WhereBuilder = QianChuan.MaterialImage.Id == ids.Select(c => (string)c).ToArray();
                    }
                }
                else if (ids[0] is long)
                {
                    cmd.WhereBuilder = QianChuan.MaterialImage.MaterialId == ids.Select(c => c.ToString()).ToArray();
                }
            }

            DataReader reader = cmd.ExecuteDataReader(GetDBIndex(auth));
            if (reader == null) return new List<ImageFileInfo>();
            string path = GetUserMaterialPath_Event(EPlatform.QianChuan, EForderType.Image);

            List<ImageFileInfo> list = new List<ImageFileInfo>();
            foreach (DataReaderItem detail in reader.Read())
            {
                string md5 = detail[QianChuan.ImagesMd5.MD5].ToString();
                string extension = detail[QianChuan.ImagesMd5.Extension].ToString();
                list.Add(new ImageFileInfo()
                {
                    MaterialId = MyConvert.ToLong(detail[QianChuan.MaterialImage.MaterialId]),
                    Id = detail[QianChuan.MaterialImage.Id].ToString(),
                    Md5 = md5,
                    Extension = extension,
                    FileName = detail[QianChuan.MaterialImage.Filename].ToString(),
                    Width = MyConvert.ToInt(detail[QianChuan.MaterialImage.Width]),
                    Height = MyConvert.ToInt(detail[QianChuan.MaterialImage.Height]),
                    Size = MyConvert.ToLong(detail[QianChuan.MaterialImage.Size]),
                    FullFile = Path.Combine(path, $"{md5}{(string.IsNullOrEmpty(extension) ? "" : $".{extension}")}"),
                });
            }

            return list;
        }

        /// <summary>
        /// The stored videos with their local files. String ids are MD5s, video ids or URLs as
        /// keyType says; long ids are material ids; no ids gives every video.
        /// </summary>
        public List<VideoFileInfo> ListVideoTtMd5DetailEvent(Auth auth, BrilaViaKeyType keyType, params object[] ids)
        {
            Command cmd = QianChuan.MaterialVideo.Select(QianChuan.MaterialVideo.MaterialId, QianChuan.MaterialVideo.Id,
                QianChuan.VideosMd5.MD5, QianChuan.VideosMd5.Extension, QianChuan.VideosMd5.CoverExtension,
                QianChuan.MaterialVideo.Filename, QianChuan.MaterialVideo.Duration, QianChuan.MaterialVideo.Width,
                QianChuan.MaterialVideo.Height, QianChuan.MaterialVideo.Size, QianChuan.MaterialVideo.Url);
            cmd.LeftJoin(QianChuan.VideosMd5, new ColumnPair(QianChuan.MaterialVideo.Id, QianChuan.VideosMd5.Id));
            if (ids != null && ids.Length != 0)
            {
                if (ids[0] is string)
                {
                    if (keyType == BrilaViaKeyType.Md5)
                    {
                        cmd.WhereBuilder = QianChuan.VideosMd5.MD5 == ids.Select(c => (string)c).ToArray();
                    }
                    else if (keyType == BrilaViaKeyType.Id)
                    {
                        cmd.WhereBuilder = QianChuan.MaterialVideo.Id == ids.Select(c => (string)c).ToArray();
                    }
                    else if (keyType == BrilaViaKeyType.Url)
                    {
                        cmd.WhereBuilder = QianChuan.MaterialVideo.Url == ids.Select(c => (string)c).ToArray();
                    }
                }
                else if (ids[0] is long)
                {
                    cmd.WhereBuilder = QianChuan.MaterialVideo.MaterialId == ids.Select(c => c.ToString()).ToArray();
                }
            }

            DataReader reader = cmd.ExecuteDataReader(GetDBIndex(auth));
            if (reader == null) return new List<VideoFileInfo>();
            string path = GetUserMaterialPath_Event(EPlatform.QianChuan, EForderType.Video);

            List<VideoFileInfo> list = new List<VideoFileInfo>();
            foreach (DataReaderItem detail in reader.Read())
            {
                string md5 = detail[QianChuan.VideosMd5.MD5].ToString();
                string extension = detail[QianChuan.VideosMd5.Extension].ToString();
                string coverExtension = detail[QianChuan.VideosMd5.CoverExtension].ToString();
                list.Add(new VideoFileInfo()
                {
                    MaterialId = MyConvert.ToLong(detail[QianChuan.MaterialVideo.MaterialId]),
                    Id = detail[QianChuan.MaterialVideo.Id].ToString(),
                    Md5 = md5,
                    Extension = extension,
                    CoverExtension = coverExtension,
                    Name = detail[QianChuan.MaterialVideo.Filename].ToString(),
                    Duration = MyConvert.ToInt(detail[QianChuan.MaterialVideo.Duration]),
                    Width = MyConvert.ToInt(detail[QianChuan.MaterialVideo.Width]),
                    Height = MyConvert.ToInt(detail[QianChuan.MaterialVideo.Height]),
                    Size = MyConvert.ToLong(detail[QianChuan.MaterialVideo.Size]),
                    VideoUrl = detail[QianChuan.MaterialVideo.Url].ToString(),
                    FullFile = Path.Combine(path, $"{md5}{(string.IsNullOrEmpty(extension) ? "" : $".{extension}")}"),
                    ThumbnailImagePath = Path.Combine(path, $"{md5}.{coverExtension}"),
                });
            }

            return list;
        }
    }
}
