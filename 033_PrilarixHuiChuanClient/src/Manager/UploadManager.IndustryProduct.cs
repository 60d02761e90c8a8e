/*
 * Turns edited rows for three advanced creative templates into IdeaEdit upload records. Each of
 * the three private methods runs the same pipeline. It reads editor rows for the ids in UpAll,
 * joined to IdeaList for plan and group, and opens a reader on the matching stored table. It then
 * builds one IdeaEdit per row, with the template fields serialized as JSON into IdeaContent. In
 * IncrementallyModRow mode a text field is filled only where BTag.CheckValue reports a difference
 * from the stored row. Records whose plan is in AUhQuCaQ6L or whose group is in RpEQU8lHmE go into
 * the caller's list2 instead of the returned array.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using static Prilarix.Data.V3.View;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Control;
using Prilarix.HuiChuan.Model;
using Prilarix.Login.V3;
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
        #region NewIndustrySenior
        /// <summary>
        /// 行业高级模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] _GetNewIndustrySenior(List<long> UpAll, ETagType tagtype, List<IdeaEdit> list2 = null)
        {
            // Because of the inner join, an editor row without an IdeaList row of the same IdeaId
            // yields nothing. Read materializes the rows before the loop, so every row is in
            // memory at once.
            var cmd = HuiChuan.SEMSeniorIndustrySeniorEditor.Select(cE19irUeIj);
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            cmd.WhereBuilder = HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId == UpAll.ToArray();
            var temp1 = cmd.ExecuteDataReader(IlYQNUbRNj).Read();

            // The stored rows for the same ids are the comparison side. Their reader is read only
            // inside the loop, and only in incremental mode, so in any other mode the second
            // query's results are never consumed.
            var cmd2 = HuiChuan.SEMSeniorIndustrySenior.Select(KUx9TYZXOI);
            cmd2.WhereBuilder = HuiChuan.SEMSeniorIndustrySenior.IdeaId == UpAll.ToArray();
            var dateR = cmd2.ExecuteDataReader(IlYQNUbRNj);

            // Only records kept for the return value go into ideaList, and index counts exactly
            // those records.
            List<IdeaEdit> ideaList = new List<IdeaEdit>();
            int index = 0;
            foreach (var invitation in temp1)
            {
                IdeaEdit model;

                // The (long) casts on GroupId and PlanId throw if the column holds null, while
                // IdeaId and ShowMode accept null through their nullable casts. Paused is true
                // only for a Pause value of 1, so 0 or 2 both give false. Style is a fixed number
                // for this template, and the payload travels in IdeaContent, which is why Content
                // stays null.
                model = new IdeaEdit
                {
                    GroupId = (long)invitation[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)invitation[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId],
                    ShowMode = (int?)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode],
                    Paused = (int)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Pause] == 1,
                    Index = index,
                    Style = 10113,
                    Content = null,
                };

                Template_SeniorIndustryCss content = new Template_SeniorIndustryCss();
                // Incremental mode copies each of the four text fields only when CheckValue
                // returns false for the editor value against the stored value. Fields it skips
                // keep the template's default, so they are serialized with that default rather
                // than the editor value.
                if (tagtype == ETagType.IncrementallyModRow)
                {
                    // Read is called on the stored reader for every editor row, and Find takes the
                    // first stored row whose IdeaId equals this record's. Because the comparison
                    // is on long?, a null IdeaId on both sides also counts as equal.
                    var Select = dateR.Read().Find(p => (long?)p[HuiChuan.SEMSeniorIndustrySenior.IdeaId] == model.IdeaId);//查找IdeaId相同的
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIndustrySeniorEditor.Title, invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Title], Select[HuiChuan.SEMSeniorIndustrySenior.Title]))
                    {
                        content.title = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl, invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl], Select[HuiChuan.SEMSeniorIndustrySenior.Showurl]))
                    {
                        content.show_url = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl, invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl], Select[HuiChuan.SEMSeniorIndustrySenior.Targeturl]))
                    {
                        content.target_url = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl];
                    }

                    if (!BTag.CheckValue(HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext, invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext], Select[HuiChuan.SEMSeniorIndustrySenior.Desctext]))
                    {
                        content.desc_text = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext];
                    }
                }
                else
                {
                    // Outside incremental mode, all four text fields are copied from the editor
                    // row with no comparison.
                    content.title = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Title];
                    content.desc_text = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext];
                    content.target_url = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl];
                    content.show_url = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl];
                }
                // tel_phone and pic_img are set in both modes, after the branch, so the comparison
                // never filters them.
                content.tel_phone = (string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone];
                // ConvertImages receives the raw image column string together with IlYQNUbRNj.ID.
                // Its result replaces the raw string in the template.
                content.pic_img = UploadTemplateManager.ConvertImages((string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg], IlYQNUbRNj.ID);
                // Serialization must follow every assignment to content, because a field set after
                // this line would not reach IdeaContent.
                model.IdeaContent = MyJson.SerializeObject(content, "");

                MaterialLibRelationVo Phone = new MaterialLibRelationVo();//电话
                // The phone relation column is stored as a string and is converted with 0 as the
                // fallback argument. For example, "123" gives LibId 123.
                Phone.LibId = MyConvert.ToLong((string)invitation[HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation], 0);
                // This template attaches exactly one material relation, the phone entry, to each
                // record.
                model.MaterialLibRelations = new MaterialLibRelationVo[] { Phone };

                if (list2 != null)//存在新增列表的计划或者组 则将该项单独以新增处理
                {
                    // For example, if AUhQuCaQ6L holds plan 5, every row of plan 5 is diverted,
                    // whatever its group. When list2 is null this check is skipped and every row
                    // is kept.
                    if (AUhQuCaQ6L.Contains((long)invitation[HuiChuan.IdeaList.PlanId]) ||
                        RpEQU8lHmE.Contains((long)invitation[HuiChuan.IdeaList.GroupId]))
                    {
                        list2.Add(model);
                        // The continue skips index++, so a diverted record shares its Index with
                        // the next kept one. For rows A kept, B diverted and C kept, the indexes
                        // are 0, 1 and 1.
                        continue;
                    }
                }
                ideaList.Add(model);
                index++;
            }
            // The returned array follows the row order given by Read and leaves out the records
            // added to list2.
            return ideaList.ToArray();
        }
        #endregion NewIndustrySenior

        #region NewProductDetails
        /// <summary>
        /// 产品详情高级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] _GetNewProductDetails(List<long> UpAll, ETagType tagtype, List<IdeaEdit> list2 = null)
        {
            // The product-details pipeline matches the industry one in its queries, record fields
            // and diversion. It differs in Style 10119, in seven extra sub-path fields, and in
            // having no phone field or material relation.
            var cmd = HuiChuan.SEMSeniorProductDetailsEditor.Select(B9A9muNjib);
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorProductDetailsEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            cmd.WhereBuilder = HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == UpAll.ToArray();
            var temp1 = cmd.ExecuteDataReader(IlYQNUbRNj).Read();

            // The stored product-details rows are opened here but read only per row in incremental
            // mode, the same way as in the industry method.
            var cmd2 = HuiChuan.SEMSeniorProductDetails.Select(QK09bkyavB);
            cmd2.WhereBuilder = HuiChuan.SEMSeniorProductDetails.IdeaId == UpAll.ToArray();
            var dateR = cmd2.ExecuteDataReader(IlYQNUbRNj);

            List<IdeaEdit> ideaList = new List<IdeaEdit>();
            int index = 0;
            foreach (var invitation in temp1)
            {
                IdeaEdit model;

                model = new IdeaEdit
                {
                    GroupId = (long)invitation[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)invitation[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)invitation[HuiChuan.SEMSeniorProductDetailsEditor.IdeaId],
                    ShowMode = (int?)invitation[HuiChuan.SEMSeniorProductDetailsEditor.ShowMode],
                    Paused = (int)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Pause] == 1,
                    Index = index,
                    Style = 10119,
                    Content = null,
                };

                Template_SeniorDetail content = new Template_SeniorDetail();
                if (tagtype == ETagType.IncrementallyModRow)
                {
                    // Find returns the first stored row with the same IdeaId, and every CheckValue
                    // below reads its columns from that row.
                    var Select = dateR.Read().Find(p => (long?)p[HuiChuan.SEMSeniorProductDetails.IdeaId] == model.IdeaId);//查找IdeaId相同的

                    // The pattern repeats for eleven fields: copy from the editor only when
                    // CheckValue returns false, otherwise leave the template default.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Title, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Title], Select[HuiChuan.SEMSeniorProductDetails.Title]))
                    {
                        content.title = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Desctext, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Desctext], Select[HuiChuan.SEMSeniorProductDetails.Desctext]))
                    {
                        content.desc_text = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Desctext];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Showurl, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Showurl], Select[HuiChuan.SEMSeniorProductDetails.Showurl]))
                    {
                        content.show_url = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Targeturl, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Targeturl], Select[HuiChuan.SEMSeniorProductDetails.Targeturl]))
                    {
                        content.target_url = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Targeturl];
                    }
                    // The sub-path columns map in pairs. _1_1_1 goes to subpath_h1_1 and _1_1_2 to
                    // subpath_h1_des_1, then _1_2_x to the second pair and _1_3_x to the third.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1], Select[HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_1]))
                    {
                        content.subpath_h1_1 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2], Select[HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_2]))
                    {
                        content.subpath_h1_des_1 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1], Select[HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_1]))
                    {
                        content.subpath_h1_2 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2], Select[HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_2]))
                    {
                        content.subpath_h1_des_2 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1], Select[HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_1]))
                    {
                        content.subpath_h1_3 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2], Select[HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_2]))
                    {
                        content.subpath_h1_des_3 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2];
                    }
                    // Subpathurl_1 is the single sub-path link and fills subpath_url.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1, invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1], Select[HuiChuan.SEMSeniorProductDetails.Subpathurl_1]))
                    {
                        content.subpath_url = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1];
                    }
                }
                else
                {
                    content.title = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Title];
                    content.desc_text = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Desctext];
                    content.target_url = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Targeturl];
                    content.show_url = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Showurl];
                    // In full mode all six sub-path heading and description fields are copied
                    // unconditionally, with the same column-to-field pairing as the incremental
                    // branch.
                    content.subpath_h1_1 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1];
                    content.subpath_h1_des_1 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2];
                    content.subpath_h1_2 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1];
                    content.subpath_h1_des_2 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2];
                    content.subpath_h1_3 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1];
                    content.subpath_h1_des_3 = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2];
                    content.subpath_url = (string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1];
                }
                // The image comes from the Picimg_1 column and is set in both modes, after the
                // branch. This template has no tel_phone.
                content.pic_img = UploadTemplateManager.ConvertImages((string)invitation[HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1], IlYQNUbRNj.ID);
                // The JSON is built only after every template field, including pic_img, has been
                // assigned.
                model.IdeaContent = MyJson.SerializeObject(content, "");

                // A row is diverted to list2 when its plan or its group is listed, and diverted
                // rows never reach ideaList.
                if (list2 != null)//存在新增列表的计划或者组 则将该项单独以新增处理
                {
                    if (AUhQuCaQ6L.Contains((long)invitation[HuiChuan.IdeaList.PlanId]) ||
                        RpEQU8lHmE.Contains((long)invitation[HuiChuan.IdeaList.GroupId]))
                    {
                        list2.Add(model);
                        continue;
                    }
                }
                ideaList.Add(model);
                // index advances only for kept records, so the Index values in the returned array
                // run 0, 1, 2 without gaps.
                index++;
            }
            return ideaList.ToArray();
        }
        #endregion NewProductDetails

        #region NewPanorama
        /// <summary>
        /// 全景高级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] _GetNewPanorama(List<long> UpAll, ETagType tagtype, List<IdeaEdit> list2 = null)
        {
            // The panorama pipeline uses the same four text fields as the industry method, with
            // Style 10134. It sets no tel_phone and no MaterialLibRelations.
            var cmd = HuiChuan.SEMSeniorPanoramaEditor.Select(g449kJFbKx);
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorPanoramaEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            cmd.WhereBuilder = HuiChuan.SEMSeniorPanoramaEditor.IdeaId == UpAll.ToArray();
            var temp1 = cmd.ExecuteDataReader(IlYQNUbRNj).Read();

            // The stored panorama rows, filtered by the same UpAll ids, are read only in
            // incremental mode.
            var cmd2 = HuiChuan.SEMSeniorPanorama.Select(Qh79jooNUw);
            cmd2.WhereBuilder = HuiChuan.SEMSeniorPanorama.IdeaId == UpAll.ToArray();
            var dateR = cmd2.ExecuteDataReader(IlYQNUbRNj);

            List<IdeaEdit> ideaList = new List<IdeaEdit>();
            int index = 0;
            foreach (var invitation in temp1)
            {
                IdeaEdit model;

                model = new IdeaEdit
                {
                    GroupId = (long)invitation[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)invitation[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)invitation[HuiChuan.SEMSeniorPanoramaEditor.IdeaId],
                    ShowMode = (int?)invitation[HuiChuan.SEMSeniorPanoramaEditor.ShowMode],
                    Paused = (int)invitation[HuiChuan.SEMSeniorPanoramaEditor.Pause] == 1,
                    Index = index,
                    Style = 10134,
                    Content = null,
                };

                Template_SeniorPanorama content = new Template_SeniorPanorama();
                if (tagtype == ETagType.IncrementallyModRow)
                {
                    // The stored row is looked up by IdeaId on each pass of the loop, before the
                    // four field comparisons.
                    var Select = dateR.Read().Find(p => (long?)p[HuiChuan.SEMSeniorPanorama.IdeaId] == model.IdeaId);//查找IdeaId相同的
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPanoramaEditor.Title, invitation[HuiChuan.SEMSeniorPanoramaEditor.Title], Select[HuiChuan.SEMSeniorPanorama.Title]))
                    {
                        content.title = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPanoramaEditor.Showurl, invitation[HuiChuan.SEMSeniorPanoramaEditor.Showurl], Select[HuiChuan.SEMSeniorPanorama.Showurl]))
                    {
                        content.show_url = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPanoramaEditor.Targeturl, invitation[HuiChuan.SEMSeniorPanoramaEditor.Targeturl], Select[HuiChuan.SEMSeniorPanorama.Targeturl]))
                    {
                        content.target_url = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Targeturl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPanoramaEditor.Desctext, invitation[HuiChuan.SEMSeniorPanoramaEditor.Desctext], Select[HuiChuan.SEMSeniorPanorama.Desctext]))
                    {
                        content.desc_text = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Desctext];
                    }
                }
                else
                {
                    // Full mode copies title, description, target and show URLs without comparing
                    // them to stored values.
                    content.title = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Title];
                    content.desc_text = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Desctext];
                    content.target_url = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Targeturl];
                    content.show_url = (string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Showurl];
                }
                // The image is converted with IlYQNUbRNj.ID in both modes and is the only field
                // set outside the branch.
                content.pic_img = UploadTemplateManager.ConvertImages((string)invitation[HuiChuan.SEMSeniorPanoramaEditor.Picimg], IlYQNUbRNj.ID);
                model.IdeaContent = MyJson.SerializeObject(content, "");

                // Diversion follows the same plan-or-group rule as the other two methods and only
                // runs when list2 is supplied.
                if (list2 != null)//存在新增列表的计划或者组 则将该项单独以新增处理
                {
                    if (AUhQuCaQ6L.Contains((long)invitation[HuiChuan.IdeaList.PlanId]) ||
                        RpEQU8lHmE.Contains((long)invitation[HuiChuan.IdeaList.GroupId]))
                    {
                        list2.Add(model);
                        continue;
                    }
                }
                ideaList.Add(model);
                // A diverted record leaves index unchanged, so the next kept record reuses that
                // Index value.
                index++;
            }
            // The records added to list2 are not part of this array, so a caller that passes list2
            // has to read both collections.
            return ideaList.ToArray();
        }
        #endregion
    }
}
