/*
 * Stores and reads rows in the TouTiao material tables: sites, negative-word lists for groups and
 * plans, landing groups, event assets, third-party sites, and image and video MD5 records. Each
 * add method turns every input object into one row of column/value pairs through a private
 * Create...Parameters helper, batches the rows into a single Insert command and runs it with the
 * connection auth from GetDataAuth. Delete methods build a filter on an id column, and an empty id
 * array adds no condition. The list methods select columns, run a data reader and map each row
 * back into a model. The video detail query joins MD5 records onto video rows and builds local
 * file paths from them.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
using ImageMd5Info = QuaveNor.Toutiao.Model.ImageMd5Info;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using TouTiao = Prilarix.Data.V3.TouTiao;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToolsSiteListInfo_AddArrayEvent(Auth auth, Site[] infoArray)
        {
            // The rows are collected first so that the whole array goes to the database in one
            // Insert and one ExecuteNonQuery call, not one call per site.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateSiteParameters(info));
            }

            // GetDataAuth(auth) turns the caller's auth into what the command needs to execute,
            // and its int result is passed straight back to the caller. Unlike the two delete
            // methods, this insert does not check auth.Plat.
            return TouTiao.MaterialSite.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateSiteParameters(Site c)
        {
            // Maps one Site onto the MaterialSite columns, one Add per column with the same
            // trailing false flag.
            var p = new ParameterArray();
            p.Add(TouTiao.MaterialSite.SiteId, c.SiteId, false);
            p.Add(TouTiao.MaterialSite.Name, c.Name, false);
            p.Add(TouTiao.MaterialSite.Status, c.Status, false);
            p.Add(TouTiao.MaterialSite.SiteType, c.SiteType, false);
            p.Add(TouTiao.MaterialSite.FunctionType, c.FunctionType, false);
            p.Add(TouTiao.MaterialSite.Thumbnail, c.Thumbnail, false);
            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MaterialSiteInfo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // This check uses QuaveNor.EPlatform, not the Prilarix.Common.EPlatform that the
            // file's EPlatform alias points to. Any other platform returns 0 without building or
            // running a command.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao) return 0;

            var where = new WhereBuilder();
            // The overloaded == on the column returns a filter over all the given ids, not a bool.
            // For ids {5, 9}, SiteId is matched against the Value list [5, 9]. When ids is empty,
            // no condition is added and the WhereBuilder goes to Delete with no conditions.
            if (ids.Length != 0) where.And(TouTiao.MaterialSite.SiteId == ids.Select(c => (Value)c).ToArray());

            return TouTiao.MaterialSite.Delete(where).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupPrivativeWordInfo_AddArrayEvent(Auth auth, CampaignsPrivative[] infoArray)
        {
            // Writes the same GroupPrivativeWord table as
            // GroupListPrivativeWordInfo_AddArrayEvent, but from CampaignsPrivative models.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateCampaignPrivativeParameters(info));
            }

            return TouTiao.GroupPrivativeWord.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateCampaignPrivativeParameters(CampaignsPrivative c)
        {
            var p = new ParameterArray();
            // The model's CampaignId is stored in the GroupId column, so a campaign in the model
            // is a group in this table.
            p.Add(TouTiao.GroupPrivativeWord.GroupId, c.CampaignId, false);
            p.Add(TouTiao.GroupPrivativeWord.PhraseWords, c.PhraseWords, false);
            p.Add(TouTiao.GroupPrivativeWord.PreciseWords, c.PreciseWords, false);
            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupListPrivativeWordInfo_AddArrayEvent(Auth auth, CampaignSuccessList[] infoArray)
        {
            // Fills GroupPrivativeWord from CampaignSuccessList results, which keep their word
            // lists under a nested SuccessWords object.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateCampaignSuccessParameters(info));
            }

            return TouTiao.GroupPrivativeWord.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateCampaignSuccessParameters(CampaignSuccessList c)
        {
            var p = new ParameterArray();
            p.Add(TouTiao.GroupPrivativeWord.GroupId, c.CampaignId, false);
            // When SuccessWords is null, only GroupId is added, so that row carries no PhraseWords
            // or PreciseWords parameters.
            if (c.SuccessWords != null)
            {
                p.Add(TouTiao.GroupPrivativeWord.PhraseWords, c.SuccessWords.PhraseWords, false);
                p.Add(TouTiao.GroupPrivativeWord.PreciseWords, c.SuccessWords.PreciseWords, false);
            }

            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanPrivativeWordInfo_AddArrayEvent(Auth auth, AdsPrivative[] infoArray)
        {
            // Same batching as the group version, but into PlanPrivativeWord, keyed by plan.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateAdPrivativeParameters(info));
            }

            return TouTiao.PlanPrivativeWord.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateAdPrivativeParameters(AdsPrivative c)
        {
            var p = new ParameterArray();
            // The model's AdId is stored in the PlanId column.
            p.Add(TouTiao.PlanPrivativeWord.PlanId, c.AdId, false);
            p.Add(TouTiao.PlanPrivativeWord.PhraseWords, c.PhraseWords, false);
            p.Add(TouTiao.PlanPrivativeWord.PreciseWords, c.PreciseWords, false);
            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddLandingGroupInfoEvent_AddArrayEvent(Auth auth, LandingGroupInfo[] infoArray)
        {
            // One MaterialLandingGroup row per LandingGroupInfo, all inserted by a single command.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateLandingGroupParameters(info));
            }

            return TouTiao.MaterialLandingGroup.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateLandingGroupParameters(LandingGroupInfo c)
        {
            var p = new ParameterArray();
            p.Add(TouTiao.MaterialLandingGroup.GroupId, c.GroupId, false);
            p.Add(TouTiao.MaterialLandingGroup.GroupTitle, c.GroupTitle, false);
            p.Add(TouTiao.MaterialLandingGroup.GroupUrl, c.GroupUrl, false);
            p.Add(TouTiao.MaterialLandingGroup.GroupStatus, c.GroupStatus, false);
            p.Add(TouTiao.MaterialLandingGroup.GroupFlowType, c.GroupFlowType, false);
            // Sites is passed as the model holds it, with no conversion here.
            p.Add(TouTiao.MaterialLandingGroup.Sites, c.Sites, false);
            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddListEventAssetsEvent_AddArrayEvent(Auth auth, ToolsEventAssetsInfo[] infoArray)
        {
            // One MaterialEventAssets row per ToolsEventAssetsInfo, all inserted by a single
            // command.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateEventAssetParameters(info));
            }

            return TouTiao.MaterialEventAssets.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateEventAssetParameters(ToolsEventAssetsInfo c)
        {
            var p = new ParameterArray();
            p.Add(TouTiao.MaterialEventAssets.AssetId, c.AssetId, false);
            p.Add(TouTiao.MaterialEventAssets.AssetName, c.AssetName, false);
            p.Add(TouTiao.MaterialEventAssets.AssetType, c.AssetType, false);
            p.Add(TouTiao.MaterialEventAssets.AppType, c.AppType, false);
            // The DownloadUrl column takes the model property spelled DownlaodUrl.
            p.Add(TouTiao.MaterialEventAssets.DownloadUrl, c.DownlaodUrl, false);
            p.Add(TouTiao.MaterialEventAssets.AppId, c.AppId, false);
            p.Add(TouTiao.MaterialEventAssets.PackageId, c.PackageId, false);
            p.Add(TouTiao.MaterialEventAssets.PackageName, c.PackageName, false);
            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, SiteList[] infoArray)
        {
            // Despite its name, ListEvent writes rather than reads. It inserts SiteList items into
            // MaterialThirdSite.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateThirdSiteParameters(info));
            }

            return TouTiao.MaterialThirdSite.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray CreateThirdSiteParameters(SiteList c)
        {
            var p = new ParameterArray();
            p.Add(TouTiao.MaterialThirdSite.SiteId, c.SiteId, false);
            p.Add(TouTiao.MaterialThirdSite.Name, c.Name, false);
            p.Add(TouTiao.MaterialThirdSite.AuditStatus, c.AuditStatus, false);
            p.Add(TouTiao.MaterialThirdSite.Thumbnail, c.Thumbnail, false);
            p.Add(TouTiao.MaterialThirdSite.Url, c.Url, false);
            p.Add(TouTiao.MaterialThirdSite.CreateTime, c.CreateTime, false);
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MaterialEventAssetsInfo_DeleteArrayEvent(Auth auth, params long[] ids)
        {
            // Same platform gate as the site delete. Other platforms get 0 and no database call.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao) return 0;

            var where = new WhereBuilder();
            // With ids {7}, rows whose AssetId matches 7 are targeted. An empty ids array adds no
            // condition.
            if (ids.Length != 0) where.And(TouTiao.MaterialEventAssets.AssetId == ids.Select(c => (Value)c).ToArray());
            return TouTiao.MaterialEventAssets.Delete(where).ExecuteNonQuery(GetDataAuth(auth));
        }

        //头条图片MD5 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddImageTtMd5ArrayEvent(Auth auth, ImageMd5Info[] infoArray)
        {
            // Batches image MD5 records into ImagesMd5, one row per ImageMd5Info.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateImageMd5Parameters(info));
            }

            return TouTiao.ImagesMd5.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray CreateImageMd5Parameters(ImageMd5Info c)
        {
            // MaterialId and Id are stored side by side. The list method reads both back.
            var p = new ParameterArray();
            p.Add(TouTiao.ImagesMd5.MaterialId, c.MaterialId, false);
            p.Add(TouTiao.ImagesMd5.Id, c.Id, false);
            p.Add(TouTiao.ImagesMd5.MD5, c.Md5, false);
            p.Add(TouTiao.ImagesMd5.Extension, c.Extension, false);
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageTtMd5ArrayEvent(Auth auth, object[] ids, bool isEqual = true)
        {
            // There is no platform check here. An empty ids array passes null as the filter, and
            // otherwise MaterialId is matched against every id cast to Value.
            return TouTiao.ImagesMd5
                .Delete(ids.Length == 0
                    ? null
                    : TouTiao.ImagesMd5.MaterialId == ids.Select(c => (Value)c).ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> ListImageTtMd5ArrayEvent(Auth auth, params long[] materialIds)
        {
            // Only these four columns are read back, and each is mapped onto the ImageMd5Info of
            // the same name.
            var cmd = TouTiao.ImagesMd5.Select(TouTiao.ImagesMd5.MaterialId, TouTiao.ImagesMd5.MD5,
                TouTiao.ImagesMd5.Extension, TouTiao.ImagesMd5.Id);
            // materialIds is compared directly, without the Value cast that the delete methods
            // use.
            cmd.WhereBuilder = TouTiao.ImagesMd5.MaterialId == materialIds;
            var reader = cmd.ExecuteDataReader(GetDataAuth(auth));
            // A null reader gives an empty list rather than null, so callers can enumerate the
            // result without a check.
            if (reader == null) return new List<ImageMd5Info>();
            var list = new List<ImageMd5Info>();
            foreach (var detail in reader.Read())
            {
                // MaterialId is cast to string before MyConvert.ToLong, so a non-string, non-null
                // value in that column would throw InvalidCastException here.
                list.Add(new ImageMd5Info()
                {
                    Id = detail[TouTiao.ImagesMd5.Id].ToString(),
                    MaterialId = MyConvert.ToLong((string)detail[TouTiao.ImagesMd5.MaterialId]),
                    Md5 = detail[TouTiao.ImagesMd5.MD5].ToString(),
                    Extension = detail[TouTiao.ImagesMd5.Extension].ToString(),
                });
            }

            return list;
        }

        //头条视频md5
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddVideoTtMd5ArrayEvent(Auth auth, VideoMd5Info[] infoArray)
        {
            // Batches video MD5 records into VideosMd5. Unlike the image records, these also carry
            // a CoverExtension.
            var list = new List<Parameters>();
            foreach (var info in infoArray)
            {
                list.Add(CreateVideoMd5Parameters(info));
            }

            return TouTiao.VideosMd5.Insert(list.ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CreateVideoMd5Parameters(VideoMd5Info c)
        {
            var p = new ParameterArray();
            // MaterialId and Id are written here, and ListVideoTtMd5DetailEvent later joins on Id.
            p.Add(TouTiao.VideosMd5.MaterialId, c.MaterialId, false);
            p.Add(TouTiao.VideosMd5.Id, c.Id, false);
            p.Add(TouTiao.VideosMd5.MD5, c.Md5, false);
            p.Add(TouTiao.VideosMd5.Extension, c.Extension, false);
            p.Add(TouTiao.VideosMd5.CoverExtension, c.CoverExtension, false);
            return p.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoTtMd5ArrayEvent(Auth auth, long[] ids, bool isEqual = true)
        {
            // Mirrors DeleteImageTtMd5ArrayEvent: null filter for an empty array, otherwise
            // MaterialId matched against all ids.
            return TouTiao.VideosMd5
                .Delete(ids.Length == 0
                    ? null
                    : TouTiao.VideosMd5.MaterialId == ids.Select(c => (Value)c).ToArray()).ExecuteNonQuery(GetDataAuth(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoMd5Info> ListVideoTtMd5ArrayEvent(Auth auth, params long[] ids)
        {
            // Id is not selected here, so the VideoMd5Info objects built below leave Id unset.
            var cmd = TouTiao.VideosMd5.Select(TouTiao.VideosMd5.MaterialId, TouTiao.VideosMd5.MD5,
                TouTiao.VideosMd5.Extension, TouTiao.VideosMd5.CoverExtension);
            cmd.WhereBuilder = TouTiao.VideosMd5.MaterialId == ids;
            var reader = cmd.ExecuteDataReader(GetDataAuth(auth));
            // Unlike the image list, this also returns early when the reader reports zero rows.
            if (reader == null || reader.Count == 0) return new List<VideoMd5Info>();
            var list = new List<VideoMd5Info>();

            foreach (var detail in reader.Read())
            {
                // MaterialId goes through a string cast and MyConvert.ToLong. The other three
                // fields go through ToString.
                list.Add(new VideoMd5Info()
                {
                    MaterialId = MyConvert.ToLong((string)detail[TouTiao.VideosMd5.MaterialId]),
                    Md5 = detail[TouTiao.VideosMd5.MD5].ToString(),
                    Extension = detail[TouTiao.VideosMd5.Extension].ToString(),
                    CoverExtension = detail[TouTiao.VideosMd5.CoverExtension].ToString()
                });
            }

            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoFileInfo> ListVideoTtMd5DetailEvent(Auth auth, BrilaViaKeyType sKeyType, params object[] ids)
        {
            // The select mixes MaterialVideo and VideosMd5 columns. The left join below supplies
            // the VideosMd5 ones, matched on Id.
            var cmd = TouTiao.MaterialVideo.Select(TouTiao.MaterialVideo.MaterialId,
                TouTiao.MaterialVideo.Id, TouTiao.VideosMd5.MD5, TouTiao.VideosMd5.Extension,
                TouTiao.VideosMd5.CoverExtension, TouTiao.MaterialVideo.Filename,
                TouTiao.MaterialVideo.Duration, TouTiao.MaterialVideo.Width, TouTiao.MaterialVideo.Height,
                TouTiao.MaterialVideo.Format, TouTiao.MaterialVideo.BitRate, TouTiao.MaterialVideo.CreateTime,
                TouTiao.MaterialVideo.Source, TouTiao.MaterialVideo.Size, TouTiao.MaterialVideo.Url);
            // A left join keeps video rows that have no MD5 record. For those rows, the MD5
            // columns come from no matching record.
            cmd.LeftJoin(TouTiao.VideosMd5,
                new ColumnPair(TouTiao.MaterialVideo.Id, TouTiao.VideosMd5.Id));
            // The type of the first element decides how the whole array is read. A mix of strings
            // and longs makes the string casts below throw.
            if (ids.Length != 0)
            {
                // String ids are matched against the MD5, Id or Url column, depending on sKeyType.
                // Any other sKeyType leaves the query unfiltered.
                if (ids[0].GetType() == typeof(string))
                {
                    if (sKeyType == BrilaViaKeyType.Md5)
                    {
                        cmd.WhereBuilder = TouTiao.VideosMd5.MD5 == ids.Select(c => (string)c).ToArray();
                    }
                    else if (sKeyType == BrilaViaKeyType.Id)
                    {
                        cmd.WhereBuilder = TouTiao.MaterialVideo.Id == ids.Select(c => (string)c).ToArray();
                    }
                    else if (sKeyType == BrilaViaKeyType.Url)
                    {
                        cmd.WhereBuilder = TouTiao.MaterialVideo.Url == ids.Select(c => (string)c).ToArray();
                    }
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    // Long ids are turned into their string form before the MaterialId match, so
                    // {12L, 34L} becomes ["12", "34"]. A boxed int or any other type matches
                    // neither branch, and no filter is set.
                    cmd.WhereBuilder = TouTiao.MaterialVideo.MaterialId == ids.Select(c => c.ToString()).ToArray();
                }
            }

            var reader = cmd.ExecuteDataReader(GetDataAuth(auth));
            if (reader == null) return new List<VideoFileInfo>();
            // The folder is looked up once per call with Prilarix.Common.EPlatform.Toutiao and the
            // video folder type, then shared by every row's paths.
            var path = GetUserMaterialPath_Event(EPlatform.Toutiao, EForderType.Video);

            var list = new List<VideoFileInfo>();
            foreach (var detail in reader.Read())
            {
                // These three values are read into locals because they feed both the model fields
                // and the two file paths below.
                var md5 = detail[TouTiao.VideosMd5.MD5].ToString();
                var extension = detail[TouTiao.VideosMd5.Extension].ToString();
                var coverExtension = detail[TouTiao.VideosMd5.CoverExtension].ToString();
                // FullFile is md5 plus ".extension" only when extension is non-empty, so md5 "abc"
                // with "mp4" gives abc.mp4, and with "" gives abc. ThumbnailImagePath always
                // inserts the dot, so coverExtension "jpg" gives abc.jpg and "" gives "abc.".
                // Duration, Width, Height and Size use the same string-cast conversion as
                // MaterialId.
                list.Add(new VideoFileInfo()
                {
                    MaterialId = MyConvert.ToLong((string)detail[TouTiao.MaterialVideo.MaterialId]),
                    Id = detail[TouTiao.MaterialVideo.Id].ToString(),
                    Md5 = md5,
                    Extension = extension,
                    CoverExtension = coverExtension,
                    Duration = MyConvert.ToInt((string)detail[TouTiao.MaterialVideo.Duration]),
                    Name = detail[TouTiao.MaterialVideo.Filename].ToString(),
                    FullFile = Path.Combine(path,
                        $"{md5}{(string.IsNullOrEmpty(extension) ? "" : $".{extension}")}"),
                    ThumbnailImagePath = Path.Combine(path, $"{md5}.{coverExtension}"),
                    Width = MyConvert.ToInt((string)detail[TouTiao.MaterialVideo.Width]),
                    Height = MyConvert.ToInt((string)detail[TouTiao.MaterialVideo.Height]),
                    Size = MyConvert.ToLong((string)detail[TouTiao.MaterialVideo.Size]),
                    VideoUrl = (string)detail[TouTiao.MaterialVideo.Url],
                });
            }

            // One entry per joined row. A video with several matching MD5 records appears once per
            // match.
            return list;
        }
    }
}
