/*
 * Turns pending edits for three advanced creative templates into IdeaEdit arrays for upload. Each
 * method runs two queries with the same id list: editor rows joined to IdeaList by IdeaId, which
 * supply plan, group and edited values, and stored rows from the matching non-editor table, which
 * are read only for updates. Every editor row becomes an IdeaEdit whose template model is
 * serialized to JSON in IdeaContent. On Update only fields for which BTag.CheckValue returns false
 * go into the model; otherwise all text fields are filled, and image fields are always converted.
 * When the caller passes a list, rows whose plan or group is in one of two instance sets go to
 * that list instead of the returned array.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// 高级创意样式
        /// </summary>
        private IdeaEdit[] GetPaserGoodsHologram(List<long> groupIds, ETagType type, List<IdeaEdit> ideaEdits = null)
        {
            // Editor rows carry the values to send; the inner join to IdeaList drops any editor
            // row with no IdeaList entry and supplies GroupId and PlanId for each item.
            var dbutil = HuiChuan.SEMSeniorGoodsHologramEditor.Select(qAr9KS62HY);
            dbutil.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // The id list is matched against IdeaId, not GroupId, so callers must pass idea ids;
            // both queries use the same filter so the stored rows cover the same ideas as the
            // editor rows.
            dbutil.WhereBuilder = HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == groupIds.ToArray();
            var dt = dbutil.ExecuteDataReader(this.IlYQNUbRNj);

            // Stored rows for the same ids; they are only read in the Update branch, where each
            // editor field is compared with its stored counterpart.
            var dbMageManager = HuiChuan.SEMSeniorGoodsHologram.Select(Vbw9gAMLHf);
            dbMageManager.WhereBuilder = HuiChuan.SEMSeniorGoodsHologram.IdeaId == groupIds.ToArray();
            var dtMageManager = dbMageManager.ExecuteDataReader(this.IlYQNUbRNj);
            /*
             * 创意项
             */
            List<IdeaEdit> listIdeaEdit = new List<IdeaEdit>();
            // Running position within the returned array; it advances only when an item is added
            // to listIdeaEdit.
            var i = 0;
            foreach (var item in dt.Read())
            {
                // Style is a fixed number used for every item this method builds; Content stays
                // null because the serialized template goes into IdeaContent below. Paused is true
                // only when the Pause column equals 1.
                IdeaEdit ideaEdit = new IdeaEdit()
                {
                    GroupId = (long)item[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)item[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)item[HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId],
                    ShowMode = (int?)item[HuiChuan.SEMSeniorGoodsHologramEditor.ShowMode],
                    Paused = ((int)item[HuiChuan.SEMSeniorGoodsHologramEditor.Pause] == 1),
                    Index = i,
                    Style = 10135,
                    Content = null
                };
                Template_SeniorHolography model = new Template_SeniorHolography();
                // Update sends a partial model: a field is set only when BTag.CheckValue returns
                // false for the editor value and the stored value, and any field left unset keeps
                // its default in the serialized JSON. Any other type copies every text field.
                if (type == ETagType.Update)
                {
                    // Finds the stored row with the same IdeaId; the checks below index into it
                    // directly, so each editor row is expected to have a stored counterpart.
                    var fist = dtMageManager.Read().Find((p) => (long)p[HuiChuan.SEMSeniorGoodsHologram.IdeaId] == ideaEdit.IdeaId);
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Title, item[HuiChuan.SEMSeniorGoodsHologramEditor.Title], fist[HuiChuan.SEMSeniorGoodsHologram.Title]))
                    {
                        model.title = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Showurl, item[HuiChuan.SEMSeniorGoodsHologramEditor.Showurl], fist[HuiChuan.SEMSeniorGoodsHologram.Showurl]))
                    {
                        model.show_url = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl, item[HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl], fist[HuiChuan.SEMSeniorGoodsHologram.Targeturl]))
                    {
                        model.target_url = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl];
                    }

                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1], fist[HuiChuan.SEMSeniorGoodsHologram.Priceh1]))
                    {
                        model.price_h1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1], fist[HuiChuan.SEMSeniorGoodsHologram.Attribute2h1]))
                    {
                        model.attribute2_h1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext], fist[HuiChuan.SEMSeniorGoodsHologram.Attribute2subpathtext]))
                    {
                        model.attribute2_subpath_text = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1], fist[HuiChuan.SEMSeniorGoodsHologram.Attribute3h1]))
                    {
                        model.attribute3_h1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext, item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext], fist[HuiChuan.SEMSeniorGoodsHologram.Attribute3subpathtext]))
                    {
                        model.attribute3_subpath_text = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1, item[HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1], fist[HuiChuan.SEMSeniorGoodsHologram.Subpathurl_1]))
                    {
                        model.subpath_url_1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1];
                    }
                }
                else
                {
                    // Non-update types always send the full set of text fields, whatever the
                    // stored row holds.
                    model.title = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                    model.target_url = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl];
                    model.show_url = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Showurl];
                    model.price_h1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1];
                    model.attribute2_h1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1];
                    model.attribute2_subpath_text = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext];
                    model.attribute3_h1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1];
                    model.attribute3_subpath_text = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext];
                    model.subpath_url_1 = (string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1];
                }
                // Images are converted on both paths, so they are sent even when no text field is
                // chosen; the ID passed belongs to the same object that ran both queries.
                model.pic_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorGoodsHologramEditor.Picimg], this.IlYQNUbRNj.ID);
                // Serialization comes after every field is set, so the JSON holds exactly the
                // fields chosen above.
                ideaEdit.IdeaContent = MyJson.SerializeObject(model);
                if (ideaEdits != null)
                {
                    // With a list supplied, an item whose PlanId is in AUhQuCaQ6L or whose GroupId
                    // is in RpEQU8lHmE goes to that list instead of the return value; with null,
                    // every item is returned.
                    if (this.AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || this.RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        ideaEdits.Add(ideaEdit);
                        // Skipping the increment keeps Index dense in the returned array: for rows
                        // A (diverted), B and C, B gets Index 0 and C gets Index 1, while A
                        // carries Index 0 in the caller's list.
                        continue;
                    }
                }
                listIdeaEdit.Add(ideaEdit);
                i++;
            }
            // Diverted items appear only in ideaEdits, never in this array.
            return listIdeaEdit.ToArray();
        }

        /// <summary>
        /// 高级三图模板
        /// </summary>
        private IdeaEdit[] GetPaserAtlas(List<long> groupIds, ETagType type, List<IdeaEdit> ideaEdits = null)
        {
            // Same two-query shape for the three-image template: editor rows joined to IdeaList,
            // filtered by IdeaId.
            var dbutil = HuiChuan.SEMSeniorAtlasEditor.Select(diE9NLwdKH);
            dbutil.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorAtlasEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            dbutil.WhereBuilder = HuiChuan.SEMSeniorAtlasEditor.IdeaId == groupIds.ToArray();
            var dt = dbutil.ExecuteDataReader(this.IlYQNUbRNj);

            // Stored three-image rows for the same ids, compared only when type is Update.
            var dbMageManager = HuiChuan.SEMSeniorAtlas.Select(FoM9ueuHvk);
            dbMageManager.WhereBuilder = HuiChuan.SEMSeniorAtlas.IdeaId == groupIds.ToArray();
            var dtMageManager = dbMageManager.ExecuteDataReader(this.IlYQNUbRNj);
            /*
             * 创意项
             */
            List<IdeaEdit> listIdeaEdit = new List<IdeaEdit>();
            var i = 0;
            foreach (var item in dt.Read())
            {
                // Style is fixed for this template and differs from the other two builders; Index
                // takes the current count of returned items.
                IdeaEdit ideaEdit = new IdeaEdit()
                {
                    GroupId = (long)item[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)item[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId],
                    ShowMode = (int?)item[HuiChuan.SEMSeniorAtlasEditor.ShowMode],
                    Paused = ((int)item[HuiChuan.SEMSeniorAtlasEditor.Pause] == 1),
                    Index = i,
                    Style = 10146,
                    Content = null
                };
                Template_SeniorAtlas model = new Template_SeniorAtlas();
                // This model has four text fields, title, description, show URL and target URL; on
                // Update each is set only when CheckValue returns false against the stored row.
                if (type == ETagType.Update)
                {
                    // Lookup by IdeaId in the stored rows; a matching stored row must exist before
                    // its columns are read.
                    var fist = dtMageManager.Read().Find((p) => (long)p[HuiChuan.SEMSeniorAtlas.IdeaId] == ideaEdit.IdeaId);
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAtlasEditor.Title, item[HuiChuan.SEMSeniorAtlasEditor.Title], fist[HuiChuan.SEMSeniorAtlas.Title]))
                    {
                        model.title = (string)item[HuiChuan.SEMSeniorAtlasEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAtlasEditor.Desctext, item[HuiChuan.SEMSeniorAtlasEditor.Desctext], fist[HuiChuan.SEMSeniorAtlas.Desctext]))
                    {
                        model.desc_text = (string)item[HuiChuan.SEMSeniorAtlasEditor.Desctext];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAtlasEditor.Showurl, item[HuiChuan.SEMSeniorAtlasEditor.Showurl], fist[HuiChuan.SEMSeniorAtlas.Showurl]))
                    {
                        model.show_url = (string)item[HuiChuan.SEMSeniorAtlasEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAtlasEditor.Targeturl, item[HuiChuan.SEMSeniorAtlasEditor.Targeturl], fist[HuiChuan.SEMSeniorAtlas.Targeturl]))
                    {
                        model.target_url = (string)item[HuiChuan.SEMSeniorAtlasEditor.Targeturl];
                    }
                }
                else
                {
                    // All four text fields are copied for non-update types.
                    model.title = (string)item[HuiChuan.SEMSeniorAtlasEditor.Title];
                    model.desc_text = (string)item[HuiChuan.SEMSeniorAtlasEditor.Desctext];
                    model.target_url = (string)item[HuiChuan.SEMSeniorAtlasEditor.Targeturl];
                    model.show_url = (string)item[HuiChuan.SEMSeniorAtlasEditor.Showurl];
                }
                // All three images are converted on every path with the same ID and are never
                // compared with stored values.
                model.pic1_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorAtlasEditor.Pic1img], this.IlYQNUbRNj.ID);
                model.pic2_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorAtlasEditor.Pic2img], this.IlYQNUbRNj.ID);
                model.pic3_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorAtlasEditor.Pic3img], this.IlYQNUbRNj.ID);
                ideaEdit.IdeaContent = MyJson.SerializeObject(model);
                if (ideaEdits != null)
                {
                    // Same diversion rule as the hologram builder: plan or group membership sends
                    // the item to ideaEdits and skips the Index increment.
                    if (this.AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || this.RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        ideaEdits.Add(ideaEdit);
                        continue;
                    }
                }
                listIdeaEdit.Add(ideaEdit);
                i++;
            }
            return listIdeaEdit.ToArray();
        }

        /// <summary>
        /// 高级标题卡
        /// </summary>
        private IdeaEdit[] GetPaserTitleAtlas(List<long> groupIds, ETagType type, List<IdeaEdit> ideaEdits = null)
        {
            // Title-card builder: same query shape, against the title-atlas editor and stored
            // tables.
            var dbutil = HuiChuan.SEMSeniorTitleAtlasEditor.Select(RT19UOKohp);
            dbutil.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            dbutil.WhereBuilder = HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId == groupIds.ToArray();
            var dt = dbutil.ExecuteDataReader(this.IlYQNUbRNj);

            // Stored title-card rows, used only as the comparison side in the Update branch.
            var dbMageManager = HuiChuan.SEMSeniorTitleAtlas.Select(N7s9n0GrGP);
            dbMageManager.WhereBuilder = HuiChuan.SEMSeniorTitleAtlas.IdeaId == groupIds.ToArray();
            var dtMageManager = dbMageManager.ExecuteDataReader(this.IlYQNUbRNj);
            /*
             * 创意项
             */
            List<IdeaEdit> listIdeaEdit = new List<IdeaEdit>();
            var i = 0;
            foreach (var item in dt.Read())
            {
                // Style differs from the other two builders; the Pause column is unboxed as int,
                // and only 1 counts as paused.
                IdeaEdit ideaEdit = new IdeaEdit()
                {
                    GroupId = (long)item[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)item[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)item[HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId],
                    ShowMode = (int?)item[HuiChuan.SEMSeniorTitleAtlasEditor.ShowMode],
                    Paused = ((int)item[HuiChuan.SEMSeniorTitleAtlasEditor.Pause] == 1),
                    Index = i,
                    Style = 10147,
                    Content = null
                };
                Template_SeniorHeaderAtlas model = new Template_SeniorHeaderAtlas();
                // On Update the seven text fields, including the three subtitles, are compared one
                // by one, so an edit to one subtitle sends only that subtitle plus the images.
                if (type == ETagType.Update)
                {
                    // Named single here, but it plays the same role as fist in the other builders:
                    // the stored row with the same IdeaId.
                    var single = dtMageManager.Read().Find((p) => (long)p[HuiChuan.SEMSeniorTitleAtlas.IdeaId] == ideaEdit.IdeaId);
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Title, item[HuiChuan.SEMSeniorTitleAtlasEditor.Title], single[HuiChuan.SEMSeniorTitleAtlas.Title]))
                    {
                        model.title = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Desctext, item[HuiChuan.SEMSeniorTitleAtlasEditor.Desctext], single[HuiChuan.SEMSeniorTitleAtlas.Desctext]))
                    {
                        model.desc_text = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Desctext];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Showurl, item[HuiChuan.SEMSeniorTitleAtlasEditor.Showurl], single[HuiChuan.SEMSeniorTitleAtlas.Showurl]))
                    {
                        model.show_url = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl, item[HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl], single[HuiChuan.SEMSeniorTitleAtlas.Targeturl]))
                    {
                        model.target_url = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1, item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1], single[HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_1]))
                    {
                        model.subtitle_h1_1 = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2, item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2], single[HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_2]))
                    {
                        model.subtitle_h1_2 = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3, item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3], single[HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_3]))
                    {
                        model.subtitle_h1_3 = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3];
                    }
                }
                else
                {
                    // Full copy of all seven text fields when type is not Update.
                    model.title = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Title];
                    model.desc_text = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Desctext];
                    model.target_url = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl];
                    model.show_url = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Showurl];
                    model.subtitle_h1_1 = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1];
                    model.subtitle_h1_2 = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2];
                    model.subtitle_h1_3 = (string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3];
                }
                // Images follow the three-image template: always converted, never compared.
                model.pic1_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Pic1img], this.IlYQNUbRNj.ID);
                model.pic2_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Pic2img], this.IlYQNUbRNj.ID);
                model.pic3_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorTitleAtlasEditor.Pic3img], this.IlYQNUbRNj.ID);
                ideaEdit.IdeaContent = MyJson.SerializeObject(model);
                if (ideaEdits != null)
                {
                    // Diverted items never reach listIdeaEdit, so the returned array and ideaEdits
                    // together hold every editor row read.
                    if (this.AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || this.RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        ideaEdits.Add(ideaEdit);
                        continue;
                    }
                }
                listIdeaEdit.Add(ideaEdit);
                i++;
            }
            // Array order follows the order rows come back from the editor query.
            return listIdeaEdit.ToArray();
        }
    }
}
