// The row readers and the custom creative list that IdeaDal.GetIdeaMain calls, which no part holds:
// written from those calls, on the V3 TouTiao Idea and IdeaList tables.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;
using CreativeService = global::QuaveNor.Toutiao.Api.CreativeService;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client
{
    internal partial class IdeaDal
    {
        private static string ToStr(object value)
            => value == null || value is DBNull ? null : value.ToString();

        private static int? ToInt(object value)
            => MyConvert.ToNullableInt(ToStr(value));

        private static long? ToLong(object value)
        {
            var text = ToStr(value);
            return string.IsNullOrEmpty(text) ? null : MyConvert.ToLong(text, 0L);
        }

        /// <summary>A list stored as JSON text; an empty column gives null.</summary>
        private static List<T> ParseList<T>(object value)
        {
            var text = ToStr(value);
            return string.IsNullOrEmpty(text) ? null : MyJson.Deserialize<List<T>>(text);
        }

        /// <summary>
        /// The custom creatives of a plan (one of them when ideaId is not 0): each with its id, mode,
        /// title and its image or video.
        /// </summary>
        internal static List<CreativeService.CustomCreativeList> GetCreativeList(long accountId, long planId, long ideaId)
        {
            var where = new WhereBuilder();
            where.And(TouTiaoDb.IdeaList.PlanId == planId);
            if (ideaId != 0)
                where.And(TouTiaoDb.IdeaList.IdeaId == ideaId);
            var cmd = TouTiaoDb.Idea.Select(TouTiaoDb.Idea.IdeaId, TouTiaoDb.Idea.ImageMode, TouTiaoDb.Idea.Title,
                TouTiaoDb.Idea.ImageId, TouTiaoDb.Idea.ImageIds, TouTiaoDb.Idea.Videoid);
            cmd.WhereBuilder = where;
            cmd.InnerJoin(TouTiaoDb.IdeaList, new ColumnPair(TouTiaoDb.Idea.IdeaId, TouTiaoDb.IdeaList.IdeaId));
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            var creatives = new List<CreativeService.CustomCreativeList>();
            if (reader == null)
                return creatives;
            foreach (var row in reader.Read())
            {
                var creative = new CreativeService.CustomCreativeList
                {
                    CreativeId = ToLong(row[TouTiaoDb.Idea.IdeaId]),
                    TitleMaterial = new CreativeService.TitleMaterial { title = ToStr(row[TouTiaoDb.Idea.Title]) }
                };
                var mode = ToInt(row[TouTiaoDb.Idea.ImageMode]);
                if (mode != null)
                    creative.ImageMode = (QuaveNor.Toutiao.EMaterialType1)mode.Value;
                var videoId = ToStr(row[TouTiaoDb.Idea.Videoid]);
                var imageIds = ParseList<string>(row[TouTiaoDb.Idea.ImageIds]) ?? new List<string> { ToStr(row[TouTiaoDb.Idea.ImageId]) };
                if (!string.IsNullOrEmpty(videoId))
                    creative.VideoMaterial = new CreativeService.VideoMaterial
                    {
                        ImageInfo = new CreativeService.ImageInfo { ImageId = ToStr(row[TouTiaoDb.Idea.ImageId]) },
                        video_info = new CreativeService.VideoInfo { VideoId = videoId }
                    };
                else
                    creative.ImageMaterials = imageIds.Where(id => !string.IsNullOrEmpty(id))
                        .Select(id => new CreativeService.ImageMaterials { ImageInfo = new CreativeService.ImageInfo { ImageId = id } }).ToList();
                creatives.Add(creative);
            }
            return creatives;
        }
    }
}
