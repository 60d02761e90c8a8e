/*
 * Reads material and video records through the data layer and turns each result row into a plain
 * model object. Material names are filtered by platform on the main database. Video lookups either
 * select every id, or select by name joined with MD5 rows and run against the account's database.
 * Each method returns null rather than an empty list when no rows come back.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using Prilarix.HuiChuan.Helper;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using XiaoLu = Prilarix.Data.V3.MainDatabase; // the per-user main database: MaterialNames, GetDBIndex()

    public class BAdmaterial
    {
        /// <summary>
        /// Evaluated on each access, so every query in GetMaterialName asks for the current index
        /// instead of holding one captured earlier.
        /// </summary>
        private static DBIndex DBIndex { get => XiaoLu.GetDBIndex(); }

        /// <summary>
        /// An empty result and a cancellation both come back as null, so callers cannot tell them
        /// apart from the return value; a cancel seen inside the loop discards the rows already
        /// read.
        /// </summary>
        public static List<MaterialName> GetMaterialName(int plat, TaskQueueState aTask = null)
        {
            var list = new List<MaterialName>();
            // Plat is selected as well, but only the name and MD5 are copied into each
            // MaterialName.
            var cmd = XiaoLu.MaterialNames.Select(XiaoLu.MaterialNames.Material_Name, XiaoLu.MaterialNames.MD5, XiaoLu.MaterialNames.Plat);
            cmd.WhereBuilder = XiaoLu.MaterialNames.Plat == plat;
            cmd.GetSqlText(DBIndex);
            var MCMateriadReader = cmd.ExecuteDataReader(DBIndex);
            if (MCMateriadReader == null || MCMateriadReader.Count == 0)
            {
                return null;
            }
            if (aTask != null && aTask.TaskCancel)
            {
                return null;
            }
            foreach (var item in MCMateriadReader.Read())
            {
                if (aTask != null && aTask.TaskCancel)
                {
                    return null;
                }
                list.Add(new MaterialName
                {
                    MD5 = item[XiaoLu.MaterialNames.MD5].ToString(),
                    Material_Name = item[XiaoLu.MaterialNames.Material_Name].ToString()
                });
            }
            return list;
        }
        public static List<string> GetVideoIds(long accid)
        {
            if (accid <= 0)
            {
                return null;
            }
            var cmd = HuiChuan.MaterialMcVideo.Select(HuiChuan.MaterialMcVideo.HcVideoId);
            var videoIds = new List<string>();
            var createImageReader = cmd.ExecuteDataReader(XiaoLu.GetDBIndex());
            if (createImageReader.Count == 0)
            {
                return null;
            }
            foreach (var item in createImageReader.Read())
            {
                videoIds.Add(item[HuiChuan.MaterialMcVideo.HcVideoId].ToString());
            }
            return videoIds;
        }
        public static List<VideoFileInfo> GetVideoContent(long accid, string vName)
        {
            if (accid <= 0)
            {
                return null;
            }
            var imageInfo = HuiChuan.MaterialMcVideo.Select(HuiChuan.MaterialMcVideo.HcVideoId, HuiChuan.MaterialMcVideo.VideoName,
               HuiChuan.MaterialMcVideo.VideoUrl, HuiChuan.MaterialMcVideo.AuditState, HuiChuan.VideosMd5.MD5);
            // Inner join: a video with no VideosMd5 row is left out, and one with several MD5 rows
            // yields one entry per row.
            imageInfo.InnerJoin(HuiChuan.VideosMd5, new ColumnPair(HuiChuan.MaterialMcVideo.HcVideoId, HuiChuan.VideosMd5.HcVideoId));
            // Exact match on the name, so several videos sharing that name all come back.
            imageInfo.WhereBuilder = HuiChuan.MaterialMcVideo.VideoName == vName;
            imageInfo.GetSqlText(XiaoLu.GetDBIndex());
            var content = new List<VideoFileInfo>();
            // Runs against the index derived from the account id rather than the main database
            // index.
            var dataInfoReader = imageInfo.ExecuteDataReader(DBKeyHelper.GetDBIndex(accid));
            if (dataInfoReader.Count == 0)
            {
                return null;
            }
            foreach (var item in dataInfoReader.Read())
            {
                content.Add(new VideoFileInfo
                {
                    Id = (int)item[HuiChuan.MaterialMcVideo.HcVideoId],
                    Name = item[HuiChuan.MaterialMcVideo.VideoName].ToString(),
                    Url = item[HuiChuan.MaterialMcVideo.VideoUrl].ToString(),
                    AuditState = (EAuditStatus)(int)item[HuiChuan.MaterialMcVideo.AuditState],
                    Md5 = item[HuiChuan.VideosMd5.MD5].ToString()
                });
            }
            return content;
        }
    }
}
