/*
 * Maps industry URL, picture, picture group, image MD5 and OCPC objects into parameter sets and
 * runs insert, update, delete and select commands on the database picked by GetDbIndex(auth). The
 * Build helpers return the row for the main table and pass the row for a companion table back
 * through out parameters, so each caller fills two lists in step within one loop. Paired inserts
 * write the companion table first (PictureTags, OcpcsList) and write the main table only when that
 * insert affected rows, returning -1 otherwise. Edits queue one update per table per item and run
 * them as one batch. The delete methods pass no filter when given an empty id list.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;
using OcpcInfo = QuaveNor.SEM.Qh360.OcpcInfo;
using static Prilarix.Data.V3.ReportTables;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 易搜他站点数据字典转化参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildIndustryUrlParameters(SDK.Model.IndustryUrlInfo o, out ParameterArray r, out ParameterArray item, bool reviseRepeat = true)
        {
            // The item set carries only the key columns (UrlInfoId, PlanId, GroupId) for the
            // IndustryUrlList table.
            item = new ParameterArray();
            item.Add(ReportTables.IndustryUrlList.UrlInfoId, o.UrlInfoId);
            item.Add(ReportTables.IndustryUrlList.PlanId, o.PlanId);
            item.Add(ReportTables.IndustryUrlList.GroupId, o.GroupId);

            // The r set targets the IndustryUrlEditor table and mirrors the returned IndustryUrl
            // set. It differs in two ways: it has no MaxPrice and it adds Tag fixed at 0.
            r = new ParameterArray();
            r.Add(IndustryUrlEditor.UrlInfoId, o.UrlInfoId);
            r.Add(IndustryUrlEditor.UrlPrice, o.UrlPrice);
            r.Add(IndustryUrlEditor.Status, o.UrlStatus);
            // Pause is derived from UrlStatus: 1 when the status is 4 or 1, otherwise 0. For
            // example, UrlStatus 4 gives Pause 1 and UrlStatus 2 gives Pause 0.
            r.Add(IndustryUrlEditor.Pause, (o.UrlStatus == 4 || o.UrlStatus == 1) ? 1 : 0);
            r.Add(IndustryUrlEditor.Url, o.Url);
            r.Add(IndustryUrlEditor.UrlId, o.UrlId);
            r.Add(IndustryUrlEditor.IsDelete, o.IsDelete);
            r.Add(IndustryUrlEditor.SubmitStatus, o.SubmitStatus);
            r.Add(IndustryUrlEditor.IndustryTarGetUrl, o.TarGetUrl);
            long repeatTag = MyMD5.GetRepeatTag(o.Url);
            // The || binds before ?:, so the tag is written whenever reviseRepeat is true or the
            // tag is nonzero. Only reviseRepeat = false with a tag of 0 writes null. For example,
            // reviseRepeat false and tag 0 gives null, while tag 7 gives 7.
            r.Add(IndustryUrlEditor.Repeat, reviseRepeat || repeatTag != 0 ? repeatTag : (long?)null);
            r.Add(IndustryUrlEditor.MobileTarGetUrl, o.MobileTarGetUrl);
            r.Add(IndustryUrlEditor.ReasonId, o.ReasonId);
            r.Add(IndustryUrlEditor.ReasonText, o.ReasonText);
            r.Add(IndustryUrlEditor.Tag, 0);

            var para = new ParameterArray();
            para.Add(IndustryUrl.UrlInfoId, o.UrlInfoId);
            para.Add(IndustryUrl.UrlPrice, o.UrlPrice);
            para.Add(IndustryUrl.Status, o.UrlStatus);
            para.Add(IndustryUrl.Url, o.Url);
            para.Add(IndustryUrl.UrlId, o.UrlId);
            para.Add(IndustryUrl.IsDelete, o.IsDelete);
            para.Add(IndustryUrl.SubmitStatus, o.SubmitStatus);
            para.Add(IndustryUrl.IndustryTarGetUrl, o.TarGetUrl);
            // The IndustryUrl row uses the same Repeat rule as the editor row, so the two tables
            // get the same value for one input.
            para.Add(IndustryUrl.Repeat, reviseRepeat || repeatTag != 0 ? repeatTag : (long?)null);
            para.Add(IndustryUrl.MobileTargetUrl, o.MobileTarGetUrl);
            para.Add(IndustryUrl.ReasonId, o.ReasonId);
            para.Add(IndustryUrl.ReasonText, o.ReasonText);
            para.Add(IndustryUrl.Pause, (o.UrlStatus == 4 || o.UrlStatus == 1) ? 1 : 0);
            return para;
        }

        /// <summary>
        /// 易搜他站点数据删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIndustryUrlEvent(Auth auth, params long[] datas)
        {
            // With an empty array the filter stays null and Delete receives no condition.
            WhereBuilder wb = null;
            if (datas.Length > 0)
                wb = IndustryUrl.UrlInfoId == datas;
            return IndustryUrl.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 易搜他站点数据插入（插入stage表)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectIndustryUrlEditEvent(Auth auth, params long[] datas)
        {
            // The selected columns are matched by position to the InsertSelect target list below,
            // so both lists must keep the same order and length. The trailing Column.ToValue(0)
            // lands in IndustryUrlEditor.Tag. Url is read from IndustryUrlList, while the other
            // data columns come from IndustryUrl.
            var cmd = ReportTables.IndustryUrlList
             .Select(ReportTables.IndustryUrlList.UrlInfoId, ReportTables.IndustryUrlList.Url, IndustryUrl.UrlId, IndustryUrl.UrlPrice, IndustryUrl.IndustryTarGetUrl, IndustryUrl.IsDelete, IndustryUrl.MaxPrice, IndustryUrl.MobileTargetUrl, IndustryUrl.Pause, IndustryUrl.ReasonId, IndustryUrl.ReasonText, IndustryUrl.Repeat, IndustryUrl.Status, IndustryUrl.SubmitStatus, Column.ToValue(0));

            // The inner join on UrlInfoId copies only rows that exist in both IndustryUrlList and
            // IndustryUrl.
            cmd.InnerJoin(ReportTables.IndustryUrlList, IndustryUrl, new ColumnPair(ReportTables.IndustryUrlList.UrlInfoId, IndustryUrl.UrlInfoId));
            if (datas.Length > 0)
            {
                // The ids are boxed into Value elements here, while the other filters in this
                // class compare directly against the long array.
                cmd.WhereBuilder = IndustryUrl.UrlInfoId == datas.Select(r => (Value)r).ToArray();
            }


            return IndustryUrlEditor.InsertSelect(
              IndustryUrlEditor.UrlInfoId,
               IndustryUrlEditor.Url,
               IndustryUrlEditor.UrlId,
               IndustryUrlEditor.UrlPrice,
               IndustryUrlEditor.IndustryTarGetUrl,
               IndustryUrlEditor.IsDelete,
               IndustryUrlEditor.MaxPrice,
               IndustryUrlEditor.MobileTarGetUrl,
               IndustryUrlEditor.Pause,
               IndustryUrlEditor.ReasonId,
               IndustryUrlEditor.ReasonText,
               IndustryUrlEditor.Repeat,
               IndustryUrlEditor.Status,
               IndustryUrlEditor.SubmitStatus,
               IndustryUrlEditor.Tag, cmd).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 易搜他站点数据删除(操作stage表)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIndustryUrlEditEvent(Auth auth, params long[] datas)
        {
            // Works like DeleteIndustryUrlEvent but on the IndustryUrlEditor table. An empty array
            // again leaves the filter null.
            WhereBuilder wb = null;
            if (datas.Length > 0)
                wb = IndustryUrlEditor.UrlInfoId == datas;
            return IndustryUrlEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params BribevikSiteInfo[] datas)
        {
            return 0;
        }

        #region   image

        /// <summary>
        /// 插入图片信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageInfo[] datas)
        {
            // Both lists are filled in one pass, so entry i of each list describes the same image.
            var list = new List<Parameters>();
            var tagsList = new List<Parameters>();



            foreach (var item in datas)
            {
                list.Add(BuildImageParameters(item, out ParameterArray para));
                tagsList.Add(para);
            }

            // The tag rows are inserted first. Picture rows are inserted only when that insert
            // affected at least one row; otherwise the method returns -1 without touching Picture.
            if (ReportTables.PictureTags.Insert(tagsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return ReportTables.Picture.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return (-1);
        }


        /// <summary>
        /// 编辑图片信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params ImageInfo[] datas)
        {
            var cmds = new List<Command>();
            foreach (var item in datas)
            {
                // Each image adds two commands in order: the Picture row, then its PictureTags
                // row. Both are keyed by the image's PicId.
                cmds.Add(ReportTables.Picture.UpdateIgnoreNull(BuildImageParameters(item, out ParameterArray para), ReportTables.Picture.picId == item.PicId));
                // This filter uses the tag table's own picId column.
                cmds.Add(ReportTables.PictureTags.UpdateIgnoreNull(para, ReportTables.PictureTags.picId == item.PicId));

            }
            // All queued commands run in one call on the same database, and the result is whatever
            // Operation.ExecuteNonQuery reports for the batch.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), cmds.ToArray());
        }


        /// <summary>
        /// 删除图片信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteEvent(Auth auth, params long[] ids)
        {
            // When ids is empty, the MD5 deletion is skipped and the Picture delete runs with no
            // filter. Otherwise the MD5 rows for the ids are removed first, with the default
            // equality filter, before the Picture rows go.
            if (ids.Length == 0 || DeleteImageMd5Event(auth, ids) >= 0)
            {
               if( ReportTables.Picture.Delete(ids != null && ids.Length > 0 ? ReportTables.Picture.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    // PictureList rows are deleted only when the Picture delete affected rows. In
                    // that case the PictureList count is returned.
                    return ReportTables.PictureList.Delete(ids != null && ids.Length > 0 ? ReportTables.PictureList.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth));
                }
            }
            return (1);
        }


        /// <summary>
        /// 删除图片信息（带账户）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteListEvent(Auth auth, params long[] ids)
        {
            // Follows the same order as DeleteEvent: MD5 rows, then Picture rows, then PictureList
            // rows when Picture rows were deleted.
            if (ids.Length == 0 || DeleteImageMd5Event(auth, ids) >= 0)
            {
                if (ReportTables.Picture.Delete(ids != null && ids.Length > 0 ? ReportTables.Picture.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    return ReportTables.PictureList.Delete(ids != null && ids.Length > 0 ? ReportTables.PictureList.picId == ids : null).ExecuteNonQuery(GetDbIndex(auth));
                }
            }
            return (1);
        }


        /// <summary>
        /// 图片转表对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildImageParameters(ImageInfo o, out ParameterArray ps)
        {
            // The ps out set holds the PictureTags row (picId and tags). Tags are written both
            // here and to Picture, so each insert or edit keeps the two tables in step.
            ps = new ParameterArray();
            ps.Add(ReportTables.PictureTags.picId, o.PicId);
            ps.Add(ReportTables.PictureTags.tags, o.Tags);
            // The returned rp set is the Picture row. Its picId links it to PictureTags and,
            // through the join in GetImageMd5DetailEvent, to ImagesMd5.Id.
            var rp = new ParameterArray();
            rp.Add(ReportTables.Picture.height, o.Height);
            rp.Add(ReportTables.Picture.source, o.Source);
            rp.Add(ReportTables.Picture.tags, o.Tags);
            rp.Add(ReportTables.Picture.addTime, o.AddTime);
            rp.Add(ReportTables.Picture.updateTime, o.UpdateTime);
            rp.Add(ReportTables.Picture.picId, o.PicId);
            rp.Add(ReportTables.Picture.url, o.PicUrl);
            rp.Add(ReportTables.Picture.width, o.Width);
            return rp;
        }


        /// <summary>
        /// 插入图库列表信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, PictureGroupRelation[] datas)
        {
            // Each relation becomes one PictureList row, and all rows are sent in a single insert
            // whose affected count is returned.
            List<Parameters> list = new List<Parameters>();
            foreach (var item in datas)
            {
                list.Add(BuildPictureGroupParameters(item));
            }
            return ReportTables.PictureList.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 图库列表转表对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildPictureGroupParameters(PictureGroupRelation o)
        {
            var ps = new ParameterArray();
            ps.Add(ReportTables.PictureList.addTime, o.AddTime);
            ps.Add(ReportTables.PictureList.updateTime, o.UpdateTime);
            ps.Add(ReportTables.PictureList.type, o.Type);
            ps.Add(ReportTables.PictureList.groupId, o.GroupId);
            ps.Add(ReportTables.PictureList.picId, o.PicId);
            ps.Add(ReportTables.PictureList.status, o.Status);
            // Tag is always inserted as 0 for new picture group rows.
            ps.Add(ReportTables.PictureList.Tag, 0);
            return ps;
        }

        /// <summary>
        /// 插入图片md5信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, ImageMd5Info[] datas)
        {
            // Rows are built in input order and inserted in one batch. The affected row count is
            // returned.
            List<Parameters> list = new List<Parameters>();
            foreach (var item in datas)
            {
                list.Add(BuildImageMd5Parameters(item));
            }
            return ReportTables.ImagesMd5.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }


        /// <summary>
        /// 图片md5转表对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildImageMd5Parameters(ImageMd5Info o)

        {
            var ps = new ParameterArray();
            // ImageId is stored in the Id column, which GetImageMd5DetailEvent joins against
            // Picture.picId.
            ps.Add(ReportTables.ImagesMd5.Id, o.ImageId);
            ps.Add(ReportTables.ImagesMd5.MD5, o.Md5);
            ps.Add(ReportTables.ImagesMd5.Extension, o.Extension);
            return ps;
        }


        /// <summary>
        /// 根据图片id删除md5信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageMd5Event(Auth auth, long[] ids, bool isEqual = true)
        {
            // A null or empty ids array gives no filter. Otherwise isEqual true uses ImagesMd5.Id
            // == ids, and isEqual false uses the != form to target rows outside the list.
            return ReportTables.ImagesMd5.Delete(ids == null || ids.Length == 0 ? null : isEqual ? (ImagesMd5.Id == ids) : (ImagesMd5.Id != ids)).ExecuteNonQuery(GetDbIndex(auth));
        }


        /// <summary>
        /// 根据图片id获取图片md5信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageMd5Info> GetImageMd5ByImageIdEvent(Auth auth, params long[] ids)
        {
            // Only the Id, MD5 and Extension columns are read. An empty ids array leaves the query
            // unfiltered.
            var cmd = ReportTables.ImagesMd5.Select(ImagesMd5.Id, ImagesMd5.MD5, ImagesMd5.Extension);
            if (ids.Length > 0)
                cmd.WhereBuilder = ImagesMd5.Id == ids;
            var reader = cmd.ExecuteDataReader(GetDbIndex(auth));
            // A null reader, or a null result from Read, makes the method return null rather than
            // an empty list.
            if (reader == null) return null;
            var list = reader.Read();
            if (list == null) return null;
            return list.Select(r =>
            {
                var radio = new ImageMd5Info
                {
                    ImageId = r.Get<long>(ImagesMd5.Id.ColumnName),
                    Md5 = r.Get<string>(ImagesMd5.MD5.ColumnName),
                    Extension = r.Get<string>(ImagesMd5.Extension.ColumnName),
                };
                return radio;
            }).ToList();
        }


        /// <summary>
        /// 根据图片获取图片md5信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetImageMd5DetailEvent(Auth auth, params object[] ids)
        {
            // Each picture is read together with its MD5 record through an inner join, so pictures
            // without an ImagesMd5 row are left out.
            string materialPath = null;
            var cmd = ReportTables.Picture.Select(ReportTables.Picture.picId, ImagesMd5.MD5, ImagesMd5.Extension, ReportTables.Picture.width, ReportTables.Picture.height, ReportTables.Picture.tags, ReportTables.Picture.url, ReportTables.Picture.updateTime, ReportTables.Picture.addTime, ReportTables.Picture.source);
            cmd.InnerJoin(ReportTables.Picture, ReportTables.ImagesMd5, new ColumnPair(ReportTables.Picture.picId, ImagesMd5.Id));
            if (ids.Length > 0)
            {

                // The filter is chosen from the runtime type of the first element, and every
                // element is then cast to that type. Strings filter on MD5 and longs filter on Id.
                // Any other element type, such as a boxed int, leaves the WhereBuilder unset.
                if (ids[0].GetType() == typeof(string))
                {
                    cmd.WhereBuilder = ImagesMd5.MD5 == ids.Select(r => (string)r).ToArray();
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    cmd.WhereBuilder = ImagesMd5.Id == ids.Select(r => (long)r).ToArray();
                }
            }
            // The base folder always comes from the PC platform and the Original folder type. The
            // enum is converted from Prilarix.Common.EPlatform to QuaveNor.EPlatform by its
            // underlying value.
            materialPath = QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.PC, EForderType.Original);
            var reader = cmd.ExecuteDataReader(GetDbIndex(auth));
            if (reader == null) return null;
            var list = reader.Read();
            if (list == null) return null;
            return list.Select(r =>
            {
                // Path joins the base folder and the MD5 with a backslash. The extension goes in
                // its own field and is not appended. For example, MD5 abc gives Path
                // {materialPath}\abc.
                var radio = new ImageFileInfo
                {
                    PicId = r.Get<long>(ReportTables.Picture.picId.ColumnName),
                    Path = $@"{materialPath}\{r.Get<string>(ImagesMd5.MD5.ColumnName)}",
                    Extension = r.Get<string>(ImagesMd5.Extension.ColumnName),
                    Height = r.Get<int>(ReportTables.Picture.height.ColumnName),
                    Width = r.Get<int>(ReportTables.Picture.width.ColumnName),
                    Tags = r.Get<string>(ReportTables.Picture.tags.ColumnName),
                    PicUrl = r.Get<string>(ReportTables.Picture.url.ColumnName),
                    UpdateTime = r.Get<DateTime>(ReportTables.Picture.updateTime.ColumnName),
                    AddTime = r.Get<DateTime>(ReportTables.Picture.addTime.ColumnName),
                    Source = r.Get<int>(ReportTables.Picture.source.ColumnName),
                };
                return radio;
            }).ToList();
        }

        #endregion


        /// <summary>
        /// ocpc计划和组相关数据插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params OcpcInfo[] datas)
        {
            // Built in one pass like the image insert: entry i of list is the Ocpcs row and entry
            // i of oclist is its OcpcsList row.
            var list = new List<Parameters>();
            var oclist = new List<Parameters>();
            foreach (var item in datas)
            {
                list.Add(BuildOcpcsParameters(item, out ParameterArray ocs));
                oclist.Add(ocs);
            }
            // OcpcsList is written first. Ocpcs rows are inserted only when that insert affected
            // rows; otherwise the method returns -1.
            if (ReportTables.OcpcsList.Insert(oclist.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return ReportTables.Ocpcs.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return (-1);
        }


        /// <summary>
        /// 编辑计划和组相关数据插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params OcpcInfo[] datas)
        {
            var cmds = new List<Command>();
            foreach (var item in datas)
            {
                // Both updates for an item are keyed by ad_user_id equal to the item's Id. The
                // Ocpcs update comes first, then the OcpcsList update.
                cmds.Add(ReportTables.Ocpcs.UpdateIgnoreNull(BuildOcpcsParameters(item, out ParameterArray ocs), ReportTables.Ocpcs.ad_user_id == item.Id));
                cmds.Add(ReportTables.OcpcsList.UpdateIgnoreNull(ocs, ReportTables.OcpcsList.ad_user_id == item.Id));

            }
            // The whole batch of update commands runs in one call on the database chosen for this
            // auth.
            return Operation.ExecuteNonQuery(GetDbIndex(auth), cmds.ToArray());
        }

        /// <summary>
        /// 删除ocpc环境数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteOcpcsEditEvent(Auth auth, params long[] datas)
        {
            // Targets the OcpcsEditor table by ad_user_id. An empty array leaves the filter null.
            WhereBuilder wb = null;
            if (datas.Length > 0)
                wb = OcpcsEditor.ad_user_id == datas;
            return OcpcsEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }
    }
}
