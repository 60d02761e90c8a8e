// Two handlers that 025 DataManager.Init hooks and no DataMethods file held, written from that caller:
// the keyword report save (QuaveNor.Toutiao.Report.KeywordEvent; it is GetKeywordParameter's caller, in
// the form of SearchwordReportEvent) and the image lookup (QuaveNor.Toutiao.File.GetImageMd5DetailEvent,
// in the form of ListVideoTtMd5DetailEvent, as the QianChuan store's 023 DataMethods.Md5Detail has it).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using EPlatform = Prilarix.Common.EPlatform;
using TouTiao = Prilarix.Data.V3.TouTiao;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// 关键词报告上报: the keywords are saved first (InsertIgnoreNull keeps stored values where a new
        /// field is empty), then the report rows; -1 when the keyword save fails, 0 for an empty batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordReportEvent(Auth auth, QuaveNor.Toutiao.Model.KeywordReport[] infoArray)
        {
            List<Parameters> reports = new List<Parameters>();
            List<Parameters> keywords = new List<Parameters>();
            foreach (QuaveNor.Toutiao.Model.KeywordReport item in infoArray)
            {
                reports.Add((Parameters)GetKeywordParameter(item, out ParameterArray key));
                keywords.Add((Parameters)key);
            }
            if (reports.Count == 0) return 0;
            if (TouTiao.KeywordList.InsertIgnoreNull(keywords.ToArray()).ExecuteNonQuery(GetSdkAuth(auth)) < 0) return -1;
            return TouTiao.KeywordReport.Insert(reports.ToArray()).ExecuteNonQuery(GetSdkAuth(auth));
        }

        /// <summary>
        /// The stored images with their local files. String ids are MD5s or image ids as keyType says;
        /// long ids are material ids; no ids gives every image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, BrilaViaKeyType keyType, params object[] ids)
        {
            Command cmd = TouTiao.MaterialImage.Select(TouTiao.MaterialImage.MaterialId, TouTiao.MaterialImage.Id,
                TouTiao.ImagesMd5.MD5, TouTiao.ImagesMd5.Extension, TouTiao.MaterialImage.Filename,
                TouTiao.MaterialImage.Width, TouTiao.MaterialImage.Height, TouTiao.MaterialImage.Size);
            cmd.LeftJoin(TouTiao.ImagesMd5, new ColumnPair(TouTiao.MaterialImage.Id, TouTiao.ImagesMd5.Id));
            if (ids != null && ids.Length != 0)
            {
                if (ids[0] is string)
                {
                    if (keyType == BrilaViaKeyType.Md5)
                    {
                        cmd.WhereBuilder = TouTiao.ImagesMd5.MD5 == ids.Select(c => (string)c).ToArray();
                    }
                    else if (keyType == BrilaViaKeyType.Id)
                    {
                        cmd.WhereBuilder = TouTiao.MaterialImage.Id == ids.Select(c => (string)c).ToArray();
                    }
                }
                else if (ids[0] is long)
                {
                    cmd.WhereBuilder = TouTiao.MaterialImage.MaterialId == ids.Select(c => c.ToString()).ToArray();
                }
            }

            DataReader reader = cmd.ExecuteDataReader(GetDataAuth(auth));
            if (reader == null) return new List<ImageFileInfo>();
            string path = GetUserMaterialPath_Event(EPlatform.Toutiao, EForderType.Image);

            List<ImageFileInfo> list = new List<ImageFileInfo>();
            foreach (DataReaderItem detail in reader.Read())
            {
                string md5 = detail[TouTiao.ImagesMd5.MD5].ToString();
                string extension = detail[TouTiao.ImagesMd5.Extension].ToString();
                list.Add(new ImageFileInfo()
                {
                    MaterialId = MyConvert.ToLong(detail[TouTiao.MaterialImage.MaterialId]),
                    Id = detail[TouTiao.MaterialImage.Id].ToString(),
                    Md5 = md5,
                    Extension = extension,
                    FileName = detail[TouTiao.MaterialImage.Filename].ToString(),
                    Width = MyConvert.ToInt(detail[TouTiao.MaterialImage.Width]),
                    Height = MyConvert.ToInt(detail[TouTiao.MaterialImage.Height]),
                    Size = MyConvert.ToLong(detail[TouTiao.MaterialImage.Size]),
                    FullFile = Path.Combine(path, $"{md5}{(string.IsNullOrEmpty(extension) ? "" : $".{extension}")}"),
                });
            }

            return list;
        }
    }
}
