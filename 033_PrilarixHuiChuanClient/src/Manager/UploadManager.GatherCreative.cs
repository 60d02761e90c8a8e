/*
 * Builds upload payloads for two kinds of creative, a goods-window template and a banner template,
 * from rows of editor tables joined to the idea list. Each method runs two queries with the same
 * idea ids: the editor rows joined to IdeaList, and the matching stored rows from the non-editor
 * table. Each editor row becomes an IdeaEdit whose IdeaContent is the JSON of a filled template.
 * In 替换 mode only text fields that fail BTag.CheckValue against the stored row are copied;
 * otherwise every text field is. Rows whose plan or group is listed in AUhQuCaQ6L or RpEQU8lHmE
 * are diverted into the caller's filter list instead of the returned array.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Manager
{
    using SEM = Prilarix.Data.V3.HuiChuan;
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        #region 

        #region 聚屏创意数据获取

        /// <summary>
        /// Returns goods-window IdeaEdit items for the given idea ids, in reader order. When filter
        /// is non-null, some rows are appended to it instead of being returned, so the caller gets
        /// two disjoint outputs from one call.
        /// </summary>
        private IdeaEdit[] gatherCreative(List<long> id, ETagType eType, List<IdeaEdit> filter = null)
        {
            // The editor rows are joined to IdeaList so that each row also carries its GroupId and
            // PlanId, which are needed for the IdeaEdit and for the filter test below.
            var command = SEM.SEMSeniorWindowEditor.Select(Jbg9QM8kS2);
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(SEM.SEMSeniorWindowEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // The id list is turned into an array and compared with ==, which is how the query
            // builder is given the set of idea ids; both queries use the same set.
            command.WhereBuilder = SEM.SEMSeniorWindowEditor.IdeaId == id.ToArray();
            var reader = command.ExecuteDataReader(IlYQNUbRNj);

            // The second query reads the stored goods-window rows for the same ids; in 替换 mode
            // they are compared with the editor values field by field.
            var command2 = SEM.SEMSeniorWindow.Select(DWc99WSKak);
            command2.WhereBuilder = SEM.SEMSeniorWindow.IdeaId == id.ToArray();
            var reader2 = command2.ExecuteDataReader(IlYQNUbRNj);

            var model = new List<IdeaEdit>();
            // Index counts only items added to the returned list, so the returned array has
            // indices 0, 1, 2 and so on with no gaps.
            int index = 0;
            foreach (var item in reader.Read())
            {
                IdeaEdit tempModel = new IdeaEdit();
                tempModel.GroupId = (long)item[HuiChuan.IdeaList.GroupId];
                tempModel.PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                tempModel.IdeaId = (long?)item[SEM.SEMSeniorWindowEditor.IdeaId];
                tempModel.ShowMode = (int?)item[SEM.SEMSeniorWindowEditor.ShowMode];
                // The Pause column is cast straight to int, so it must not be null; only the value
                // 1 gives Paused = true, and any other value gives false.
                tempModel.Paused = (int)item[SEM.SEMSeniorWindowEditor.Pause] == 1;
                tempModel.Index = index;
                // Every goods-window item gets the same fixed Style value, and Content is cleared
                // because the payload travels in IdeaContent instead.
                tempModel.Style = 10129;
                tempModel.Content = null;
                var commonItem = new QuaveNor.Feed.Lanmenia.Model.Template_SeniorGoodsWindow();
                // In 替换 mode a text field is copied only when BTag.CheckValue returns false for
                // the editor value and the stored value; fields that pass stay unset in the
                // template, so the JSON carries only those fields.
                if (eType == ETagType.替换)
                {
                    // reader2.Read() is called again for each editor row and searched for the
                    // stored row with the same IdeaId; the comparison uses nullable longs, so a
                    // null IdeaId matches only a stored row whose IdeaId is also null.
                    var dreItem = reader2.Read().Find(o => (long?)o[SEM.SEMSeniorWindow.IdeaId] == tempModel.IdeaId);
                    // Each check passes the editor column descriptor as its first argument,
                    // together with the editor value and the matching stored value; the same
                    // pattern repeats for the title, both urls and the title, text and url of
                    // goods 1 to 4.
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Title, item[SEM.SEMSeniorWindowEditor.Title], dreItem[SEM.SEMSeniorWindow.Title]))
                    {
                        commonItem.title = (string)item[SEM.SEMSeniorWindowEditor.Title];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Showurl, item[SEM.SEMSeniorWindowEditor.Showurl], dreItem[SEM.SEMSeniorWindow.Showurl]))
                    {
                        commonItem.show_url = (string)item[SEM.SEMSeniorWindowEditor.Showurl];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Targeturl, item[SEM.SEMSeniorWindowEditor.Targeturl], dreItem[SEM.SEMSeniorWindow.Targeturl]))
                    {
                        commonItem.target_url = (string)item[SEM.SEMSeniorWindowEditor.Targeturl];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subtitleh1_1, item[SEM.SEMSeniorWindowEditor.Subtitleh1_1], dreItem[SEM.SEMSeniorWindow.Subtitleh1_1]))
                    {
                        commonItem.goods1title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_1];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subdesch1_1, item[SEM.SEMSeniorWindowEditor.Subdesch1_1], dreItem[SEM.SEMSeniorWindow.Subdesch1_1]))
                    {
                        commonItem.goods1text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_1];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subpathurl_1, item[SEM.SEMSeniorWindowEditor.Subpathurl_1], dreItem[SEM.SEMSeniorWindow.Subpathurl_1]))
                    {
                        commonItem.goods1url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_1];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subtitleh1_2, item[SEM.SEMSeniorWindowEditor.Subtitleh1_2], dreItem[SEM.SEMSeniorWindow.Subtitleh1_2]))
                    {
                        commonItem.goods2title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_2];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subdesch1_2, item[SEM.SEMSeniorWindowEditor.Subdesch1_2], dreItem[SEM.SEMSeniorWindow.Subdesch1_2]))
                    {
                        commonItem.goods2text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_2];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subpathurl_2, item[SEM.SEMSeniorWindowEditor.Subpathurl_2], dreItem[SEM.SEMSeniorWindow.Subpathurl_2]))
                    {
                        commonItem.goods2url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_2];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subtitleh1_3, item[SEM.SEMSeniorWindowEditor.Subtitleh1_3], dreItem[SEM.SEMSeniorWindow.Subtitleh1_3]))
                    {
                        commonItem.goods3title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_3];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subdesch1_3, item[SEM.SEMSeniorWindowEditor.Subdesch1_3], dreItem[SEM.SEMSeniorWindow.Subdesch1_3]))
                    {
                        commonItem.goods3text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_3];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subpathurl_3, item[SEM.SEMSeniorWindowEditor.Subpathurl_3], dreItem[SEM.SEMSeniorWindow.Subpathurl_3]))
                    {
                        commonItem.goods3url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_3];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subtitleh1_4, item[SEM.SEMSeniorWindowEditor.Subtitleh1_4], dreItem[SEM.SEMSeniorWindow.Subtitleh1_4]))
                    {
                        commonItem.goods4title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_4];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subdesch1_4, item[SEM.SEMSeniorWindowEditor.Subdesch1_4], dreItem[SEM.SEMSeniorWindow.Subdesch1_4]))
                    {
                        commonItem.goods4text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_4];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorWindowEditor.Subpathurl_4, item[SEM.SEMSeniorWindowEditor.Subpathurl_4], dreItem[SEM.SEMSeniorWindow.Subpathurl_4]))
                    {
                        commonItem.goods4url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_4];
                    }
                }
                else
                {
                    // Outside 替换 mode every text field is copied from the editor row, whatever its
                    // value and whatever the stored row holds.
                    commonItem.title = (string)item[SEM.SEMSeniorWindowEditor.Title];
                    commonItem.target_url = (string)item[SEM.SEMSeniorWindowEditor.Targeturl];
                    commonItem.show_url = (string)item[SEM.SEMSeniorWindowEditor.Showurl];
                    commonItem.goods1title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_1];
                    commonItem.goods1text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_1];
                    commonItem.goods1url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_1];
                    commonItem.goods2title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_2];
                    commonItem.goods2text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_2];
                    commonItem.goods2url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_2];
                    commonItem.goods3title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_3];
                    commonItem.goods3text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_3];
                    commonItem.goods3url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_3];
                    commonItem.goods4title = (string)item[SEM.SEMSeniorWindowEditor.Subtitleh1_4];
                    commonItem.goods4text = (string)item[SEM.SEMSeniorWindowEditor.Subdesch1_4];
                    commonItem.goods4url = (string)item[SEM.SEMSeniorWindowEditor.Subpathurl_4];
                }
                // The four pictures are converted in every mode, with no comparison against the
                // stored row, and each conversion is passed IlYQNUbRNj.ID.
                commonItem.pic1_img = UploadTemplateManager.ConvertImages((string)item[SEM.SEMSeniorWindowEditor.Pic1img], IlYQNUbRNj.ID);
                commonItem.pic2_img = UploadTemplateManager.ConvertImages((string)item[SEM.SEMSeniorWindowEditor.Pic2img], IlYQNUbRNj.ID);
                commonItem.pic3_img = UploadTemplateManager.ConvertImages((string)item[SEM.SEMSeniorWindowEditor.Pic3img], IlYQNUbRNj.ID);
                commonItem.pic4_img = UploadTemplateManager.ConvertImages((string)item[SEM.SEMSeniorWindowEditor.Pic4img], IlYQNUbRNj.ID);
                // The template is serialized only after the text fields and pictures are set, so
                // any later change to commonItem would not reach IdeaContent.
                tempModel.IdeaContent = MyJson.SerializeObject(commonItem);

                // With a null filter every row is returned. Otherwise a row is diverted when its
                // plan id is in AUhQuCaQ6L or its group id is in RpEQU8lHmE; either match is
                // enough.
                if (filter != null && (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId])))
                {
                    // A diverted item keeps the Index value it was given, which is also the index
                    // the next returned item gets. For rows A kept, B diverted and C kept, A has
                    // 0, B has 1 and C has 1.
                    filter.Add(tempModel);
                }
                else
                {
                    model.Add(tempModel);
                    // Index advances only after a returned item, which keeps the returned indices
                    // contiguous.
                    index++;
                }
            }

            // An empty id list or no matching editor rows gives an empty array, and filter is left
            // unchanged.
            return model.ToArray();
        }
        #endregion
        #region 聚屏-图寄全域banner创意数据获取

        /// <summary>
        /// Banner counterpart of gatherCreative, with the same structure, filter rule and index
        /// rule. It reads the banner editor and stored tables, uses a different fixed Style and
        /// fills a single picture, a description and three subpath title and url pairs.
        /// </summary>
        private IdeaEdit[] gatherBannerCreative(List<long> id, ETagType eType, List<IdeaEdit> filter = null)
        {
            // As in the goods-window case, the join to IdeaList supplies GroupId and PlanId for
            // each banner editor row.
            var command = SEM.SEMSeniorNebulaBannerEditor.Select(s2B9FJEgOu);
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(SEM.SEMSeniorNebulaBannerEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            command.WhereBuilder = SEM.SEMSeniorNebulaBannerEditor.IdeaId == id.ToArray();
            var reader = command.ExecuteDataReader(IlYQNUbRNj);

            // The stored banner rows for the same ids are the comparison source in 替换 mode.
            var command2 = SEM.SEMSeniorNebulaBanner.Select(mLZ9wYiKVH);
            command2.WhereBuilder = SEM.SEMSeniorNebulaBanner.IdeaId == id.ToArray();
            var reader2 = command2.ExecuteDataReader(IlYQNUbRNj);

            var model = new List<IdeaEdit>();
            int index = 0;
            foreach (var item in reader.Read())
            {
                IdeaEdit tempModel = new IdeaEdit();
                tempModel.GroupId = (long)item[HuiChuan.IdeaList.GroupId];
                tempModel.PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                tempModel.IdeaId = (long?)item[SEM.SEMSeniorNebulaBannerEditor.IdeaId];
                tempModel.ShowMode = (int?)item[SEM.SEMSeniorNebulaBannerEditor.ShowMode];
                // As above, Pause must be non-null, and only 1 means paused.
                tempModel.Paused = (int)item[SEM.SEMSeniorNebulaBannerEditor.Pause] == 1;
                tempModel.Index = index;
                // Every banner item gets this single fixed Style value, which differs from the
                // goods-window value.
                tempModel.Style = 10117;
                tempModel.Content = null;
                var commonItem = new Template_SeniorBanner();
                // Only fields that fail BTag.CheckValue against the stored banner row are written,
                // so unchanged fields are absent from the template.
                if (eType == ETagType.替换)
                {
                    // The stored banner row is looked up again for each editor row by matching the
                    // nullable IdeaId.
                    var dreItem = reader2.Read().Find(o => (long?)o[SEM.SEMSeniorNebulaBanner.IdeaId] == tempModel.IdeaId);
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Title, item[SEM.SEMSeniorNebulaBannerEditor.Title], dreItem[SEM.SEMSeniorNebulaBanner.Title]))
                    {
                        commonItem.title = (string)item[SEM.SEMSeniorNebulaBannerEditor.Title];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Showurl, item[SEM.SEMSeniorNebulaBannerEditor.Showurl], dreItem[SEM.SEMSeniorNebulaBanner.Showurl]))
                    {
                        commonItem.show_url = (string)item[SEM.SEMSeniorNebulaBannerEditor.Showurl];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Targeturl, item[SEM.SEMSeniorNebulaBannerEditor.Targeturl], dreItem[SEM.SEMSeniorNebulaBanner.Targeturl]))
                    {
                        commonItem.target_url = (string)item[SEM.SEMSeniorNebulaBannerEditor.Targeturl];
                    }
                    // The description is compared like the other text fields; outside 替换 mode it
                    // is copied unconditionally.
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Desctext, item[SEM.SEMSeniorNebulaBannerEditor.Desctext], dreItem[SEM.SEMSeniorNebulaBanner.Desctext]))
                    {
                        commonItem.desc_text = (string)item[SEM.SEMSeniorNebulaBannerEditor.Desctext];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Subpathh1_1, item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_1], dreItem[SEM.SEMSeniorNebulaBanner.Subpathh1_1]))
                    {
                        commonItem._subpath_h1 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_1];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Subpathurl_1, item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_1], dreItem[SEM.SEMSeniorNebulaBanner.Subpathurl_1]))
                    {
                        commonItem._subpath_url1 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_1];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Subpathh1_2, item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_2], dreItem[SEM.SEMSeniorNebulaBanner.Subpathh1_2]))
                    {
                        commonItem._subpath_h2 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_2];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Subpathurl_2, item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_2], dreItem[SEM.SEMSeniorNebulaBanner.Subpathurl_2]))
                    {
                        commonItem._subpath_url2 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_2];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Subpathh1_3, item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_3], dreItem[SEM.SEMSeniorNebulaBanner.Subpathh1_3]))
                    {
                        commonItem._subpath_h3 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_3];
                    }
                    if (!BTag.CheckValue(SEM.SEMSeniorNebulaBannerEditor.Subpathurl_3, item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_3], dreItem[SEM.SEMSeniorNebulaBanner.Subpathurl_3]))
                    {
                        commonItem._subpath_url3 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_3];
                    }
                }
                else
                {
                    // Outside 替换 mode all ten banner text fields are copied from the editor row.
                    commonItem.title = (string)item[SEM.SEMSeniorNebulaBannerEditor.Title];
                    commonItem.desc_text = (string)item[SEM.SEMSeniorNebulaBannerEditor.Desctext];
                    commonItem.target_url = (string)item[SEM.SEMSeniorNebulaBannerEditor.Targeturl];
                    commonItem.show_url = (string)item[SEM.SEMSeniorNebulaBannerEditor.Showurl];
                    commonItem._subpath_url1 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_1];
                    commonItem._subpath_url2 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_2];
                    commonItem._subpath_url3 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathurl_3];
                    commonItem._subpath_h1 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_1];
                    commonItem._subpath_h2 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_2];
                    commonItem._subpath_h3 = (string)item[SEM.SEMSeniorNebulaBannerEditor.Subpathh1_3];
                }
                // The single banner picture is always converted and written, with the same
                // IlYQNUbRNj.ID argument as the goods-window pictures.
                commonItem.pic_img = UploadTemplateManager.ConvertImages((string)item[SEM.SEMSeniorNebulaBannerEditor.Picimg], IlYQNUbRNj.ID);
                tempModel.IdeaContent = MyJson.SerializeObject(commonItem);

                // Same diversion test as gatherCreative: a null filter returns everything, and a
                // plan or group match moves the item to filter.
                if (filter != null && (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId])))
                {
                    filter.Add(tempModel);
                }
                else
                {
                    model.Add(tempModel);
                    // Index advances only for returned items, so diverted items share the index of
                    // the next returned one.
                    index++;
                }
            }

            // Returns only the non-diverted banner items; diverted ones are reachable only through
            // the filter list the caller passed in.
            return model.ToArray();
        }
        #endregion
        #endregion
    }
}
