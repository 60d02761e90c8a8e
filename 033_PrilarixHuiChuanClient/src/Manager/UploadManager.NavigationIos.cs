/*
 * Builds upload payloads for two ad-idea templates from database rows, producing one IdeaEdit per
 * edited idea. Each method runs two queries over the same id list. The first reads the editor
 * table joined with IdeaList, which supplies plan and group ids. The second reads the base table,
 * whose values are used for comparison. For each editor row the method fills a template content
 * object, serializes it to JSON into IdeaContent, and then either returns the model or moves it
 * into the caller's diversion list, based on the lsFbdDlkPlanId and lsFbdDlkGroupId sets. In
 * Normal mode a text field is written only when BTag.CheckValue returns false for it; other modes
 * write every field.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        #region 百度资源大全
        /// <summary>
        /// 	资源大全:270682	SEMSeniorNavigationSupreme
        /// </summary>
        private QuaveNor.Feed.Lanmenia.Model.IdeaEdit[] baiduSEMSeniorNavigationSupremeEditData(
            List<long> listId, ETagType type,
            List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> listFbDlkToModel = null)
        {
            //查询的模型
            var cmdEditItem = HuiChuan.SEMSeniorNavigationSupremeEditor.Select(new SqlColumn[] {
                        /** 自动追加区始 */
                        HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId,//mark_text(创意ID)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaType,//mark_text(创意样式类型)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Pause,//mark_text(是否生效)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.ShowMode,//mark_text(轮询顺序)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.WapThirdMonitorUrls,//mark_text(第三方监控)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.ImageStyle,//mark_text(首页推广大图)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.BusinessId,//mark_text(样式ID资源大全270682)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.TemplateVersion,//mark_text(模板版本)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Title,//mark_text(标题)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext,//mark_text(描述)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl,//mark_text(显示地址)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl,//mark_text(访问地址)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Pic1img,//mark_text(图片1、)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Pic2img,//mark_text(图片2)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Pic3img,//mark_text(图片3)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Pic4img,//mark_text(图片4)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1,//mark_text(子标题1、)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2,//mark_text(子标题2)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3,//mark_text(子标题3)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1,//mark_text(链接URL)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,//mark_text(路径文字、)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,//mark_text(路径文字1)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,//mark_text(路径文字2)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,//mark_text(路径文字3)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2,//mark_text(链接URL)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,//mark_text(路径文字、)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,//mark_text(路径文字1)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,//mark_text(路径文字2)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,//mark_text(路径文字3)
                        HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3//mark_text(查看全部)
                        /** 自动追加区终 */
                    });
            // The inner join on IdeaId with IdeaList supplies the GroupId and PlanId columns read
            // in the loop and used by the diversion check; an editor row without a matching
            // IdeaList row does not appear in the reader at all.
            cmdEditItem.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // Compares the IdeaId column with the id array from listId to restrict the editor rows
            // to the requested ideas.
            cmdEditItem.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == listId.ToArray();
            // The query runs here against this.db, before the base query, and its rows drive the
            // loop below.
            var readEditItem = cmdEditItem.ExecuteDataReader(this.db);

            //查询的模型
            var cmdItem = HuiChuan.SEMSeniorNavigationSupreme.Select(new SqlColumn[] {
                        /** 自动追加区始 */
                        HuiChuan.SEMSeniorNavigationSupreme.IdeaId,//mark_text(创意ID)
                        HuiChuan.SEMSeniorNavigationSupreme.IdeaType,//mark_text(创意样式类型)
                        HuiChuan.SEMSeniorNavigationSupreme.Pause,//mark_text(是否生效)
                        HuiChuan.SEMSeniorNavigationSupreme.ShowMode,//mark_text(轮询顺序)
                        HuiChuan.SEMSeniorNavigationSupreme.WapThirdMonitorUrls,//mark_text(第三方监控)
                        HuiChuan.SEMSeniorNavigationSupreme.ImageStyle,//mark_text(首页推广大图)
                        HuiChuan.SEMSeniorNavigationSupreme.BusinessId,//mark_text(样式ID资源大全270682)
                        HuiChuan.SEMSeniorNavigationSupreme.TemplateVersion,//mark_text(模板版本)
                        HuiChuan.SEMSeniorNavigationSupreme.Title,//mark_text(标题)
                        HuiChuan.SEMSeniorNavigationSupreme.Desctext,//mark_text(描述)
                        HuiChuan.SEMSeniorNavigationSupreme.Showurl,//mark_text(显示地址)
                        HuiChuan.SEMSeniorNavigationSupreme.Targeturl,//mark_text(访问地址)
                        HuiChuan.SEMSeniorNavigationSupreme.Pic1img,//mark_text(图片1、)
                        HuiChuan.SEMSeniorNavigationSupreme.Pic2img,//mark_text(图片2)
                        HuiChuan.SEMSeniorNavigationSupreme.Pic3img,//mark_text(图片3)
                        HuiChuan.SEMSeniorNavigationSupreme.Pic4img,//mark_text(图片4)
                        HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_1,//mark_text(子标题1、)
                        HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_2,//mark_text(子标题2)
                        HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_3,//mark_text(子标题3)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_1,//mark_text(链接URL)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_1,//mark_text(路径文字、)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_2,//mark_text(路径文字1)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_3,//mark_text(路径文字2)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_4,//mark_text(路径文字3)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_2,//mark_text(链接URL)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_1,//mark_text(路径文字、)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_2,//mark_text(路径文字1)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_3,//mark_text(路径文字2)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_4,//mark_text(路径文字3)
                        HuiChuan.SEMSeniorNavigationSupreme.Subpathh1_3//mark_text(查看全部)
                        /** 自动追加区终 */
                    });
            // The base table is queried for the same ids without a join; its rows are only read
            // inside the Normal branch as the comparison values for each field.
            cmdItem.WhereBuilder = HuiChuan.SEMSeniorNavigationSupreme.IdeaId == listId.ToArray();
            var readItem = cmdItem.ExecuteDataReader(this.db);

            // Holds the models that are returned; models diverted into listFbDlkToModel never
            // enter this list.
            List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> listModel = new List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit>();
            // index advances only when a model is added to listModel, so each kept model's Index
            // equals its position in the returned array.
            int index = 0;
            // One IdeaEdit is built per joined editor row, in the order the reader yields the
            // rows.
            foreach (var item in readEditItem.Read())
            {
                var model = new QuaveNor.Feed.Lanmenia.Model.IdeaEdit();

                #region 自动追加区
                // These are unboxing casts, so GroupId and PlanId must be non-null in every joined
                // row or the cast throws.
                model.GroupId = (long)item[HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                /** 自动追加区始 */
                model.IdeaId = (long?)item[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId];
                // ShowMode is nullable, so a null column passes through as null instead of
                // throwing.
                model.ShowMode = (int?)item[HuiChuan.SEMSeniorNavigationSupremeEditor.ShowMode];
                // Only a stored Pause value of exactly 1 marks the model paused; 0 or any other
                // integer leaves it active, and a null value makes the int cast throw.
                model.Paused = (int)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Pause] == 1;
                // Index is assigned before the diversion decision, so a diverted model carries the
                // value that the next kept model will also get. For example, rows A (kept), B
                // (diverted) and C (kept) end up with A=0, B=1 and C=1.
                model.Index = index;
                /** 自动追加区终 */
                #endregion

                model.Style = 10151;
                // Style is a fixed value for this template. Content stays null because the payload
                // travels as serialized JSON in IdeaContent.
                model.Content = null;

                // The content object starts with default field values; in Normal mode any field
                // that is skipped keeps that default in the serialized JSON.
                var content = new QuaveNor.Feed.Lanmenia.Model.Template_SeniorNavigationSupremacy();
                // In Normal mode each text field is compared with the base row. Every other
                // ETagType copies all the text fields as they are stored.
                if (type == ETagType.Normal)
                {
                    // Finds the base row with the same IdeaId; readItem.Read() is called again for
                    // every editor row. If no base row matches, defModel is null and the indexing
                    // below throws, so in this mode every requested id needs a row in the base
                    // table.
                    var defModel = readItem.Read().Find(a => (long)a[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId] == (long)item[HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId]);
                    // A field is copied from the editor row only when BTag.CheckValue, given the
                    // editor column and both values, returns false. The same pattern repeats for
                    // each field below.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Title, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Title], defModel[HuiChuan.SEMSeniorNavigationSupreme.Title]))
                        content.title = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext], defModel[HuiChuan.SEMSeniorNavigationSupreme.Desctext]))
                        content.desc_text = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl], defModel[HuiChuan.SEMSeniorNavigationSupreme.Showurl]))
                        content.show_url = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl], defModel[HuiChuan.SEMSeniorNavigationSupreme.Targeturl]))
                        content.target_url = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl];
                    // The three subtitle columns fill pictitle1, pictitle2 and pictitle3 on the
                    // content object.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_1]))
                        content.pictitle1 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_2]))
                        content.pictitle2 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_3]))
                        content.pictitle3 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3];
                    // The first path group's four texts fill h11 to h14 and its URL fills
                    // targeturl1; the second group mirrors this with h21 to h24 and targeturl2.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_1]))
                        content.h11 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_2]))
                        content.h12 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_3]))
                        content.h13 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_4]))
                        content.h14 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_1]))
                        content.targeturl1 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_1]))
                        content.h21 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_2]))
                        content.h22 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_3]))
                        content.h23 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_4]))
                        content.h24 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_2]))
                        content.targeturl2 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2];
                    // Subpathh1_3 fills the more field, not a third path group.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3, item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3], defModel[HuiChuan.SEMSeniorNavigationSupreme.Subpathh1_3]))
                        content.more = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3];

                }
                else
                {
                    // Outside Normal mode every text field is copied straight from the editor row,
                    // and a null column stays null because the cast to string accepts null.
                    content.title = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Title];
                    content.desc_text = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext];
                    content.target_url = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl];
                    content.show_url = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl];
                    content.pictitle1 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1];
                    content.pictitle2 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2];
                    content.pictitle3 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3];
                    content.h11 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1];
                    content.h12 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2];
                    content.h13 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3];
                    content.h14 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4];
                    // Subpathurl_1 and Subpathurl_2 map to targeturl1 and targeturl2 here, the
                    // same as in the Normal branch.
                    content.targeturl1 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1];
                    content.h21 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1];
                    content.h22 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2];
                    content.h23 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3];
                    content.h24 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4];
                    content.targeturl2 = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2];
                    // more again comes from Subpathh1_3, matching the Normal mapping.
                    content.more = (string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3];

                }
                // The four images are never compared with the base row; in every mode they pass
                // through UploadTemplateManager.ConvertImages together with db.ID.
                content.pic1img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Pic1img], db.ID);
                content.pic2img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Pic2img], db.ID);
                content.pic3img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Pic3img], db.ID);
                content.pic4img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorNavigationSupremeEditor.Pic4img], db.ID);


                // The content is serialized before the diversion step, so models in both lists
                // carry a complete IdeaContent.
                model.IdeaContent = MyJson.SerializeObject(content);
                #region 指定计划/单元分流
                // When the caller passes no diversion list, every model goes into the returned
                // array.
                if (listFbDlkToModel != null)
                {
                    // A model is diverted if either its plan id is in lsFbdDlkPlanId or its group
                    // id is in lsFbdDlkGroupId; one match is enough.
                    if (this.lsFbdDlkPlanId.Contains((long)item[HuiChuan.IdeaList.PlanId]) || this.lsFbdDlkGroupId.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        // The diverted model goes into the caller-owned list and index is not
                        // advanced, which is why the indices of the returned models stay
                        // contiguous.
                        listFbDlkToModel.Add(model);
                    }
                    else
                    {
                        listModel.Add(model);
                        // Advancing index only here keeps the returned indices running 0, 1, 2 and
                        // so on with no gaps.
                        index++;
                    }
                }
                #endregion
                else
                {
                    // Without a diversion list every row is kept, so Index simply counts the
                    // editor rows.
                    listModel.Add(model);
                    index++;
                }
            }
            // If the reader yields no editor rows, or every row was diverted, the result is an
            // empty array.
            return listModel.ToArray();
        }
        #endregion

        #region  移动落地页（基础推广-IOS下载版）

        /// <summary>
        /// 	资源大全:131691	SEMSeniorIosDetail
        /// </summary>
        private QuaveNor.Feed.Lanmenia.Model.IdeaEdit[] baiduSEMSeniorIosDetailEditData(
    List<long> listId, ETagType type,
    List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> listFbDlkToModel = null)
        {
            //查询的模型
            var cmdEditItem = HuiChuan.SEMSeniorIosDetailEditor.Select(new SqlColumn[] {
/** 自动追加区始 */
HuiChuan.SEMSeniorIosDetailEditor.IdeaId,//mark_text(创意ID)
HuiChuan.SEMSeniorIosDetailEditor.IdeaType,//mark_text(创意样式类型)
HuiChuan.SEMSeniorIosDetailEditor.Pause ,//mark_text(是否生效)
HuiChuan.SEMSeniorIosDetailEditor.ShowMode,//mark_text(轮询顺序)
HuiChuan.SEMSeniorIosDetailEditor.WapThirdMonitorUrls,//mark_text(第三方监控)
HuiChuan.SEMSeniorIosDetailEditor.ImageStyle,//mark_text(首页推广大图)
HuiChuan.SEMSeniorIosDetailEditor.BusinessId,//mark_text(样式ID基础推广-IOS下载131691)
HuiChuan.SEMSeniorIosDetailEditor.TemplateVersion,//mark_text(模板版本)
HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations,//mark_text(素材库ID)
HuiChuan.SEMSeniorIosDetailEditor.Title,//mark_text(标题)
HuiChuan.SEMSeniorIosDetailEditor.Showurl,//mark_text(显示地址)
HuiChuan.SEMSeniorIosDetailEditor.Targeturl,//mark_text(访问地址)
HuiChuan.SEMSeniorIosDetailEditor.Appdesc,//mark_text(大标签)
HuiChuan.SEMSeniorIosDetailEditor.Apptag1,//mark_text(小标签1)
HuiChuan.SEMSeniorIosDetailEditor.Apptag2,//mark_text(小标签2)
HuiChuan.SEMSeniorIosDetailEditor.Pic1img,//mark_text(落地页大图片1)
HuiChuan.SEMSeniorIosDetailEditor.Pic2img,//mark_text(落地页图片2)
HuiChuan.SEMSeniorIosDetailEditor.Pic3img,//mark_text(落地页图片3)
HuiChuan.SEMSeniorIosDetailEditor.Pic4img,//mark_text(落地页图片4)
HuiChuan.SEMSeniorIosDetailEditor.Pic5img,//mark_text(落地页图片5)
HuiChuan.SEMSeniorIosDetailEditor.Pic6img,//mark_text(落地页图片6)
HuiChuan.SEMSeniorIosDetailEditor.Applongdesc,//mark_text(应用文本)
HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl,//mark_text(苹果下载)
HuiChuan.SEMSeniorIosDetailEditor.Appname,//mark_text(应用名称)
HuiChuan.SEMSeniorIosDetailEditor.Apppic,//mark_text(应用图片)
/** 自动追加区终 */
});
            // As in the navigation method, the join with IdeaList supplies PlanId and GroupId for
            // the model and for the diversion check.
            cmdEditItem.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorIosDetailEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // The editor rows are limited to the ids in listId.
            cmdEditItem.WhereBuilder = HuiChuan.SEMSeniorIosDetailEditor.IdeaId == listId.ToArray();
            var readEditItem = cmdEditItem.ExecuteDataReader(this.db);

            //查询的模型
            var cmdItem = HuiChuan.SEMSeniorIosDetail.Select(new SqlColumn[] {
/** 自动追加区始 */
HuiChuan.SEMSeniorIosDetail.IdeaId,//mark_text(创意ID)
HuiChuan.SEMSeniorIosDetail.Title,//mark_text(标题)
HuiChuan.SEMSeniorIosDetail.Showurl,//mark_text(显示地址)
HuiChuan.SEMSeniorIosDetail.Targeturl,//mark_text(访问地址)
HuiChuan.SEMSeniorIosDetail.Appdesc,//mark_text(大标签)
HuiChuan.SEMSeniorIosDetail.Apptag1,//mark_text(小标签1)
HuiChuan.SEMSeniorIosDetail.Apptag2,//mark_text(小标签2)
HuiChuan.SEMSeniorIosDetail.Applongdesc,//mark_text(应用文本)
HuiChuan.SEMSeniorIosDetail.Appdownloadurl,//mark_text(苹果下载)
HuiChuan.SEMSeniorIosDetail.Appname,//mark_text(应用名称)
/** 自动追加区终 */
});
            // The base query selects only IdeaId and the text fields that the Normal branch
            // compares. Images, Apppic and MaterialLibRelations are read from the editor row
            // alone.
            cmdItem.WhereBuilder = HuiChuan.SEMSeniorIosDetail.IdeaId == listId.ToArray();
            var readItem = cmdItem.ExecuteDataReader(this.db);

            List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> listModel = new List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit>();
            // index follows the same rule as in the navigation method: it counts only the models
            // that are returned.
            int index = 0;
            foreach (var item in readEditItem.Read())
            {
                var model = new QuaveNor.Feed.Lanmenia.Model.IdeaEdit();

                #region 自动追加区
                // GroupId and PlanId must be non-null in each joined row, because the unboxing
                // casts throw on null.
                model.GroupId = (long)item[HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                /** 自动追加区始 */
                model.IdeaId = (long?)item[HuiChuan.SEMSeniorIosDetailEditor.IdeaId];
                model.ShowMode = (int?)item[HuiChuan.SEMSeniorIosDetailEditor.ShowMode];
                // Only a stored Pause value of 1 means paused; a null value makes the cast throw.
                model.Paused = (int)item[HuiChuan.SEMSeniorIosDetailEditor.Pause] == 1;
                // Index is set before diversion, so a diverted model shares its value with the
                // next kept model.
                model.Index = index;
                /** 自动追加区终 */
                #endregion

                model.Style = 10133;
                // Style is a fixed value for this template. Content stays null because the payload
                // is sent as JSON in IdeaContent.
                model.Content = null;
                // The editor row stores the material library relations as a JSON array string. The
                // result is searched for pic_material further down, so the column must deserialize
                // to a non-null value.
                model.MaterialLibRelations = Prilarix.Common.MyJson.Deserialize<MaterialLibRelationVo[]>((string)item[HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations]);

                // Any field skipped in Normal mode keeps the content type's default value.
                var content = new QuaveNor.Feed.Lanmenia.Model.Template_SeniorIosDetail();

                // In Normal mode the text fields are compared with the base row; every other
                // ETagType copies them unconditionally.
                if (type == ETagType.Normal)
                {
                    // Matches the base row on IdeaId and calls readItem.Read() again for each
                    // editor row. A missing base row leaves defModel null, and the indexing below
                    // then throws.
                    var defModel = readItem.Read().Find(a => (long)a[HuiChuan.SEMSeniorIosDetailEditor.IdeaId] == (long)item[HuiChuan.SEMSeniorIosDetailEditor.IdeaId]);
                    // A field is copied only when BTag.CheckValue returns false for the editor
                    // value against the base value. Each following field uses the same pattern.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Title, item[HuiChuan.SEMSeniorIosDetailEditor.Title], defModel[HuiChuan.SEMSeniorIosDetail.Title]))
                        content.title = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Title];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Showurl, item[HuiChuan.SEMSeniorIosDetailEditor.Showurl], defModel[HuiChuan.SEMSeniorIosDetail.Showurl]))
                        content.show_url = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Showurl];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Targeturl, item[HuiChuan.SEMSeniorIosDetailEditor.Targeturl], defModel[HuiChuan.SEMSeniorIosDetail.Targeturl]))
                        content.target_url = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Targeturl];
                    // Appdesc fills appdesc_text, while Applongdesc fills desc_text a few fields
                    // later.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Appdesc, item[HuiChuan.SEMSeniorIosDetailEditor.Appdesc], defModel[HuiChuan.SEMSeniorIosDetail.Appdesc]))
                        content.appdesc_text = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Appdesc];
                    // The two small tags map to apptag1_h1 and apptag2_h1.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Apptag1, item[HuiChuan.SEMSeniorIosDetailEditor.Apptag1], defModel[HuiChuan.SEMSeniorIosDetail.Apptag1]))
                        content.apptag1_h1 = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Apptag1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Apptag2, item[HuiChuan.SEMSeniorIosDetailEditor.Apptag2], defModel[HuiChuan.SEMSeniorIosDetail.Apptag2]))
                        content.apptag2_h1 = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Apptag2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Applongdesc, item[HuiChuan.SEMSeniorIosDetailEditor.Applongdesc], defModel[HuiChuan.SEMSeniorIosDetail.Applongdesc]))
                        content.desc_text = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Applongdesc];
                    // Appname fills appname_h1.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Appname, item[HuiChuan.SEMSeniorIosDetailEditor.Appname], defModel[HuiChuan.SEMSeniorIosDetail.Appname]))
                        content.appname_h1 = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Appname];
                    // Whatever this assigns is replaced after the branch, where iosdownload_url is
                    // always set from the editor row.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl, item[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl], defModel[HuiChuan.SEMSeniorIosDetail.Appdownloadurl]))
                        content.iosdownload_url = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl];

                }
                else
                {
                    // Outside Normal mode every compared text field is copied as stored, except
                    // the download URL, which is set after the branch.
                    content.title = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Title];
                    content.target_url = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Targeturl];
                    content.show_url = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Showurl];
                    content.appdesc_text = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Appdesc];
                    content.apptag1_h1 = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Apptag1];
                    content.apptag2_h1 = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Apptag2];
                    // As in Normal mode, desc_text takes Applongdesc.
                    content.desc_text = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Applongdesc];
                    content.appname_h1 = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Appname];

                }
                // All six landing-page images pass through ConvertImages with db.ID in every mode,
                // and none of them is compared with the base row.
                content.pic1_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Pic1img], db.ID);
                content.pic2_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Pic2img], db.ID);
                content.pic3_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Pic3img], db.ID);
                content.pic4_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Pic4img], db.ID);

                content.pic5_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Pic5img], db.ID);

                content.pic6_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Pic6img], db.ID);

                // Set in every mode from the editor row, so the base row never affects the
                // download URL.
                content.iosdownload_url = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl];

                // Looks for a relation tagged pic_material. Whether one exists decides where
                // pic_img comes from.
                var model1 = model.MaterialLibRelations.Find(a => a.Relation == "pic_material");
                // Without such a relation, the picture is taken from the Apppic column by
                // conversion.
                if (model1 == null)
                {
                    content.pic_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorIosDetailEditor.Apppic], db.ID);
                    // If the converted value does not contain MainWindow.CdnServer, it is
                    // discarded. The raw Apppic text is sent through
                    // ImageFilterHelper.Filter470x200 with db instead, and that result replaces
                    // it.
                    if (!content.pic_img.Contains(Prilarix.HuiChuan.Client.MainWindow.CdnServer))
                    {
                        content.pic_img = ImageFilterHelper.Filter470x200(item[HuiChuan.SEMSeniorIosDetailEditor.Apppic].ToString(), db);
                    }
                }
                else
                {
                    // With a relation, the unconverted Apppic string is the fallback value.
                    content.pic_img = (string)item[HuiChuan.SEMSeniorIosDetailEditor.Apppic];
                    // The library path is looked up with the instance field planId, not the row's
                    // PlanId, and with the relation's LibId converted by ToLong.
                    var _sucaiPath = GetSucaiLocationPath(this.planId, model1.LibId.ToLong());
                    // A null path leaves the raw Apppic value in place; any non-null path replaces
                    // it.
                    if (_sucaiPath != null)
                    {
                        content.pic_img = _sucaiPath;
                    }
                }
                // The content is serialized only after pic_img is settled, so both the returned
                // list and the diversion list see the final picture value.
                model.IdeaContent = MyJson.SerializeObject(content);
                #region 指定计划/单元分流
                // With no diversion list every model is returned.
                if (listFbDlkToModel != null)
                {
                    // A model is diverted when either its plan id or its group id is in the
                    // corresponding set.
                    if (this.lsFbdDlkPlanId.Contains((long)item[HuiChuan.IdeaList.PlanId]) || this.lsFbdDlkGroupId.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        // Diverted models go to the caller's list and do not advance index.
                        listFbDlkToModel.Add(model);
                    }
                    else
                    {
                        listModel.Add(model);
                        // Advancing index only for kept models keeps their indices contiguous from
                        // 0.
                        index++;
                    }
                }
                #endregion
                else
                {
                    listModel.Add(model);
                    index++;
                }
            }
            // The result is empty when the reader yields no editor rows or when every row was
            // diverted.
            return listModel.ToArray();
        }
        #endregion
    }
}
