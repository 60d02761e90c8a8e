/*
 * Reads image, video and logo metadata from the database, turning each result row into an
 * ImageFileInfo or VideoFileInfo, and updates a plan's bid type. Each read method takes
 * RelicPathSoul.GoldenPath once and builds a SqlSelect around one Select command. It then passes
 * DB.ExecuteDataReader a lambda that turns the current row into an object, joining that path with
 * the row's MD5 to form file paths.
 */
using Prilarix;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Feed.Lanmenia;
using System.IO;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {

        /// <summary>
        /// 获取图片文件信息
        /// </summary>
        /// <returns></returns>
        public List<ImageFileInfo> GetImageFileInfos()
        {
            // Read once before the query and captured by the row lambda, so every row in one call
            // uses the same base path.
            var materialPath = RelicPathSoul.GoldenPath;
            SqlSelect sqlSelect = new SqlSelect(new Command2[] { HuiChuan.MaterialUploadImage.Select(
                HuiChuan.MaterialUploadImage.Id,
                HuiChuan.ImagesMd5.MD5,
                HuiChuan.ImagesMd5.Extension,
                HuiChuan.MaterialUploadImage.Name,
                HuiChuan.MaterialUploadImage.Height,
                HuiChuan.MaterialUploadImage.Width) });
            // Direct casts such as (long) and (string) require the column to hold exactly that
            // type, and a DBNull or other type throws InvalidCastException; Name goes through
            // ToString instead of a cast.
            return DB.ExecuteDataReader(sqlSelect, dr => new ImageFileInfo()
            {
                Id = (long)dr[HuiChuan.MaterialUploadImage.Id],
                Md5 = (string)dr[HuiChuan.ImagesMd5.MD5], 
                Extension = (string)dr[HuiChuan.ImagesMd5.Extension],
                Name = dr[HuiChuan.MaterialUploadImage.Name].ToString(),
                Height = MyConvert.ToInt((string)dr[HuiChuan.MaterialUploadImage.Height], 0),
                Width = MyConvert.ToInt((string)dr[HuiChuan.MaterialUploadImage.Width], 0),
                FullFile = Path.Combine(materialPath,dr[HuiChuan.ImagesMd5.MD5]+".jpg" + dr[HuiChuan.ImagesMd5.Extension])
            });
        }

        /// <summary>
        /// 获取视频文件信息
        /// </summary>
        /// <returns></returns>
        public List<VideoFileInfo> GetVideoFileInfos()
        {
            var materialPath = RelicPathSoul.GoldenPath;
            // Select() is called with no column arguments here, unlike the image query, which
            // names its columns.
            SqlSelect sqlSelect = new SqlSelect(new Command2[] { HuiChuan.MaterialMcVideo.Select() });
            // Width, Height and VideoSize arrive as strings and go through MyConvert with 0 as the
            // second argument; AuditState is read as int and then cast to EAuditStatus, which
            // keeps any integer even if no member matches.
            return DB.ExecuteDataReader(sqlSelect, dr => new VideoFileInfo()
            {
                Id = (long)dr[HuiChuan.MaterialMcVideo.HcVideoId],
                Md5 = (string)dr[HuiChuan.VideosMd5.MD5],
                Extension = (string)dr[HuiChuan.VideosMd5.Extension],
                Duration = (int)dr[HuiChuan.MaterialMcVideo.Duration],
                Name = dr[HuiChuan.MaterialMcVideo.VideoName].ToString(),
                FullFile = Path.Combine(materialPath, dr[HuiChuan.VideosMd5.MD5] + ".jpg" + dr[HuiChuan.VideosMd5.Extension]),
                Key = dr[HuiChuan.MaterialMcVideo.Key].ToString(),
                ThumbnailImagePath = Path.Combine(materialPath, dr[HuiChuan.VideosMd5.MD5] + ".jpg" + dr[HuiChuan.VideosMd5.CoverExtension]),
                Width = MyConvert.ToInt((string)dr[HuiChuan.MaterialMcVideo.Width],0),
                Height = MyConvert.ToInt((string)dr[HuiChuan.MaterialMcVideo.Height],0),
                AuditState = (EAuditStatus)(int)dr[HuiChuan.MaterialMcVideo.AuditState],
                VideoSize = MyConvert.ToLong((string)dr[HuiChuan.MaterialMcVideo.VideoSize],0),
                Url = dr[HuiChuan.MaterialMcVideo.VideoUrl].ToString()
            });
        }

        /// <summary>
        /// 获取LOGO文件信息
        /// </summary>
        /// <returns></returns>
        public List<ImageFileInfo> GetLogoFileInfos()
        {
            var materialPath = RelicPathSoul.GoldenPath;
            SqlSelect sqlSelect = new SqlSelect(new Command2[] { HuiChuan.MaterialMcLogo.Select() });
            // Height and Width are fixed at 200 for every logo rather than read from the row.
            return DB.ExecuteDataReader(sqlSelect, dr => new ImageFileInfo()
            {
                Id = (long)dr[HuiChuan.MaterialMcLogo.LogoId],
                Md5 = (string)dr[HuiChuan.LogosMd5.MD5],
                Extension = (string)dr[HuiChuan.LogosMd5.Extension],
                Name = (string)dr[HuiChuan.MaterialMcLogo.LogoName],
                Height = 200,
                Width = 200,
                FullFile = Path.Combine(materialPath, dr[HuiChuan.LogosMd5.MD5] + ".jpg" + dr[HuiChuan.LogosMd5.Extension])
            });
        }
        /// <summary>
        /// 更新计划出价类型
        /// </summary>
        /// <param name="item"></param>
        public void UpdatePlanOutType(PlanInfo item)
        {
            // The lambda captures item and builds an update on PlanBidType limited to rows whose
            // PlanId equals item.PlanId.Value; p comes from AddUpdateCommand, and this call goes
            // through m_DB rather than DB.
            this.m_DB.ExecuteNonQuery(new AddUpdateCommand(p => { return HuiChuan.PlanBidType.Update(p, HuiChuan.PlanBidType.PlanId == item.PlanId.Value); }));
        }
    }
}
