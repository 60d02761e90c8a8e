/*
 * Writes search-promotion data (keywords, industry links, pictures, picture-group relations, image
 * md5 records and 360 OCPC plans) to a database chosen per call by GetDbIndex(auth). Private
 * Build*Parameters helpers turn one info object into parameter arrays for a main table and its
 * companion tables. ListEvent overloads insert the companion rows first and insert the main rows
 * only if the earlier inserts affected rows. EditEvent overloads queue UpdateIgnoreNull commands
 * keyed by id and run them together in one Operation.ExecuteNonQuery call. The InsertSelect
 * methods copy joined rows into editor tables, and the delete methods drop their id filter when
 * given an empty id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Prilarix.Data.V3;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
using OcpcInfo = QuaveNor.SEM.Qh360.OcpcInfo;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        #region Keyword
        /// <summary>
        /// 插入关键词修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectKeywordEditEvent(Auth auth, params long[] datas)
        {
            // The select list is matched to the KeywordEditor column list below by position, as
            // INSERT ... SELECT does, so both lists must keep the same order and length; the
            // trailing constant 0 lines up with KeywordEditor.Tag.
            var com = Sem.KeywordList.Select(
                    Sem.KeywordList.KeywordId,
                    Sem.KeywordList.Keyword,
                    Sem.Keyword.Repeat,
                    Sem.Keyword.PriceType,
                    Sem.Keyword.Price,
                    Sem.Keyword.PcDestinationUrl,
                    Sem.Keyword.MobileDestinationUrl,
                    Sem.Keyword.MatchType,
                    Sem.Keyword.Pause,
                    Sem.Keyword.Status,
                    Sem.Keyword.PhraseType,
                    Sem.Keyword.PcQuality,
                    Sem.Keyword.PcReliable,
                    Sem.Keyword.PcReason,
                    Sem.Keyword.MobileQuality,
                    Sem.Keyword.MobileReliable,
                    Sem.Keyword.MobileReason,
                    Sem.Keyword.WmatchPrefer,
                    Sem.Keyword.Tabs,
                    Sem.Keyword.MiniProgramUrl,
                    Sem.Keyword.LeftPriceGuide,
                    Sem.Keyword.Left3PriceGuide,
                    Sem.Keyword.MPriceGuide,
                    Sem.Keyword.PcScale,
                    Sem.Keyword.MobileScale,
                    Sem.Keyword.UpdateTime,
                    Sem.Keyword.DeeplinkUrl,
                    Sem.Keyword.PcLowestPrice,
                    Sem.Keyword.MobileLowestPrice,
                    Sem.Keyword.MobileStatus,
                    Sem.Keyword.Cause,
                    Sem.Keyword.WildcardTag,
                    Sem.Keyword.TagCause,
                    Sem.Keyword.IsShow,
                    Sem.Keyword.Opt,
                    Sem.Keyword.NegativeReason,
                    Column.ToValue(0)
                    );
            // The inner join keeps only keywords that appear in both KeywordList and Keyword, so a
            // listed id with no Keyword row is not copied.
            com.InnerJoin(Sem.KeywordList, Sem.Keyword
                , new ColumnPair(Sem.KeywordList.KeywordId, Sem.Keyword.KeywordId));
            // With no ids the select has no WHERE clause, so every joined keyword is copied into
            // KeywordEditor.
            if (datas.Length != 0)
            {
                // Each long id is wrapped with ToValue() to build an "id in (...)" condition; for
                // example ids {11, 12} copy only those two keywords.
                com.WhereBuilder = Sem.Keyword.KeywordId == datas.Select(o => o.ToValue()).ToArray();
            }
            // Returns the affected-row count of the INSERT ... SELECT, which is the number of
            // joined rows that were copied.
            return Sem.KeywordEditor.InsertSelect(new[] {
            Sem.KeywordEditor.KeywordId,
                Sem.KeywordEditor.Keyword,
                    Sem.KeywordEditor.Repeat,
                    Sem.KeywordEditor.PriceType,
                    Sem.KeywordEditor.Price,
                    Sem.KeywordEditor.PcDestinationUrl,
                    Sem.KeywordEditor.MobileDestinationUrl,
                    Sem.KeywordEditor.MatchType,
                    Sem.KeywordEditor.Pause,
                    Sem.KeywordEditor.Status,
                    Sem.KeywordEditor.PhraseType,
                    Sem.KeywordEditor.PcQuality,
                    Sem.KeywordEditor.PcReliable,
                    Sem.KeywordEditor.PcReason,
                    Sem.KeywordEditor.MobileQuality,
                    Sem.KeywordEditor.MobileReliable,
                    Sem.KeywordEditor.MobileReason,
                    Sem.KeywordEditor.WmatchPrefer,
                    Sem.KeywordEditor.Tabs,
                    Sem.KeywordEditor.MiniProgramUrl,
                    Sem.KeywordEditor.LeftPriceGuide,
                    Sem.KeywordEditor.Left3PriceGuide,
                    Sem.KeywordEditor.MPriceGuide,
                    Sem.KeywordEditor.PcScale,
                    Sem.KeywordEditor.MobileScale,
                    Sem.KeywordEditor.UpdateTime,
                    Sem.KeywordEditor.DeeplinkUrl,
                    Sem.KeywordEditor.PcLowestPrice,
                    Sem.KeywordEditor.MobileLowestPrice,
                    Sem.KeywordEditor.MobileStatus,
                    Sem.KeywordEditor.Cause,
                    Sem.KeywordEditor.WildcardTag,
                    Sem.KeywordEditor.TagCause,
                    Sem.KeywordEditor.IsShow,
                    Sem.KeywordEditor.Opt,
                    Sem.KeywordEditor.NegativeReason,
                    Sem.KeywordEditor.Tag}, com).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// Removes editor rows for the given keyword ids; an empty id list leaves the filter null,
        /// so the delete is not limited to any id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteKeywordEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = Sem.KeywordEditor.KeywordId == datas;
            }
            return Sem.KeywordEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        #endregion

        #region 行业链接
        /// <summary>
        ///  插入行业链接列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params IndustryUrlInfo[] datas)
        {
            // list holds main IndustryUrl rows, list2 the IndustryUrlList rows and list3 the
            // IndustryUrlEditor rows; the out arguments below are crossed on purpose to fill them
            // that way.
            var list = new List<Parameters>();
            var list2 = new List<Parameters>();
            var list3 = new List<Parameters>();

            foreach (var item in datas)
            {
                ParameterArray p2; ParameterArray p3;
                // p2 receives the editor parameters (the r output) and p3 the list parameters (the
                // @as output), so p3 goes to list2 and p2 to list3.
                var p1 = BuildIndustryUrlParameters(item, out p2, out p3);
                list.Add(p1);
                list2.Add(p3);
                list3.Add(p2);
            }
            // Inserts run in the order list table, then editor table; because of the &&
            // short-circuit the editor insert is skipped when the list insert affects no rows.
            if (Sem.IndustryUrlList.Insert(list2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0
                && Sem.IndustryUrlEditor.Insert(list3.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                // The main table is written last, and only after both companion inserts affected
                // rows; its row count becomes the result.
                return Sem.IndustryUrl.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            // -1 signals that a companion insert affected no rows, in which case no main rows were
            // inserted.
            return -1;
        }
        /// <summary>
        /// 编辑修改的行业链接，并同步更新修改表和列表表中的对应记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params IndustryUrlInfo[] datas)
        {
            // Three update commands are queued per item (main, editor, list) and run in one batch,
            // so nothing is sent until the loop ends.
            var list = new List<Command>();
            foreach (var item in datas)
            {
                ParameterArray p2; ParameterArray p3;
                // by is false here, so a Repeat tag of 0 becomes null; UpdateIgnoreNull then skips
                // that column instead of overwriting it with 0.
                list.Add(Sem.IndustryUrl.UpdateIgnoreNull(BuildIndustryUrlParameters(item, out p2, out p3, false), Sem.IndustryUrl.UrlInfoId == item.UrlInfoId));
                list.Add(Sem.IndustryUrlEditor.UpdateIgnoreNull(p2, Sem.IndustryUrlEditor.UrlInfoId == item.UrlInfoId));
                list.Add(Sem.IndustryUrlList.UpdateIgnoreNull(p3, Sem.IndustryUrlList.UrlInfoId == item.UrlInfoId));
            }
            // The result is whatever Operation.ExecuteNonQuery returns for the whole batch, not a
            // per-item count.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), list.ToArray());
        }
        /// <summary>
        /// 根据源数据创建行业链接主表、修改表和列表表的参数
        /// </summary>
        /// <param name="o">行业链接</param>
        /// <param name="r">修改表参数</param>
        /// <param name="as">列表表参数</param>
        /// <param name="by">重复标记为0时是否仍写入</param>
        /// <returns>主表参数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildIndustryUrlParameters(IndustryUrlInfo o, out ParameterArray r, out ParameterArray @as, bool by = true)
        {
            // The list-table parameters carry only the id and the PlanId and GroupId that place
            // the link in a plan and group.
            @as = new ParameterArray();
            @as.Add(Sem.IndustryUrlList.UrlInfoId, o.UrlInfoId, false);
            @as.Add(Sem.IndustryUrlList.PlanId, o.PlanId, false);
            @as.Add(Sem.IndustryUrlList.GroupId, o.GroupId, false);
            // The editor parameters repeat most of the main-table fields, and they also carry
            // MobileTarGetUrl and a Tag that is always 0.
            r = new ParameterArray();
            r.Add(Sem.IndustryUrlEditor.UrlInfoId, o.UrlInfoId, false);
            r.Add(Sem.IndustryUrlEditor.UrlPrice, o.UrlPrice, false);
            r.Add(Sem.IndustryUrlEditor.Status, o.UrlStatus, false);
            // Pause is derived from the status: UrlStatus 1 or 4 gives 1, any other value gives 0,
            // so status 2 gives Pause 0.
            r.Add(Sem.IndustryUrlEditor.Pause, o.UrlStatus == 4 || o.UrlStatus == 1 ? 1 : 0, false);
            r.Add(Sem.IndustryUrlEditor.Url, o.Url, false);
            r.Add(Sem.IndustryUrlEditor.UrlId, o.UrlId, false);
            r.Add(Sem.IndustryUrlEditor.IsDelete, o.IsDelete, false);
            r.Add(Sem.IndustryUrlEditor.SubmitStatus, o.SubmitStatus, false);
            r.Add(Sem.IndustryUrlEditor.IndustryTarGetUrl, o.TarGetUrl, false);

            // The repeat tag is computed once from Url and shared by the editor and main
            // parameters, so both tables get the same value.
            var md5 = MyMD5.GetRepeatTag(o.Url);

            // When by is true the tag is always written, even 0; when by is false a 0 tag becomes
            // null, so 0 gives null and 42 gives 42.
            r.Add(Sem.IndustryUrlEditor.Repeat, by ? md5 : (md5 == 0 ? null : (long?)md5), false);
            r.Add(Sem.IndustryUrlEditor.MobileTarGetUrl, o.MobileTarGetUrl, false);
            r.Add(Sem.IndustryUrlEditor.ReasonId, o.ReasonId, false);
            r.Add(Sem.IndustryUrlEditor.ReasonText, o.ReasonText, false);
            // The editor row is created with Tag 0, which matches the constant 0 that
            // InsertSelectIndustryUrlEditEvent writes into the same column.
            r.Add(Sem.IndustryUrlEditor.Tag, 0, false);
            // The main-table parameters have no Tag column and no plan or group ids; they are the
            // return value, while the other two arrays come back through the out parameters.
            var dd = new ParameterArray();
            dd.Add(Sem.IndustryUrl.UrlInfoId, o.UrlInfoId, false);
            dd.Add(Sem.IndustryUrl.UrlPrice, o.UrlPrice, false);
            dd.Add(Sem.IndustryUrl.Status, o.UrlStatus, false);
            dd.Add(Sem.IndustryUrl.Url, o.Url, false);
            dd.Add(Sem.IndustryUrl.UrlId, o.UrlId, false);
            dd.Add(Sem.IndustryUrl.IsDelete, o.IsDelete, false);
            dd.Add(Sem.IndustryUrl.SubmitStatus, o.SubmitStatus, false);
            dd.Add(Sem.IndustryUrl.IndustryTarGetUrl, o.TarGetUrl, false);
            // Uses the same by rule as the editor Repeat, so in an edit the main and editor tables
            // either both get the tag or both skip it.
            dd.Add(Sem.IndustryUrl.Repeat, by ? md5 : (md5 == 0 ? null : (long?)md5), false);
            dd.Add(Sem.IndustryUrl.MobileTargetUrl, o.MobileTarGetUrl, false);
            dd.Add(Sem.IndustryUrl.ReasonId, o.ReasonId, false);
            dd.Add(Sem.IndustryUrl.ReasonText, o.ReasonText, false);
            // Uses the same status-to-pause rule as the editor parameters, so the two tables
            // cannot disagree about Pause for the same input.
            dd.Add(Sem.IndustryUrl.Pause, o.UrlStatus == 4 || o.UrlStatus == 1 ? 1 : 0, false);
            return dd;
        }
        /// <summary>
        /// 删除行业链接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIndustryUrlEvent(Auth auth, params long[] datas)
        {
            // Only the main IndustryUrl table is deleted from; an empty id list leaves the filter
            // null, so the delete is not limited to any id.
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = Sem.IndustryUrl.UrlInfoId == datas;
            }
            return Sem.IndustryUrl.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        #endregion

        #region 行业链接修改
        /// <summary>
        /// Copies joined link rows into IndustryUrlEditor; the select and insert column lists pair
        /// up by position, and the final constant 0 fills Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectIndustryUrlEditEvent(Auth auth, params long[] datas)
        {
            // Url is read from IndustryUrlList rather than IndustryUrl, so the copied Url comes
            // from the list table; the other copied fields come from the main table.
            var com = Sem.IndustryUrlList.Select(
                    Sem.IndustryUrlList.UrlInfoId,
                    Sem.IndustryUrlList.Url,
                    Sem.IndustryUrl.UrlId,
                    Sem.IndustryUrl.UrlPrice,
                    Sem.IndustryUrl.IndustryTarGetUrl,
                    Sem.IndustryUrl.IsDelete,
                    Sem.IndustryUrl.MaxPrice,
                    Sem.IndustryUrl.MobileTargetUrl,
                    Sem.IndustryUrl.Pause,
                    Sem.IndustryUrl.ReasonId,
                    Sem.IndustryUrl.ReasonText,
                    Sem.IndustryUrl.Repeat,
                    Sem.IndustryUrl.Status,
                    Sem.IndustryUrl.SubmitStatus,
                    Column.ToValue(0));
            // The inner join on UrlInfoId keeps only links that are present in both the list table
            // and the main table.
            com.InnerJoin(Sem.IndustryUrlList, Sem.IndustryUrl
                , new ColumnPair(Sem.IndustryUrlList.UrlInfoId, Sem.IndustryUrl.UrlInfoId));
            if (datas.Length != 0)
            {
                // Without ids every joined link is copied; with ids only those UrlInfoId values
                // are copied.
                com.WhereBuilder = Sem.IndustryUrl.UrlInfoId == datas.Select(o => o.ToValue()).ToArray();
            }
            // The editor columns must stay in the same order as the select list above, because
            // MaxPrice, Pause and the rest are matched by position.
            return Sem.IndustryUrlEditor.InsertSelect(new[] {
                Sem.IndustryUrlEditor.UrlInfoId,
                    Sem.IndustryUrlEditor.Url,
                    Sem.IndustryUrlEditor.UrlId,
                    Sem.IndustryUrlEditor.UrlPrice,
                    Sem.IndustryUrlEditor.IndustryTarGetUrl,
                    Sem.IndustryUrlEditor.IsDelete,
                    Sem.IndustryUrlEditor.MaxPrice,
                    Sem.IndustryUrlEditor.MobileTarGetUrl,
                    Sem.IndustryUrlEditor.Pause,
                    Sem.IndustryUrlEditor.ReasonId,
                    Sem.IndustryUrlEditor.ReasonText,
                    Sem.IndustryUrlEditor.Repeat,
                    Sem.IndustryUrlEditor.Status,
                    Sem.IndustryUrlEditor.SubmitStatus,
                    Sem.IndustryUrlEditor.Tag}, com).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// Deletes editor rows by UrlInfoId; with an empty id list no filter is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIndustryUrlEditEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if (datas.Length != 0)
            {
                where = Sem.IndustryUrlEditor.UrlInfoId == datas;
            }
            return Sem.IndustryUrlEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        #endregion


        #region 图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params BribevikSiteInfo[] datas)
        {
            return 0;
        }
        /// <summary>
        ///  插入图片列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageInfo[] datas)
        {
            // list holds Picture rows and list3 the PictureTags rows built from the same
            // ImageInfo.
            var list = new List<Parameters>();
            var list3 = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray p3;
                var p1 = BuildPictureParameters(item, out p3);
                list.Add(p1);
                list3.Add(p3);
            }
            // PictureTags is written first, and Picture only if that insert affected rows;
            // otherwise the method returns -1 and no Picture rows are inserted.
            if (Sem.PictureTags.Insert(list3.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return Sem.Picture.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }
        /// <summary>
        /// 编辑修改的图片，并同步更新图片标签记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params ImageInfo[] datas)
        {
            // Two updates are queued per image, the picture row and its tag row, both keyed by
            // PicId and run as one batch.
            var list = new List<Command>();
            foreach (var item in datas)
            {
                ParameterArray p2;
                // BuildPictureParameters includes picId in the update set, with the same value the
                // filter matches on.
                list.Add(Sem.Picture.UpdateIgnoreNull(BuildPictureParameters(item, out p2), Sem.Picture.picId == item.PicId));
                list.Add(Sem.PictureTags.UpdateIgnoreNull(p2, Sem.PictureTags.picId == item.PicId));
            }
            return Operation.ExecuteNonQuery(GetDbIndex(auth), list.ToArray());
        }
        /// <summary>
        /// 根据源数据创建图片表和图片标签表的参数
        /// </summary>
        /// <param name="o">图片</param>
        /// <param name="r">图片标签表参数</param>
        /// <returns>图片表参数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPictureParameters(ImageInfo o, out ParameterArray r)
        {
            // The tag-table parameters carry only the picture id and its tags, so the same Tags
            // value is written to both PictureTags and Picture.
            r = new ParameterArray();
            r.Add(Sem.PictureTags.picId, o.PicId, false);
            r.Add(Sem.PictureTags.tags, o.Tags, false);
            // The picture parameters map ImageInfo.PicUrl to the url column and copy the size,
            // source, tags and timestamps as given.
            var dd = new ParameterArray();
            dd.Add(Sem.Picture.height, o.Height, false);
            dd.Add(Sem.Picture.source, o.Source, false);
            dd.Add(Sem.Picture.tags, o.Tags, false);
            dd.Add(Sem.Picture.addTime, o.AddTime, false);
            dd.Add(Sem.Picture.updateTime, o.UpdateTime, false);
            dd.Add(Sem.Picture.picId, o.PicId, false);
            dd.Add(Sem.Picture.url, o.PicUrl, false);
            dd.Add(Sem.Picture.width, o.Width, false);
            return dd;
        }
        /// <summary>
        /// 删除图片及其md5记录和分组关系
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteEvent(Auth auth, params Int64[] ids)
        {
            // With ids present, the md5 records are deleted first, and pictures are deleted only
            // if that delete does not return a negative value; with no ids the md5 step is
            // skipped.
            if (ids.Length == 0 || DeleteImageMd5Event(auth, ids, true) >= 0)
            {
                // The picture delete is filtered by the given ids; PictureList is only touched
                // when this delete affects at least one row.
                if (Sem.Picture.Delete(ids != null && ids.Length != 0 ? Sem.Picture.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    // Group relations are removed last, and their deleted-row count becomes the
                    // result.
                    return Sem.PictureList.Delete(ids != null && ids.Length != 0 ? Sem.PictureList.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth));
                }
            }
            return 1;
        }
        /// <summary>
        /// 删除图片及其md5记录和分组关系
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteListEvent(Auth auth, params long[] ids)
        {
            // Same sequence as DeleteEvent: md5 records first when ids are given, then pictures,
            // then PictureList only after pictures were actually deleted.
            if (ids.Length == 0 || DeleteImageMd5Event(auth, ids, true) >= 0)
            {
                if (Sem.Picture.Delete(ids != null && ids.Length != 0 ? Sem.Picture.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    return Sem.PictureList.Delete(ids != null && ids.Length != 0 ? Sem.PictureList.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth));
                }
            }
            return 1;
        }
        #endregion

        #region 文件关系
        /// <summary>
        ///  插入关系组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, PictureGroupRelation[] datas)
        {
            // One PictureList row is built per relation, and all rows go out in a single insert
            // whose row count is returned.
            var list = new List<Parameters>();
            foreach (var item in datas)
            {
                list.Add(BuildPictureGroupParameters(item));
            }
            return Sem.PictureList.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 根据源数据创建图片分组关系表的参数
        /// </summary>
        /// <param name="o">图片分组关系</param>
        /// <returns>图片分组关系表参数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPictureGroupParameters(PictureGroupRelation o)
        {
            // addTime and updateTime are copied from the input rather than generated here.
            var r = new ParameterArray();
            r.Add(Sem.PictureList.addTime, o.AddTime, false);
            r.Add(Sem.PictureList.updateTime, o.UpdateTime, false);
            r.Add(Sem.PictureList.type, o.Type, false);
            r.Add(Sem.PictureList.groupId, o.GroupId, false);
            r.Add(Sem.PictureList.picId, o.PicId, false);
            r.Add(Sem.PictureList.status, o.Status, false);
            // New relation rows always start with Tag 0.
            r.Add(Sem.PictureList.Tag, 0, false);
            return r;
        }
        #endregion

        #region 图片md5关系
        /// <summary>
        ///  插入图片md5记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageMd5Info[] datas)
        {
            // All md5 rows are inserted in one statement; nothing else is written.
            var list = new List<Parameters>();
            foreach (var item in datas)
            {
                list.Add(BuildImageMd5Parameters(item));
            }
            return Sem.ImagesMd5.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 根据源数据创建图片md5表的参数
        /// </summary>
        /// <param name="o">图片md5</param>
        /// <returns>图片md5表参数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildImageMd5Parameters(ImageMd5Info o)
        {
            // The image id is stored in the Id column, which GetImageMd5DetailEvent later joins to
            // Picture.picId.
            var r = new ParameterArray();
            r.Add(Sem.ImagesMd5.Id, o.ImageId, false);
            r.Add(Sem.ImagesMd5.MD5, o.Md5, false);
            r.Add(Sem.ImagesMd5.Extension, o.Extension, false);
            return r;
        }

        /// <summary>
        /// 删除图片md5记录
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids">图片id，为空时删除全部</param>
        /// <param name="isEqual">true删除指定id，false删除指定id以外的记录</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageMd5Event(Auth auth, long[] ids, bool isEqual = true)
        {
            // A null or empty id list means no filter whatever isEqual is; otherwise true gives
            // "Id in ids" and false gives "Id not in ids", so ids {3} with false keeps only the
            // row with Id 3.
            return Sem.ImagesMd5.Delete(ids == null || ids.Length == 0 ? null : isEqual ? Sem.ImagesMd5.Id == ids : Sem.ImagesMd5.Id != ids).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 根据输入图片id获取对应的md5
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> GetImageMd5ByImageIdEvent(Auth auth, params long[] ids)
        {
            // With no ids the select has no filter and returns every md5 record.
            var reader = Sem.ImagesMd5.Select(Sem.ImagesMd5.Id, Sem.ImagesMd5.MD5, Sem.ImagesMd5.Extension);
            if (ids.Length != 0)
            {
                reader.WhereBuilder = Sem.ImagesMd5.Id == ids;
            }
            var data = reader.ExecuteDataReader(GetDbIndex(auth));
            // Null is returned both when the reader is null and when Read() yields null, so
            // callers must check for null as well as for an empty list.
            if (data == null)
            {
                return null;
            }
            var source = data.Read();
            if (source == null)
            {
                return null;
            }
            // Each row is mapped to an ImageMd5Info by column, Id to ImageId, MD5 to Md5 and
            // Extension to Extension.
            return source.Select(o => new ImageMd5Info()
            {
                Extension = o.AsString(Sem.ImagesMd5.Extension),
                ImageId = o.AsInt64(Sem.ImagesMd5.Id),
                Md5 = o.AsString(Sem.ImagesMd5.MD5)
            }).ToList();
        }
        /// <summary>
        /// 根据输入图片id或md5获取对应的md5详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, params object[] ids)
        {
            // Picture fields and md5 fields are read together so that one ImageFileInfo holds both
            // the file md5 and the picture metadata.
            var reader = Sem.Picture.Select(Sem.Picture.picId
                , Sem.ImagesMd5.MD5
                , Sem.ImagesMd5.Extension
                , Sem.Picture.width
                , Sem.Picture.height
                , Sem.Picture.tags
                , Sem.Picture.url
                , Sem.Picture.updateTime
                , Sem.Picture.addTime
                , Sem.Picture.source
                );
            // The inner join on picId = Id drops pictures that have no md5 record and md5 records
            // that have no picture.
            reader.InnerJoin(Sem.Picture, Sem.ImagesMd5
                , new ColumnPair(Sem.Picture.picId, Sem.ImagesMd5.Id));

            // The filter type is chosen from the first element only: a string first element
            // filters by MD5, an Int64 first element filters by Id.
            if (ids.Length != 0)
            {
                // Every element is turned into a string with ToString(), so a mixed array still
                // builds an md5 filter; for example {"a", "b"} filters on those two md5 values.
                if (ids[0].GetType() == typeof(string))
                {
                    reader.WhereBuilder = Sem.ImagesMd5.MD5 == ids.Select(o => o.ToString()).ToArray();
                }
                else if (ids[0].GetType() == typeof(Int64))
                {
                    // The Int64 test is exact, so a boxed int such as 5 matches neither branch and
                    // the query runs without a filter, returning every joined row.
                    reader.WhereBuilder = Sem.ImagesMd5.Id == ids.Select(o => MyConvert.ToInt64(o)).ToArray();
                }
            }
            // The material path is looked up once for the BaiDu platform and the folder type, and
            // the same path is put on every returned item; the enum is cast between the two
            // EPlatform types by its numeric value.
            var materialPath = QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.BaiDu, EForderType.文件夹);
            var data = reader.ExecuteDataReader(GetDbIndex(auth));
            if (data == null)
            {
                return null;
            }
            var source = data.Read();
            if (source == null)
            {
                return null;
            }
            // UpdateTime and AddTime are copied from the row indexer without conversion, while the
            // other fields use typed readers such as AsInt32 and AsString.
            return source.Select(o => new ImageFileInfo()
            {
                Extension = o.AsString(Sem.ImagesMd5.Extension),
                ImageId = o.AsInt64(Sem.Picture.picId),
                Md5 = o.AsString(Sem.ImagesMd5.MD5),
                Height = o.AsInt32(Sem.Picture.height),
                Source = o.AsInt32(Sem.Picture.source),
                MaterialPath = materialPath,
                PicUrl = o.AsString(Sem.Picture.url),
                Tags = o.AsString(Sem.Picture.tags),
                Width = o.AsInt32(Sem.Picture.width),
                UpdateTime = o[Sem.Picture.updateTime],
                AddTime = o[Sem.Picture.addTime],
            }).ToList();
        }
        #endregion

        #region 360搜索推广

        #region OCPC计划
        /// <summary>
        ///  OCPC计划列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params OcpcInfo[] datas)
        {
            // list holds main Ocpcs rows and list2 the OcpcsList rows; BuildOcpcsParameters
            // returns the main rows and gives the list rows through its out parameter.
            var list = new List<Parameters>();
            var list2 = new List<Parameters>();
            foreach (var item in datas)
            {
                ParameterArray p2;
                var p1 = BuildOcpcsParameters(item, out p2);
                list.Add(p1);
                list2.Add(p2);
            }
            // The list table is inserted first, and Ocpcs only if that insert affected rows;
            // otherwise -1 is returned and no main rows are written.
            if (Sem.OcpcsList.Insert(list2.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return Sem.Ocpcs.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// 编辑修改的OCPC计划，并同步更新列表表中的对应计划记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params OcpcInfo[] datas)
        {
            // Each plan gives two update commands, for the main table and the list table, and they
            // run together in one batch.
            var list = new List<Command>();
            foreach (var item in datas)
            {
                ParameterArray p2;
                // Rows are matched on ad_user_id equal to item.Id in both tables, so the same id
                // must identify the plan in the main table and the list table.
                list.Add(Sem.Ocpcs.UpdateIgnoreNull(BuildOcpcsParameters(item, out p2), Sem.Ocpcs.ad_user_id == item.Id));
                list.Add(Sem.OcpcsList.UpdateIgnoreNull(p2, Sem.OcpcsList.ad_user_id == item.Id));
            }
            // Returns the batch result of Operation.ExecuteNonQuery for all queued updates.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), list.ToArray());
        }
        #endregion

        #endregion
    }
}
