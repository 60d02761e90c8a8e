using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.SEM.Model;
using Prilarix.Login.V4;
using System.Collections.Generic;
using System.Linq;

// Moved word for word from UploadManager.Constructors.cs (the image segment upload that .Adgroups reaches).
namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// Uploads one batch of image segments for the given user. On success it rewrites each
        /// local segment's temporary id and editor fields with the platform's values. ids lists the
        /// local segment ids in the same order as the segments in imageAdd.
        /// </summary>
        private void ImageUpload(ImageSegmentAdd imageAdd, long _userId, List<long> ids)
        {
            // Both tables' updates for every segment are collected here and run in one call after
            // the loop.
            var commands = new List<Command>();
            var result = ImageSegment.Add(_userId, imageAdd);
            // When the platform reports any failure, only the first failure is logged, and nothing
            // is written to the database for the whole batch, including segments that may have
            // succeeded.
            if (result.Fails.Length > 0)
            {
                // The three dash arguments fill the log columns that have no value for an image
                // segment.
                _progressPlan.WriteLog(
                            EMaterialType.材料.GetAttachBinderData(),
                            result.Fails[0].ToString(),
                            "－",
                            "－",
                            "－");
            }
            else
            {
                // The returned images are downloaded before the database rows are updated, so each
                // ImageLoaclPath can be written in the same pass.
                Download.DownImage(result);

                var ss = result.Datas;

                // i and j always advance together, so j is the same index as i. Both name the
                // position shared by the returned data and the local id list.
                for (int i = 0, j=0; i < ss.Length; i++,j++)
                {
                    // Result rows and ids are paired by position: the i-th returned segment
                    // replaces the local row whose SegmentId is ids[i]. The ids list must be in
                    // the same order as the segments in imageAdd, and at least as long as
                    // result.Datas, or the indexer throws.
                    commands.Add(Sem.ImageSegmentList.Update(
                        Sem.ImageSegmentList.SegmentId == ss[i].SegmentId)
                        .Where(Sem.ImageSegmentList.SegmentId == ids[j]));
                    // The WHERE still matches the old local id, because this update sets SegmentId
                    // itself. The list update above has already been queued for the same id.
                    // Matching on ss[i].SegmentId would find no editor row.
                    commands.Add(Sem.ImageSegmentEditor.Update(
                        Sem.ImageSegmentEditor.AuditStatus == ss[i].AuditStatus,
                        Sem.ImageSegmentEditor.Desc == MyJson.SerializeObject(ss[i].Desc),
                        Sem.ImageSegmentEditor.ReasonText == ss[i].ReasonText,
                        Sem.ImageSegmentEditor.SegmentId == ss[i].SegmentId,
                        Sem.ImageSegmentEditor.SegmentSign == ss[i].SegmentSign,
                        Sem.ImageSegmentEditor.SegmentType == ss[i].SegmentType,
                        Sem.ImageSegmentEditor.Status == ss[i].Status,
                        Sem.ImageSegmentEditor.Url == ss[i].Url,
                        Sem.ImageSegmentEditor.ImageLocalpath == ss[i].ImageLoaclPath,
                        Sem.ImageSegmentEditor.Tag == 0
                        ).Where(Sem.ImageSegmentEditor.SegmentId == ids[j]));
                }

                // Commands are sent together in one ExecuteNonQuery call. When the platform
                // returns no data, the database is not touched.
                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_db, commands.ToArray());
                }
            }
        }
    }
}
