/*
 * Builds the upload edits for two card styles, 10136 and 10118, from editor rows joined to the
 * idea list. Each method runs two queries through IlYQNUbRNj: one reads editor rows and one reads
 * stored card rows, both filtered by the ids in plan_ids. Each editor row becomes an IdeaEdit
 * whose IdeaContent is the JSON of a template object. In ETagType.Patch mode only the text fields
 * that BTag.CheckValue flags are filled, in other modes all of them are copied, and images are
 * converted in both cases. Rows whose plan or group id is listed in AUhQuCaQ6L or RpEQU8lHmE go to
 * the caller's edits list when one is given, and the rest are returned as an array.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// 会川高级卡片 【10136】
        /// </summary>
        private IdeaEdit[] BuildSeniorCardEdits(System.Collections.Generic.List<long> plan_ids, ETagType tag, System.Collections.Generic.List<IdeaEdit> edits = null)
        {
            // The command built from mKA9YpdUUr is finished by the join and filter below before
            // ExecuteDataReader runs it.
            Command sp = HuiChuan.SEMSeniorCardEditor.Select(mKA9YpdUUr);
            // The inner join to IdeaList supplies GroupId and PlanId, so an editor row with no
            // matching IdeaList row is not returned and produces no edit.
            sp.InnerJoin(HuiChuan.IdeaList, [new(HuiChuan.SEMSeniorCardEditor.IdeaId, HuiChuan.IdeaList.IdeaId)]);
            // The filter compares the editor's IdeaId with every value in plan_ids, so the values
            // passed in are matched as idea ids in both queries.
            sp.WhereBuilder = (HuiChuan.SEMSeniorCardEditor.IdeaId == [.. plan_ids]);

            // Both readers run on IlYQNUbRNj, and its ID is also passed to image conversion
            // further down.
            DataReader r1 = sp.ExecuteDataReader(IlYQNUbRNj);
            // The second query reads SEMSeniorCard rows (column set SjV9xYDnnn) for the same ids;
            // they are consulted only in Patch mode, as the baseline each editor row is compared
            // with.
            Command sps = HuiChuan.SEMSeniorCard.Select(SjV9xYDnnn);
            sps.WhereBuilder = (HuiChuan.SEMSeniorCard.IdeaId == [.. plan_ids]);

            DataReader r2 = sps.ExecuteDataReader(IlYQNUbRNj);

            // list holds the edits this method returns, and index counts only the entries added to
            // it.
            System.Collections.Generic.List<IdeaEdit> list = [];
            int index = 0;
            foreach (var item in r1.Read())
            {
                // The non-nullable casts for GroupId, PlanId and Pause need those columns to hold
                // a boxed long or int, and a null there throws, while IdeaId and ShowMode accept
                // null. Paused is true only when Pause equals 1. Content is left null; the payload
                // travels in IdeaContent.
                var model = new IdeaEdit
                {
                    GroupId = (long)item[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)item[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)item[HuiChuan.SEMSeniorCardEditor.IdeaId],
                    ShowMode = (int?)item[HuiChuan.SEMSeniorCardEditor.ShowMode],
                    Paused = (int)item[HuiChuan.SEMSeniorCardEditor.Pause] == 1,
                    Index = index,
                    Style = 10136,
                    Content = null!,
                };
                // content starts with its defaults; in Patch mode any field not assigned below
                // keeps that default and is serialized as such.
                Template_SeniorCard content = new();
                // 【补丁情况】
                // 如果建议已存在 则判断差异值
                if (tag == ETagType.Patch)
                {
                    // 寻找差异的那个 idea
                    var last = Extensions.Find(r2.Read(), p => (long)p[HuiChuan.SEMSeniorCard.IdeaId] == (long)item[HuiChuan.SEMSeniorCardEditor.IdeaId]);

                    // In Patch mode the stored row with the same IdeaId is looked up, and each
                    // text field is copied only when BTag.CheckValue returns false for the editor
                    // value against the stored value. For example, if it returns false only for
                    // the title, the title is the only text field set in the payload.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Title, item[HuiChuan.SEMSeniorCardEditor.Title], last[HuiChuan.SEMSeniorCard.Title]))
                        content.title = (string)item[HuiChuan.SEMSeniorCardEditor.Title];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Desctext, item[HuiChuan.SEMSeniorCardEditor.Desctext], last[HuiChuan.SEMSeniorCard.Desctext]))
                        content.desc_text = (string)item[HuiChuan.SEMSeniorCardEditor.Desctext];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Showurl, item[HuiChuan.SEMSeniorCardEditor.Showurl], last[HuiChuan.SEMSeniorCard.Showurl]))
                        content.show_url = (string)item[HuiChuan.SEMSeniorCardEditor.Showurl];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Targeturl, item[HuiChuan.SEMSeniorCardEditor.Targeturl], last[HuiChuan.SEMSeniorCard.Targeturl]))
                        content.target_url = (string)item[HuiChuan.SEMSeniorCardEditor.Targeturl];

                    // The same comparison is repeated for the two sub-entries, suffixes _1 and _2,
                    // each made of a title, path text, price and URL.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subtitleh1_1, item[HuiChuan.SEMSeniorCardEditor.Subtitleh1_1], last[HuiChuan.SEMSeniorCard.Subtitleh1_1]))
                        content.subtitle_h1_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subtitleh1_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subpathtext_1, item[HuiChuan.SEMSeniorCardEditor.Subpathtext_1], last[HuiChuan.SEMSeniorCard.Subpathtext_1]))
                        content.subpath_text_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathtext_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subpriceh1_1, item[HuiChuan.SEMSeniorCardEditor.Subpriceh1_1], last[HuiChuan.SEMSeniorCard.Subpriceh1_1]))
                        content.subprice_h1_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpriceh1_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subpathurl_1, item[HuiChuan.SEMSeniorCardEditor.Subpathurl_1], last[HuiChuan.SEMSeniorCard.Subpathurl_1]))
                        content.subpath_url_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathurl_1];

                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subtitleh1_2, item[HuiChuan.SEMSeniorCardEditor.Subtitleh1_2], last[HuiChuan.SEMSeniorCard.Subtitleh1_2]))
                        content.subtitle_h1_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subtitleh1_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subpathtext_2, item[HuiChuan.SEMSeniorCardEditor.Subpathtext_2], last[HuiChuan.SEMSeniorCard.Subpathtext_2]))
                        content.subpath_text_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathtext_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subpriceh1_2, item[HuiChuan.SEMSeniorCardEditor.Subpriceh1_2], last[HuiChuan.SEMSeniorCard.Subpriceh1_2]))
                        content.subprice_h1_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpriceh1_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorCardEditor.Subpathurl_2, item[HuiChuan.SEMSeniorCardEditor.Subpathurl_2], last[HuiChuan.SEMSeniorCard.Subpathurl_2]))
                        content.subpath_url_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathurl_2];
                }
                else
                {
                    // Outside Patch mode every text field is copied without comparison; a (string)
                    // cast gives null for a null column and throws if the column holds a
                    // non-string value.
                    content.title = (string)item[HuiChuan.SEMSeniorCardEditor.Title];
                    content.desc_text = (string)item[HuiChuan.SEMSeniorCardEditor.Desctext];
                    content.target_url = (string)item[HuiChuan.SEMSeniorCardEditor.Targeturl];
                    content.show_url = (string)item[HuiChuan.SEMSeniorCardEditor.Showurl];

                    content.subtitle_h1_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subtitleh1_1];
                    content.subpath_text_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathtext_1];
                    content.subprice_h1_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpriceh1_1];
                    content.subpath_url_1 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathurl_1];

                    content.subtitle_h1_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subtitleh1_2];
                    content.subpath_text_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathtext_2];
                    content.subprice_h1_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpriceh1_2];
                    content.subpath_url_2 = (string)item[HuiChuan.SEMSeniorCardEditor.Subpathurl_2];
                }

                // Both images are converted in every mode, using the ID of IlYQNUbRNj, so they are
                // sent even when a patch changes no text field.
                content.pic1_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorCardEditor.Pic1img], IlYQNUbRNj.ID);
                content.pic2_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorCardEditor.Pic2img], IlYQNUbRNj.ID);

                // MyJson.SerializeObject turns the template into the JSON stored in IdeaContent;
                // it is passed an empty string as its second argument.
                model.IdeaContent = MyJson.SerializeObject(content, "");

                // A row goes to the caller's edits instead of the returned array only when edits
                // is non-null and its PlanId is in AUhQuCaQ6L or its GroupId is in RpEQU8lHmE;
                // when edits is null, every row is returned. Because index advances only on the
                // return path, returned items are numbered 0, 1, 2 without gaps, and a diverted
                // row carries the same Index as the next returned row: with three rows where the
                // second is diverted, the returned pair has Index 0 and 1 and the diverted one
                // also has 1.
                if (edits != null && (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId])))
                    edits.Add(model);
                else
                {
                    list.Add(model);
                    index++;
                }
            }
            // The spread copies list into a new array, and an empty reader gives an empty array.
            return [.. list];
        }
        /// <summary>
        /// 会川服务承接卡片 【10118】
        /// </summary>
        private IdeaEdit[] BuildServiceBookingEdits(System.Collections.Generic.List<long> plan_ids, ETagType tag, System.Collections.Generic.List<IdeaEdit> edits = null)
        {
            // This method has the same two-query shape for style 10118: editor rows come from
            // SEMSeniorServerBookEditor with column set Q6r9yom1fN, are joined to IdeaList for
            // GroupId and PlanId, and are filtered by IdeaId against plan_ids.
            Command sp = HuiChuan.SEMSeniorServerBookEditor.Select(Q6r9yom1fN);
            sp.InnerJoin(HuiChuan.IdeaList, [new(HuiChuan.SEMSeniorServerBookEditor.IdeaId, HuiChuan.IdeaList.IdeaId)]);
            sp.WhereBuilder = (HuiChuan.SEMSeniorServerBookEditor.IdeaId == [.. plan_ids]);

            DataReader r1 = sp.ExecuteDataReader(IlYQNUbRNj);
            // SEMSeniorServerBook rows (column set cqi95BMV9h) are the Patch-mode baseline, found
            // by matching IdeaId.
            Command sps = HuiChuan.SEMSeniorServerBook.Select(cqi95BMV9h);
            sps.WhereBuilder = (HuiChuan.SEMSeniorServerBook.IdeaId == [.. plan_ids]);

            DataReader r2 = sps.ExecuteDataReader(IlYQNUbRNj);

            System.Collections.Generic.List<IdeaEdit> list = [];
            // As above, index numbers only the edits kept in list.
            int index = 0;
            foreach (var item in r1.Read())
            {
                // The same cast rules apply: GroupId, PlanId and Pause must be non-null, and
                // Paused is true only for the value 1.
                var model = new IdeaEdit
                {
                    GroupId = (long)item[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)item[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)item[HuiChuan.SEMSeniorServerBookEditor.IdeaId],
                    ShowMode = (int?)item[HuiChuan.SEMSeniorServerBookEditor.ShowMode],
                    Paused = (int)item[HuiChuan.SEMSeniorServerBookEditor.Pause] == 1,
                    Index = index,
                    Style = 10118,
                    Content = null!,
                };
                // Template_SeniorBooking holds three sub-entries instead of two, and a single
                // image.
                Template_SeniorBooking content = new();
                // 【补丁情况】
                // 如果建议已存在 则判断差异值
                if (tag == ETagType.Patch)
                {
                    // 寻找差异的那个 idea
                    var last = Extensions.Find(r2.Read(), p => (long)p[HuiChuan.SEMSeniorServerBook.IdeaId] == (long)item[HuiChuan.SEMSeniorServerBookEditor.IdeaId]);

                    // Each text field is copied only when BTag.CheckValue returns false against
                    // the stored row; fields it accepts stay at the template's defaults.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Title, item[HuiChuan.SEMSeniorServerBookEditor.Title], last[HuiChuan.SEMSeniorServerBook.Title]))
                        content.title = (string)item[HuiChuan.SEMSeniorServerBookEditor.Title];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Showurl, item[HuiChuan.SEMSeniorServerBookEditor.Showurl], last[HuiChuan.SEMSeniorServerBook.Showurl]))
                        content.show_url = (string)item[HuiChuan.SEMSeniorServerBookEditor.Showurl];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Targeturl, item[HuiChuan.SEMSeniorServerBookEditor.Targeturl], last[HuiChuan.SEMSeniorServerBook.Targeturl]))
                        content.target_url = (string)item[HuiChuan.SEMSeniorServerBookEditor.Targeturl];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Desctext, item[HuiChuan.SEMSeniorServerBookEditor.Desctext], last[HuiChuan.SEMSeniorServerBook.Desctext]))
                        content.desc_text = (string)item[HuiChuan.SEMSeniorServerBookEditor.Desctext];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1, item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1], last[HuiChuan.SEMSeniorServerBook.Subpathh1_1]))
                        content.subpath_h1_1 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1];
                    // The editor column Subpathh1_1_1 fills subpath_price_1, and the same holds
                    // for _2_1 and _3_1 with their prices. The Patch and full-copy branches use
                    // the same mapping and must be changed together.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1_1, item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1_1], last[HuiChuan.SEMSeniorServerBook.Subpathh1_1_1]))
                        content.subpath_price_1 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathurl_1, item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_1], last[HuiChuan.SEMSeniorServerBook.Subpathurl_1]))
                        content.subpath_url_1 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_1];

                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2, item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2], last[HuiChuan.SEMSeniorServerBook.Subpathh1_2]))
                        content.subpath_h1_2 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2_1, item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2_1], last[HuiChuan.SEMSeniorServerBook.Subpathh1_2_1]))
                        content.subpath_price_2 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathurl_2, item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_2], last[HuiChuan.SEMSeniorServerBook.Subpathurl_2]))
                        content.subpath_url_2 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_2];

                    // The third sub-entry follows the same pattern as the first two.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3, item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3], last[HuiChuan.SEMSeniorServerBook.Subpathh1_3]))
                        content.subpath_h1_3 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3_1, item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3_1], last[HuiChuan.SEMSeniorServerBook.Subpathh1_3_1]))
                        content.subpath_price_3 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3_1];
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorServerBookEditor.Subpathurl_3, item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_3], last[HuiChuan.SEMSeniorServerBook.Subpathurl_3]))
                        content.subpath_url_3 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_3];
                }
                else
                {
                    // Outside Patch mode all text fields, including the three sub-entries, are
                    // copied without comparison.
                    content.title = (string)item[HuiChuan.SEMSeniorServerBookEditor.Title];
                    content.desc_text = (string)item[HuiChuan.SEMSeniorServerBookEditor.Desctext];
                    content.target_url = (string)item[HuiChuan.SEMSeniorServerBookEditor.Targeturl];
                    content.show_url = (string)item[HuiChuan.SEMSeniorServerBookEditor.Showurl];

                    content.subpath_h1_1 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1];
                    content.subpath_price_1 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1_1];
                    content.subpath_url_1 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_1];

                    content.subpath_h1_2 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2];
                    content.subpath_price_2 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2_1];
                    content.subpath_url_2 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_2];

                    content.subpath_h1_3 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3];
                    content.subpath_price_3 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3_1];
                    content.subpath_url_3 = (string)item[HuiChuan.SEMSeniorServerBookEditor.Subpathurl_3];
                }
                // The single image is converted in every mode with IlYQNUbRNj's ID before the
                // template is serialized into IdeaContent.
                content.pic_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorServerBookEditor.Picimg], IlYQNUbRNj.ID);
                model.IdeaContent = MyJson.SerializeObject(content, "");

                // The same diversion rule applies: a PlanId in AUhQuCaQ6L or a GroupId in
                // RpEQU8lHmE sends the edit to the caller's list when one is given, without
                // advancing index.
                if (edits != null && (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId])))
                    edits.Add(model);
                else
                {
                    list.Add(model);
                    index++;
                }
            }
            // Only the edits that were not diverted are returned, as a new array.
            return [.. list];
        }
    }
}
