/*
 * Turns image, image-segment and window-style ad objects into parameter rows and writes, copies or
 * removes them through table helpers (Insert, Update, Delete, InsertSelect), each run against the
 * database that GetDbIndex picks from the caller's Auth. Public event methods build rows with the
 * private Build*Parameters helpers and then send them in batches, one Insert per table. Several
 * writes come in pairs: a link row in ImageSegmentList or FengwuList is inserted first, and the
 * matching detail rows are inserted only if that first insert wrote something. Deletes of image
 * segments run from the editor table through the link table to ImageSegment itself. No state is
 * kept between calls; each statement resolves its database index again from auth.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

using Prilarix.BllSEM;
using QuaveNor;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.ReportTables;
using QuaveNor.SEM.Velsalix.Model;
using Prilarix.Common;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// 数据库操作方法
    /// <para name="date">2017-2-7</para>
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// 神马-图片-添加
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildPictureParameters(ImageInfo o)
        {
            // The keys are columns of PictureVelsalix, so the row built here is meant for that
            // table.
            ParameterArray r = new ParameterArray();//定义一个数组集合
            // Each Add pairs a PictureVelsalix column with the ImageInfo property of the same
            // meaning, so the returned ParameterArray holds the values of one row; adding,
            // removing or renaming a column here changes what every insert built from it writes.
            r.Add(PictureVelsalix.UserId, o.UserId);//用户ID
            r.Add(PictureVelsalix.AuditState, o.AuditState);//排期状态
            r.Add(PictureVelsalix.PicId, o.PicId);//图片ID
            r.Add(PictureVelsalix.Height, o.Height);//高度
            r.Add(PictureVelsalix.Width, o.Width);//宽度 
            r.Add(PictureVelsalix.Url, o.Url);//图片URL地址
            r.Add(PictureVelsalix.ImageLocalpath, o.ImageLocalpath);//图片地址
            r.Add(PictureVelsalix.Hot, o.Hot);//热词
            r.Add(PictureVelsalix.HotRadio, o.HotRadio);//热度值
            r.Add(PictureVelsalix.CreateTime, o.CreateTime);//创建时间
            r.Add(PictureVelsalix.RefuseReason, o.RefuseReason);//拒绝原因
            r.Add(PictureVelsalix.StyleTypes, o.StyleTypes);//样式
            r.Add(PictureVelsalix.Md5, o.Md5);//md5值
            r.Add(PictureVelsalix.TemplateId, o.TemplateId);//模板ID

            return r;
        }
        /// <summary>
        /// 神马-图片-修改
        /// </summary>
        /// <param name="auth">用户授权</param>
        /// <param name="datas">0:图片本地地址 ,1:Md5值</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SelectAndUpdateEvent(Auth auth, params string[] datas)
        {

            // datas[0] is the match key (the local image path) and datas[1] the new Md5; with
            // fewer than two strings the indexing throws IndexOutOfRangeException before any SQL
            // is built.
            WhereBuilder where = PictureVelsalix.ImageLocalpath == datas[0];

            ParameterArray pa = new ParameterArray();
            // Only the Md5 column is set, so every other column of the matched rows keeps its
            // value.
            pa.Add(PictureVelsalix.Md5, datas[1]);

            // Every row that shares the path is updated, so n can be above 1: two rows with the
            // same ImageLocalpath give n = 2.
            int n = PictureVelsalix.Update(pa, where).ExecuteNonQuery(GetDbIndex(auth));
            // A result of zero matched rows is reported as -1 rather than 0, so callers test for a
            // positive count.
            if (n > 0)
            {
                return n;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 百度-图片-添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params QuaveNor.SEM.Baidu.ImageInfo[] datas)
        {
            // One parameter row per Baidu image, all sent in a single batched Insert rather than
            // one statement per image.
            List<Parameters> parms = new List<Parameters>();
            foreach (QuaveNor.SEM.Baidu.ImageInfo item in datas)
            {
                parms.Add(BuildImageParameters(item));
            }
            // n counts the rows written by the whole batch; a result of 0 is mapped to -1 below,
            // as in the other insert methods of this class.
            int n = Image.Insert(parms.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (n > 0)
            {
                return n;
            }
            else
            {
                return -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildImageParameters(QuaveNor.SEM.Baidu.ImageInfo o)
        {
            ParameterArray r = new ParameterArray();
            r.Add(Image.AccountId, o.AccountId);
            r.Add(Image.AddTime, o.AddTime);
            r.Add(Image.ImageId, o.ImageId);
            r.Add(Image.ImageName, o.ImageName);
            r.Add(Image.Format, o.Format);
            r.Add(Image.Height, o.Height);
            r.Add(Image.IsCollected, o.IsCollect);
            r.Add(Image.ModTime, o.ModTime);
            // Repeat is not read from the input object; it is computed from ImageName through
            // MyMD5.GetRepeatTag when the row is built.
            r.Add(Image.Repeat, MyMD5.GetRepeatTag(o.ImageName));
            r.Add(Image.Width, o.Width);
            r.Add(Image.Url, o.Url);
            r.Add(Image.SourceType, o.SourceType);
            r.Add(Image.Signature, o.Signature);
            r.Add(Image.Size, o.Size);
            r.Add(Image.SourceType, o.SourceType);
            r.Add(Image.ImageLocalpath, o.ImageLocalpath);
            return r;
        }

        /// <summary>
        /// 百度-图片-删除
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteBaiduImage(Auth auth, long[] datas)
        {
            // With an empty id array, where stays null and Delete receives no condition; with ids,
            // the condition matches any ImageId in the array.
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = Image.ImageId == datas;
            }
            // The affected row count is returned as it is, with no -1 mapping, so 0 here means
            // nothing matched.
            return Image.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// 百度-图片创意-添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params QuaveNor.SEM.Baidu.ImageSegmentInfo[] datas)
        {
            // parms collects ImageSegment rows (the return value of the builder) and parms2 the
            // ImageSegmentList rows (its out value); both are filled in the same order, one entry
            // per input item.
            List<Parameters> parms = new List<Parameters>();
            List<Parameters> parms2 = new List<Parameters>();
            foreach (QuaveNor.SEM.Baidu.ImageSegmentInfo item in datas)
            {
                ParameterArray pa;
                parms.Add(BuildImageSegmentParameters(item, out pa));
                parms2.Add(pa);
            }
            // The link rows are inserted first. The ImageSegment rows follow only if at least one
            // link row was written, and the method then returns the ImageSegment count; otherwise
            // it returns -1 and no segment is inserted.
            var list = ImageSegmentList.Insert(parms2.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (list > 0)
            {
                return ImageSegment.Insert(parms.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 百度-图片创意-添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddEvent(Auth auth, params QuaveNor.SEM.Baidu.ImageSegmentInfo[] datas)
        {
            // Unlike ListEvent, only the ImageSegment row is kept; the ImageSegmentList row built
            // into pa is thrown away, so no link row is written here.
            List<Parameters> parms = new List<Parameters>();
            foreach (QuaveNor.SEM.Baidu.ImageSegmentInfo item in datas)
            {
                ParameterArray pa;
                parms.Add(BuildImageSegmentParameters(item, out pa));
            }
            int n = ImageSegment.Insert(parms.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (n > 0)
            {
                return n;
            }
            else
            {
                return -1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params QuaveNor.SEM.Baidu.ImageSegmentInfo[] datas)
        {
            // Inserts segment rows the same way AddEvent does, without link rows.
            List<Parameters> parms = new List<Parameters>();
            foreach (QuaveNor.SEM.Baidu.ImageSegmentInfo item in datas)
            {
                ParameterArray pa;
                parms.Add(BuildImageSegmentParameters(item, out pa));
            }
            int n = ImageSegment.Insert(parms.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            if (n > 0)
            {
                // Called with no ids, so no where filter is set and every ImageSegment row that
                // has an ImageSegmentList match is copied into ImageSegmentEditor; the copied
                // count, not n, is returned.
                return InsertSelectImageSegmentEditEvent(auth);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 百度-删除图片创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageSegmentEvent(Auth auth, params long[] datas)
        {
            // The single condition, built on ImageSegment.SegmentId, is reused for all three
            // deletes below; with an empty array it stays null.
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = ImageSegment.SegmentId == datas;
            }
            // Order is editor table, then link table, then ImageSegment; only the last delete's
            // row count is returned, and the first two counts are discarded.
            ImageSegmentEditor.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
            ImageSegmentList.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
            return ImageSegment.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// 百度-删除图片创意----附带监测
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageSegmentBindEvent(Auth auth, params long[] datas)
        {
            // With ids, only link rows whose SegmentId is in the array match; with an empty array,
            // where stays null.
            WhereBuilder where = null;
            if (datas.Length > 0)
            {
                where = ImageSegmentList.SegmentId == datas;
            }
            // Only ImageSegmentList binding rows are removed; the ImageSegment and
            // ImageSegmentEditor rows for those segments stay in place.
            return ImageSegmentList.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters BuildImageSegmentParameters(QuaveNor.SEM.Baidu.ImageSegmentInfo o, out ParameterArray r)
        {
            // r becomes the ImageSegmentList row for the caller: the group id goes into AdgroupId,
            // BindId and SegmentId are copied, and Tag is fixed at 0 for every new link.
            r = new ParameterArray();
            r.Add(ImageSegmentList.AdgroupId, o.Groupid);
            r.Add(ImageSegmentList.BindId, o.BindId);
            r.Add(ImageSegmentList.SegmentId, o.SegmentId);
            r.Add(ImageSegmentList.Tag, 0);

            ParameterArray l = new ParameterArray();
            // l is the ImageSegment row returned to the caller. It shares SegmentId with r, and
            // that shared id is the column the join in InsertSelectImageSegmentEditEvent uses to
            // pair the two tables.
            l.Add(ImageSegment.SegmentId, o.SegmentId);
            l.Add(ImageSegment.AuditStatus, o.AuditStatus);
            l.Add(ImageSegment.Desc, o.Desc);
            l.Add(ImageSegment.ReasonText, o.ReasonText);
            l.Add(ImageSegment.SegmentSign, o.SegmentSign);
            l.Add(ImageSegment.SegmentType, o.SegmentType);
            l.Add(ImageSegment.Status, o.Status);
            l.Add(ImageSegment.Url, o.Url);
            l.Add(ImageSegment.ImageLocalpath, o.ImageLoaclPath);


            return l;
        }

        /// <summary>
        /// 从ImageSegment表查询数据新增到ImageSegmentEditor
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectImageSegmentEditEvent(Auth auth, params long[] datas)
        {
            // The selected columns must line up one-to-one, in order, with the target column list
            // passed to InsertSelect below; Column.ToValue(0) in the tenth position fills
            // ImageSegmentEditor.Tag with a constant 0.
            Command command = ImageSegment.Select(ImageSegment.AuditStatus,
                ImageSegment.Desc,
                ImageSegment.ReasonText,
                ImageSegment.SegmentId,
                ImageSegment.SegmentSign,
                ImageSegment.SegmentType,
                ImageSegment.Status,
                ImageSegment.Url,
                ImageSegment.ImageLocalpath,
                Column.ToValue(0)
                );
            // The inner join keeps only segments that have at least one ImageSegmentList row; a
            // segment without a link row is never copied.
            command.InnerJoin(ImageSegment, ImageSegmentList, new ColumnPair(ImageSegmentList.SegmentId, ImageSegment.SegmentId));
            if (datas.Length > 0)
            {
                // Each long is converted to Value so the filter can match a list of ids on the
                // link table; for example datas {5, 7} copies only segments 5 and 7.
                command.WhereBuilder = ImageSegmentList.SegmentId == datas.Select(b => (Value)b).ToArray();
            }
            // Runs one INSERT…SELECT statement and returns the number of rows copied into
            // ImageSegmentEditor.
            return ImageSegmentEditor.InsertSelect(new SqlColumn[]
                         {
                             ImageSegmentEditor.AuditStatus,
                ImageSegmentEditor.Desc,
                ImageSegmentEditor.ReasonText,
                ImageSegmentEditor.SegmentId,
                ImageSegmentEditor.SegmentSign,
                ImageSegmentEditor.SegmentType,
                ImageSegmentEditor.Status,
                ImageSegmentEditor.Url,
                ImageSegmentEditor.ImageLocalpath,
                ImageSegmentEditor.Tag
                         }, command)
                         .ExecuteNonQuery(GetDbIndex(auth));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageSegmentEditEvent(Auth auth, params long[] datas)
        {

            // Returns 0 without running any statement; datas is not read.
            return 0;
        }

        /// <summary>
        /// 360-封窗 列表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params QuaveNor.SEM.Qh360.FengwuwindowsType[] datas)
        {
            // The lists come in pairs per category: the plain list gets the category table rows
            // returned by a builder, and its *Array partner gets the FengwuList row from the
            // builder's out value. A list ending in 1 holds rows for the _Mobile tables.
            List<Parameters> window = new List<Parameters>();
            List<Parameters> window1 = new List<Parameters>();
            List<Parameters> windowsArray = new List<Parameters>();
            List<Parameters> windowsArray1 = new List<Parameters>();

            List<Parameters> guide1 = new List<Parameters>();
            List<Parameters> guide = new List<Parameters>();
            List<Parameters> guidesArray = new List<Parameters>();
            List<Parameters> guidesArray1 = new List<Parameters>();

            // Lists and short guides have no device split, so each has one pair only.
            List<Parameters> list = new List<Parameters>();
            List<Parameters> listsArray = new List<Parameters>();

            List<Parameters> link1 = new List<Parameters>();
            List<Parameters> link = new List<Parameters>();
            List<Parameters> linksArray = new List<Parameters>();
            List<Parameters> linksArray1 = new List<Parameters>();

            List<Parameters> sublink1 = new List<Parameters>();
            List<Parameters> sublink = new List<Parameters>();
            List<Parameters> sublinksArray = new List<Parameters>();
            List<Parameters> sublinksArray1 = new List<Parameters>();

            List<Parameters> shortGuides = new List<Parameters>();
            List<Parameters> shortGuidesArray = new List<Parameters>();

            foreach (QuaveNor.SEM.Qh360.FengwuwindowsType item in datas)
            {
                // Null entries in datas are skipped instead of throwing.
                if (item == null)
                {
                    continue;
                }

                #region 封窗
                // A category is built only when its array is non-null and non-empty. A single item
                // can feed several categories, and each category adds its own FengwuList row.
                if (item.windows != null && item.windows.Length > 0)
                {
                    // device_type 1 goes to the unsuffixed lists; any other value, 0 included,
                    // goes to the lists ending in 1. For example, device_type 2 sends the window
                    // rows to window1/windowsArray1 and then to FengwuWindow_Mobile.
                    if (item.device_type == 1)
                    {
                        ParameterArray pam;
                        window.Add(BuildWindowParameters(item, out pam));
                        windowsArray.Add(pam);
                    }
                    else
                    {
                        ParameterArray pam;
                        window1.Add(BuildMobileWindowParameters(item, out pam));
                        windowsArray1.Add(pam);
                    }
                }
                #endregion

                #region 引导词
                if (item.guides != null && item.guides.Length > 0)
                {
                    if (item.device_type == 1)
                    {
                        ParameterArray pam;
                        // For device_type 1 the guide rows come from BuildGuidesParameters2, while
                        // other device types use BuildGuidesParameters further down.
                        guide.Add(BuildGuidesParameters2(item, out pam));
                        guidesArray.Add(pam);
                    }
                    else
                    {
                        ParameterArray pam;
                        guide1.Add(BuildGuidesParameters(item, out pam));
                        guidesArray1.Add(pam);
                    }
                }
                #endregion

                #region 列表词
                // Lists are built for every device type through a single builder.
                if (item.lists != null && item.lists.Length > 0)
                {
                    ParameterArray pam;
                    list.Add(BuildListAdParameters(item, out pam));
                    listsArray.Add(pam);

                }
                #endregion

                #region 链接词
                if (item.links != null && item.links.Length > 0)
                {
                    if (item.device_type == 1)
                    {
                        ParameterArray pam;
                        link.Add(BuildLinkAdParameters(item, out pam));
                        linksArray.Add(pam);
                    }
                    else
                    {
                        ParameterArray pam;
                        link1.Add(BuildLinksParameters(item, out pam));
                        linksArray1.Add(pam);
                    }
                }
                #endregion

                #region 子链词
                if (item.sublinks != null && item.sublinks.Length > 0)
                {
                    if (item.device_type == 1)
                    {
                        ParameterArray pam;
                        sublink.Add(BuildSublinkParameters(item, out pam));
                        sublinksArray.Add(pam);
                    }
                    else
                    {
                        ParameterArray pam;
                        sublink1.Add(BuildMobileSublinkParameters(item, out pam));
                        sublinksArray1.Add(pam);
                    }
                }
                #endregion

                #region 短引导
                // Short guides, like lists, ignore device_type.
                if (item.short_guides != null && item.short_guides.Length > 0)
                {
                    ParameterArray pam;
                    shortGuides.Add(BuildShortGuideParameters(item, out pam));
                    shortGuidesArray.Add(pam);
                }
                #endregion
            }

            //添加列表
            if (FengwuList.Insert(windowsArray.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                // Runs only when the FengwuList insert just above wrote at least one row. The same
                // guard repeats for all ten categories, so each category's FengwuList rows are
                // always written before its own table rows.
                FengwuWindow.Insert(window.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(guidesArray.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuGuides.Insert(guide.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(listsArray.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuLists.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(linksArray.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuLinks.Insert(link.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(sublinksArray.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuSublinks.Insert(sublink.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(shortGuidesArray.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuShortGuides.Insert(shortGuides.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(windowsArray1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                // The four mobile categories (windows, links, sublinks, guides) are written after
                // the six unsuffixed ones, each under the same FengwuList guard.
                FengwuWindow_Mobile.Insert(window1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(linksArray1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuLinks_Mobile.Insert(link1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(sublinksArray1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuSublinks_Mobile.Insert(sublink1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            if (FengwuList.Insert(guidesArray1.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {

                FengwuGuides_Mobile.Insert(guide1.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }

            // Returns 1 whatever happened above, even if no rows were written at all; the
            // individual insert counts are not reported.
            return 1;
        }

        /// <summary>
        /// 360-封窗-清空临时表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteFengwuEditorEvent(Auth auth, params long[] datas)
        {
            // Each of the ten editor tables gets a Delete with a null condition; datas is not read
            // and the method returns 1 whatever the row counts are.
            FengwuWindowEditor.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuGuidesEditor.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuListsEditor.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuLinksEditor.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuSublinksEditor.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuShortGuidesEditor.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuWindowEditor_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuLinksEditor_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuSublinksEditor_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuGuidesEditor_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            return 1;
        }
        /// <summary>
        /// 360-封窗-清空数据表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteFengwuEvent(Auth auth, params long[] datas)
        {
            // The same ten categories are cleared in the main tables with null conditions;
            // FengwuList rows written by ListEvent are not touched by this method.
            FengwuWindow.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuGuides.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuLists.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuLinks.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuSublinks.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuShortGuides.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuWindow_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuLinks_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuSublinks_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));
            FengwuGuides_Mobile.Delete(null).ExecuteNonQuery(GetDbIndex(auth));

            return 1;
        }

        /// <summary>
        /// 360-封窗-删除封窗信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteFengwuWindowEvent(Auth auth, params long[] datas)
        {
            // With an empty array nothing is deleted and 1 is returned at once. With ids, only
            // windows whose Id is in the list are targeted.
            WhereBuilder where = new WhereBuilder();
            // Ids are matched against FengwuWindow.Id only; the _Mobile window table is not
            // included.
            if (datas.Length > 0)
            {
                where = FengwuWindow.Id == datas;
            }
            else
            {
                return 1;
            }

            // The deleted row count is discarded, so a call with an id that matches no window,
            // such as {3} when window 3 does not exist, still returns 1.
            FengwuWindow.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
            return 1;
        }
    }
}
