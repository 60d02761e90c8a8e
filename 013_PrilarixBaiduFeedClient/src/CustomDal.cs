/*
 * Looks up OCPC packages, deep-optimization settings, landing pages, video poster images and
 * article tags in the V3 tables, and creates landing pages and images on Baidu through the
 * QuaveNor feed API. Each query method builds a column list and a WhereBuilder, runs on a database
 * index from DBKeyHelper or XiaoLu, and maps the rows into UI or model items. GetPosterImages
 * treats the local ExtractImageManage table as a cache that it fills from Baidu on a miss. Six of
 * the eight methods catch exceptions, log them through GlobalClass.MyLog and return null or the
 * list built so far; CreateCustomMp and DownloadAndUploadMaterial let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls;

namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// 自定义DAL
    /// </summary>
    internal partial class CustomDal
    {
        #region OCPC
        /// <summary>
        /// 获取OCPC包名称
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="transType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<JwComboBoxItem> GetOcpcPackages(long userId, int transType)
        {
            // Any exception while querying or mapping rows is logged and turned into a null
            // result, so callers must handle null.
            try
            {
                // The five columns read here are exactly those the mapping below uses; the loop
                // reads nothing else.
                var sqlColumns = new SqlColumn[] { Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.AppTransId, Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransName, Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransFrom, Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.DeepTransTypes, Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransTypes };
                var wBuilder = new WhereBuilder();
                // Packages whose TransStatus equals 2 are left out of the result.
                wBuilder.And(Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransStatus != 2);
                // TransTypes is compared through the library's * operator with four patterns that
                // place transType next to a comma or a %2c: for transType 3 they are ",3",
                // "%2c3%2c", "%2c3" and "3%2c".
                wBuilder.And(Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransTypes * new Value[] { new Value("," + transType + "")
                    , new Value("%2c" + transType + "%2c"), new Value("%2c" + transType), new Value(transType + "%2c") });

                // The null-conditional calls make a missing reader or row set end up as null,
                // which the next check handles.
                var reader = Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.Select(sqlColumns)
                    .SetWhereBuilder(wBuilder).ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))?.Read()?.ToList();
                // Callers get null, not an empty list, when no package matches.
                if (reader == null || reader.Count == 0)
                    return null;

                var data = new List<JwComboBoxItem>();
                foreach (var rItem in reader)
                {
                    // Key is the AppTransId and Value the display name, while Tag carries
                    // TransTypes as Key, DeepTransTypes as Value and TransFrom as Tag, so the
                    // selected item holds all five columns.
                    data.Add(new JwComboBoxItem()
                    {
                        Key = rItem[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.AppTransId].ToString(),
                        Value = rItem[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransName].ToString(),
                        Tag = new KeyValueItem()
                        {
                            Key = rItem[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransTypes].ToString(),
                            Value = rItem[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.DeepTransTypes].ToString(),
                            Tag = rItem[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.TransFrom].ToString(),
                        }
                    });
                }
                return data;
            }
            catch (Exception ex)
            {
                // Logged together with the exception; the null return matches the empty-result
                // case.
                GlobalClass.MyLog.Error("获取OCPC包名称错误", ex);
                return null;
            }
        }
        #endregion

        #region 深度优化
        /// <summary>
        /// 获取深度优化
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="appTransId"></param>
        /// <returns>Key=是否开启,Value=转换类型</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static KeyValueItem GetDeepOptimization(long userId, long? appTransId)
        {
            try
            {
                // Only AppTransId and DeepTransTypes are read, because the result is built from
                // DeepTransTypes alone.
                var sqlColumns = new SqlColumn[] { Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.AppTransId, Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.DeepTransTypes };
                var wBuilder = new WhereBuilder();
                // A null appTransId is passed straight into the comparison, and the library
                // decides how that filter is written.
                wBuilder.And(Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.AppTransId == appTransId);
                // FirstOrDefault on the row set is null when nothing matches, and
                // GetValueOrDefault then gives a default row whose Data is null.
                var dataReader = (Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.Select(sqlColumns)
                    .SetWhereBuilder(wBuilder).ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))
                    ?.Read()?.FirstOrDefault()).GetValueOrDefault();
                // Null means no package with this AppTransId exists; the caller cannot tell this
                // apart from a query error, which also returns null.
                if (dataReader.Data == null)
                    return null;

                //是否开启
                bool open = false;
                // An empty or null DeepTransTypes string leaves open false without trying to
                // deserialize it.
                if (!string.IsNullOrEmpty((string)dataReader[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.DeepTransTypes]))
                {
                    // The string is deserialized as a long array, and only a non-null array with
                    // at least one element marks deep optimization as on.
                    var tmps = dataReader[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.DeepTransTypes].ToString().Deserialize<long[]>();
                    if (tmps != null && tmps.Length > 0)
                    {
                        open = true;
                    }
                }

                // Key is "True" or "False" from bool.ToString(), and Value is the raw
                // DeepTransTypes text, not the deserialized array.
                return new KeyValueItem()
                {
                    Key = open.ToString(),
                    Value = dataReader[Prilarix.Data.V3.BaiduFeed.GroupOcpcPackage.DeepTransTypes].ToString(),
                };
            }
            catch (Exception ex)
            {
                GlobalClass.MyLog.Error("获取OCPC包名称错误", ex);
                return null;
            }
        }
        #endregion

        #region 自定义落地页
        /// <summary>
        /// 创建自定义详情页
        /// </summary>
        /// <param name="userId">登录账户</param>
        /// <param name="mpUserId">落地页账户</param>
        /// <param name="mpId">相关参数：MpId</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CreateCustomMp(long userId, long mpUserId, string mpId)
        {
            //同账号返回当前MpId
            if (userId == mpUserId)
                return mpId.ToString();

            //1、查询落地页数据
            var wBuilder = new WhereBuilder();
            // The page is looked up by MpId in the table chosen for the login account userId, not
            // for mpUserId.
            wBuilder.And(Prilarix.Data.V3.BaiduFeed.Mp.MpId == mpId);
            var columns = new SqlColumn[]
            {
                Prilarix.Data.V3.BaiduFeed.Mp.MpName,
                Prilarix.Data.V3.BaiduFeed.Mp.MpType,
                Prilarix.Data.V3.BaiduFeed.Mp.Mediaids,
                Prilarix.Data.V3.BaiduFeed.Mp.FlowType
            };
            // Same default-row pattern as GetDeepOptimization: a missing row gives Data == null.
            var dataReader = (Prilarix.Data.V3.BaiduFeed.Mp.Select(columns)
                .SetWhereBuilder(wBuilder).ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId))
                ?.Read()?.FirstOrDefault()).GetValueOrDefault();
            // With no source page there is nothing to copy, so null is returned.
            if (dataReader.Data == null)
                return null;

            // MpType and FlowType are stored as strings, converted with ToInt and then cast to
            // their enums; Mediaids is deserialized into a long array.
            var customMpPara = new CustomMPEdit()
            {
                MpName = dataReader[Prilarix.Data.V3.BaiduFeed.Mp.MpName].ToString(),
                MpType = (EMpType)((string)dataReader[Prilarix.Data.V3.BaiduFeed.Mp.MpType]).ToInt(),
                Mediaids = ((string)dataReader[Prilarix.Data.V3.BaiduFeed.Mp.Mediaids]).Deserialize<long[]>(),
                FlowType = (EFlowType)((string)dataReader[Prilarix.Data.V3.BaiduFeed.Mp.FlowType]).ToInt(),
            };

            // The copy is created under mpUserId as a one-element batch, so only Datas[0] matters
            // afterwards.
            var rt = CustomMP.Add(mpUserId, new CustomMPEdit[] { customMpPara });
            if (rt.Status != SDK.EStatus.OK || rt.Datas == null || rt.Datas.Length == 0)
            {
                return null;
            }

            // The new MpId from Baidu replaces the source mpId; a non-OK status or an empty Datas
            // array has already returned null.
            return rt.Datas[0].MpId.ToString();
        }
        #endregion

        #region 组件
        #region 下载素材到本地并上传
        /// <summary>
        /// 下载素材到本地并上传
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DownloadAndUploadMaterial(long userId, int width, int height, string url)
        {
            // The new GUID alias makes the local file name and the image name unique for each
            // call.
            string alias = MyGuid.NewGuid();
            // The extension is the text after the last dot: "a/b.c.jpg" gives "jpg", and a URL
            // with no dot gives the whole URL.
            var names = url.Split('.');
            string ext = names[names.Length - 1];

            //下载素材
            var localPath = System.IO.Path.Combine(SDK.Config.GetDownMaterialFilePath(), $"{alias}.{ext}");

            var srcUrl = string.Empty;
            // The download counts as a success when GetDown reports OK or when a file already
            // exists at localPath.
            if (SDK.MyRequest.GetDown(new Progress($"下载图片{url}", null), url, System.Text.Encoding.UTF8, localPath)
                        == ProgressState.OK || System.IO.File.Exists(localPath))
            { //成功
                // The downloaded file is uploaded to the userId account under the alias-based
                // name, and its Baidu URL becomes the source for the crop.
                var addImg = QuaveNor.Feed.Baidu.Image.Add(userId,
                    new ImageEdit(localPath) { ImageName = $"{alias}.{ext}" });
                if (addImg.Status == SDK.EStatus.OK)
                {
                    // Only the first uploaded image's URL is used.
                    srcUrl = addImg.Datas[0].Url;
                }
                else
                {
                    return "1.图片上传到百度失败。";
                }
            }
            else
            {
                return "2.素材下载失败。";
            }

            //百度创意裁剪
            var crtRt = QuaveNor.Feed.Baidu.Image.Add(userId,
                new ImageCropEdit()
                {
                    SrcUrl = srcUrl,
                    Width = width,
                    Height = height,
                    Desc = alias
                });
            // A null Fails on the crop result is taken as success. The return value is either the
            // cropped image's URL or a message starting with a number, so callers must tell the
            // two apart.
            if (crtRt.Fails == null)
            { //成功
                // The cropped image is downloaded to the same localPath as the original.
                if (SDK.MyRequest.GetDown(new Progress($"下载图片{crtRt.Data.Url}", null), crtRt.Data.Url, System.Text.Encoding.UTF8, localPath)
                        == ProgressState.OK || System.IO.File.Exists(localPath))
                {
                    return crtRt.Data.Url;
                }
                else
                {
                    return "5.下载裁剪图片失败。";
                }
            }
            // Reached only when the crop result has Fails set.
            return "4.进行裁剪时出错。";
        }
        #endregion

        #region 返回海报图数据
        /// <summary>
        /// 返回海报图数据
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="videoId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<PosterImageType> GetPosterImages(long userId, long videoId)
        {
            // retList is created before the try so the catch path still returns whatever was
            // collected.
            var retList = new List<PosterImageType>();
            try
            {
                //1、先查本地数据
                var dReader = Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Select(
                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url,
                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height,
                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width,
                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.MD5,
                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Extension
                    ).SetWhereBuilder(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId == videoId)
                    .ExecuteDataReader(DBKeyHelper.GetDBIndex(userId))?.Read();
                // Any cached row for this video is taken as complete, so Baidu is not asked again
                // once rows exist.
                if (dReader != null && dReader.Any())
                {
                    foreach (var item in dReader)
                    {
                        retList.Add(new PosterImageType()
                        {
                            Url = (string)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url],
                            Height = (int)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height],
                            Width = (int)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width],
                            Signature = (string)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.MD5],
                            Extension = (string)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Extension],
                        });
                    }
                    // Cached results skip both the Baidu call and the insert below.
                    return retList;
                }

                //2、读取百度
                var imagesRc = QuaveNor.Feed.Baidu.ImageManagement.GetVideoExtracImage(userId,
                    new GetVideoExtracImageModel()
                    {
                        VideoId = videoId,
                        PageNo = 1,
                        PageSize = 250,
                    });
                // A non-OK status or empty ListData returns the empty list without writing to the
                // cache.
                if (imagesRc.Status == SDK.EStatus.OK)
                {
                    // Only the first page of at most 250 extracted images is requested, so further
                    // images are neither returned nor cached.
                    if (imagesRc.Data != null && imagesRc.Data.ListData != null && imagesRc.Data.ListData.Length > 0)
                    {
                        // The dictionary is keyed by Url, so retList holds at most one image per
                        // Url.
                        var tmp = new Dictionary<string, PosterImageType>();
                        tmp.AddRange(imagesRc.Data.ListData, p => p.Url);
                        retList.AddRange(tmp.Values);

                        // One parameter row per image is built and all rows go into a single
                        // Insert.
                        var list = new List<Parameters>();
                        foreach (var item in retList)
                        {
                            var pa = new ParameterArray();
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId, videoId);
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.PosterId, item.PosterId);
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url, item.Url);
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height, item.Height);
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width, item.Width);
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.MD5, item.Signature);
                            pa.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Extension, item.Extension);
                            list.Add(pa);
                        }

                        // VideoId, PosterId, Url, Height, Width, MD5 and Extension are saved, so
                        // the cached read can restore every field it returns.
                        Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Insert(list.ToArray())
                           .ExecuteNonQuery(DBKeyHelper.GetDBIndex(userId));
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in the Baidu call or the insert is logged, and the images already added
                // to retList are still returned.
                GlobalClass.MyLog.Error("获取视频信息错误", ex);
            }
            // An empty list, never null, means no images were found or an error came before any
            // were collected.
            return retList;
        }
        #endregion
        #endregion

        #region 百度兔商品库/短视频优选

        /// <summary>
        /// 获取最大时间
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime? GetArticleMaxUpdateTime()
        {
            try
            {
                // Only UpdateTime is selected, and the whole sorted result is read to take its
                // first row.
                var command = Article.Select(Article.UpdateTime);
                // The Sort's false flag sets the order, and the value returned is the first row in
                // that order.
                command.Sort = new Sort(Article.UpdateTime, false);
                var dReader = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
                if (dReader == null || !dReader.Any())
                    return null;
                // Null is returned for an empty table or after a logged exception, so callers
                // cannot tell the two apart.
                return (DateTime?)dReader.First()[Article.UpdateTime];
            }
            catch (Exception ex)
            {
                GlobalClass.MyLog.Error("异常", ex);
                return null;
            }
        }
        /// <summary>
        /// 查询文章分类关联表中的最大时间
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime? GetArticleTagMaxUpdateTime()
        {
            try
            {
                // Same method as GetArticleMaxUpdateTime, applied to the ArticleTag table.
                var command = ArticleTag.Select(ArticleTag.UpdateTime);
                command.Sort = new Sort(ArticleTag.UpdateTime, false);
                var dReader = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
                if (dReader == null || !dReader.Any())
                    return null;
                // Returns the first row's UpdateTime in the order set by Sort's false flag.
                return (DateTime?)dReader.First()[ArticleTag.UpdateTime];
            }
            catch (Exception ex)
            {
                GlobalClass.MyLog.Error("异常", ex);
                return null;
            }
        }

        /// <summary>
        /// 查询文章
        /// </summary>
        /// <param name="ids">文章Id，为空时查询全部</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<MArticleGridItem> GetArticles(long[] ids = null)
        {
            // The list is created before the try so articles mapped before an exception are still
            // returned.
            List<MArticleGridItem> list = new List<MArticleGridItem>();
            try
            {
                var columns = new SqlColumn[]
                  {
                        XiaoLu.Article.Id,
                        XiaoLu.Article.Text,
                        XiaoLu.Article.UpdateTime
                  };
                var command = XiaoLu.Article.Select(columns);
                // A null ids reads all articles; a non-null array, even an empty one, becomes an
                // Id filter.
                if (ids != null)
                {
                    // The comparison with an array is cast to a WhereBuilder and replaces any
                    // filter on the command.
                    command.WhereBuilder = (WhereBuilder)(XiaoLu.Article.Id == ids);
                }
                // Articles come back in UpdateTime order with the false flag, the same order the
                // max-time methods use.
                command.Sort = new Sort(XiaoLu.Article.UpdateTime, false);
                var r = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
                if (r != null && r.Any())
                {
                    foreach (var item in r)
                    {
                        var r_list = new MArticleGridItem();
                        r_list.Id = (long)item[XiaoLu.Article.Id];
                        r_list.Text = (string)item[XiaoLu.Article.Text];
                        // MTags starts empty so it is never null, while VTags and VTagName stay
                        // null for an article without tag values.
                        r_list.MTags = new List<MTag>();
                        r_list.UpdateTime = (DateTime)item[XiaoLu.Article.UpdateTime];
                        //查询对应的子分类
                        var tagValueReader = TagValue
                                .Select(TagValue.TagId, TagValue.TagGroupId)
                                .SetWhereBuilder(TagValue.CTagValue == r_list.Id
                                & TagValue.TagType == 4).ExecuteDataReader(XiaoLu.GetDBIndex())
                                .Read();
                        // Tags are looked up with one TagValue query and, if that finds rows, one
                        // Tag query per article.
                        if (tagValueReader != null && tagValueReader.Any())
                        {
                            r_list.VTags = new List<long>();
                            foreach (var tagValue in tagValueReader)
                            {
                                // Each TagValue row adds two ids, TagId and then TagGroupId, so
                                // two rows give four entries, and group ids also go into the Tag
                                // lookup below.
                                r_list.VTags.Add((long)tagValue[TagValue.TagId]);
                                r_list.VTags.Add((long)tagValue[TagValue.TagGroupId]);
                            }
                            // Tags whose TagId is in VTags fill both MTags and VTagName, so a
                            // group id that is also a TagId appears as a tag.
                            var tagReader = Tag.Select(Tag.TagId, Tag.TagName, Tag.TagColor)
                                .SetWhereBuilder(Tag.TagId == r_list.VTags.ToArray()).ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
                            // VTagName is created once VTags exists, so it stays an empty list,
                            // not null, when the Tag query finds nothing.
                            r_list.VTagName = new List<string>();
                            if (tagReader != null && tagReader.Any())
                            {
                                List<Controls.MTag> data = new List<Controls.MTag>();
                                foreach (var tag in tagReader)
                                {
                                    data.Add(new Controls.MTag
                                    {
                                        TagId = (long)tag[Tag.TagId],
                                        TagColor = (string)tag[Tag.TagColor],
                                        TagName = (string)tag[Tag.TagName]
                                    });
                                    r_list.VTagName.Add((string)tag[Tag.TagName]);
                                }
                                // MTags is replaced only when the Tag query returns rows;
                                // otherwise the empty list from above remains.
                                r_list.MTags = data;
                            }
                        }
                        // Every article is added whether or not it has tags.
                        list.Add(r_list);
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure part way through is logged, and the articles mapped so far are still
                // returned.
                GlobalClass.MyLog.Error("异常", ex);
            }
            return list;
        }
        #endregion
    }
}
