/*
 * Turns stored editor rows for two kinds of idea templates into IdeaEdit upload models, with one
 * method per template kind and the same flow in each. Each method queries the editor table joined
 * to IdeaList for the given idea ids, then separately queries the matching non-editor table for
 * the same ids. Every editor row becomes an IdeaEdit whose IdeaContent is the filled template
 * object serialized with MyJson. Under tag type 差异覆盖标签, a text field is copied only when
 * BTag.CheckValue returns false against the paired non-editor row. When a skippedIdeas list is
 * supplied, rows whose plan id is in AUhQuCaQ6L or whose group id is in RpEQU8lHmE go into that
 * list instead of the returned array.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// Builds upload models for hotspot-guide ideas from SEMSeniorHotspotEditor rows. ideaIds
        /// selects the rows, tagType chooses between per-field and full copying, and skippedIdeas,
        /// when not null, receives the models left out of the result. NoInlining keeps the JIT from
        /// inlining this method into its callers. The returned array holds the kept ideas in the
        /// order the editor reader yields them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IdeaEdit[] BuildSeniorHotspotIdeas(List<long> ideaIds, ETagType tagType, List<IdeaEdit> skippedIdeas = null)
        {
            // The editor query selects the j049AheMt1 columns and is joined to IdeaList on IdeaId,
            // which gives each row the GroupId and PlanId that the model and the skip check read.
            Command command = HuiChuan.SEMSeniorHotspotEditor.Select(j049AheMt1);
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuan.SEMSeniorHotspotEditor.IdeaId, HuiChuan.IdeaList.IdeaId) });
            // Filters the editor rows on the ideaIds values. An editor row without a matching
            // IdeaList row is dropped by the inner join, so the output can have fewer entries than
            // ideaIds.
            command.WhereBuilder = (HuiChuan.SEMSeniorHotspotEditor.IdeaId == ideaIds.ToArray());
            DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
            // The second query reads the SEMSeniorHotspot rows for the same ids with the
            // Mud9vMff3R columns. It runs on every call, but only the 差异覆盖标签 branch reads from it.
            Command command2 = HuiChuan.SEMSeniorHotspot.Select(Mud9vMff3R);
            command2.WhereBuilder = (HuiChuan.SEMSeniorHotspot.IdeaId == ideaIds.ToArray());
            // Both readers are executed with IlYQNUbRNj before the loop starts.
            DataReader dataReader2 = command2.ExecuteDataReader(IlYQNUbRNj);
            List<IdeaEdit> list = new List<IdeaEdit>();
            // num counts only the ideas kept in the result and supplies each model's Index, so
            // kept ideas are numbered 0, 1, 2 in output order. A skipped idea takes the current
            // count without advancing it. For rows A, B (plan in AUhQuCaQ6L) and C: A gets 0, B
            // gets 1 and is diverted, and C also gets 1.
            int num = 0;
            foreach (DataReaderItem dataReaderItem in dataReader.Read())
            {
                // Style is the fixed value 10137 for every hotspot-guide idea. Content stays null
                // while the payload goes into IdeaContent below. Paused is true only when the
                // Pause column holds exactly 1; any other integer gives false.
                IdeaEdit model = new IdeaEdit
                {
                    GroupId = (long)dataReaderItem[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)dataReaderItem[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.IdeaId],
                    ShowMode = (int?)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.ShowMode],
                    Paused = new bool?((int)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Pause] == 1),
                    Index = new int?(num),
                    Style = new int?(10137),
                    Content = null
                };
                // The template starts empty, and tagType decides which of its text fields get
                // filled.
                Template_SeniorHotspotGuide template_SeniorHotspotGuide = new Template_SeniorHotspotGuide();
                // Under 差异覆盖标签, each text field is copied from the editor row only when
                // BTag.CheckValue returns false. CheckValue is given the editor column, the editor
                // value and the stored value. Fields for which it returns true keep whatever the
                // new template holds. Any other tagType takes the else branch and copies every
                // text field unconditionally.
                if (tagType == ETagType.差异覆盖标签)
                {
                    // Read() is called again for each editor row, and Find returns the first
                    // stored row whose IdeaId equals this editor row's IdeaId. That one pairing
                    // serves all nineteen checks below.
                    DataReaderItem dataReaderItem2 = dataReader2.Read().Find((DataReaderItem item) => (long)item[HuiChuan.SEMSeniorHotspot.IdeaId] == (long)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
                    // Each check passes the editor column descriptor first, then the editor value,
                    // then the stored value from the paired row.
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Title, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Title], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Title]))
                    {
                        template_SeniorHotspotGuide.title = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Title];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Desctext, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Desctext], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Desctext]))
                    {
                        template_SeniorHotspotGuide.desc_text = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Desctext];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Showurl, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Showurl], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Showurl]))
                    {
                        template_SeniorHotspotGuide.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Showurl];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Targeturl, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Targeturl], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Targeturl]))
                    {
                        template_SeniorHotspotGuide.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Targeturl];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Tag1h1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag1h1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Tag1h1]))
                    {
                        template_SeniorHotspotGuide.tag1_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag1h1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Tag2h1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag2h1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Tag2h1]))
                    {
                        template_SeniorHotspotGuide.tag2_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag2h1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Tag3h1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag3h1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Tag3h1]))
                    {
                        template_SeniorHotspotGuide.tag3_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag3h1];
                    }
                    // The subpath fields come in three groups, each with three text fields and one
                    // url, checked in the same order as the else branch assigns them.
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_1_1]))
                    {
                        template_SeniorHotspotGuide.subpath_text_1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_1_2]))
                    {
                        template_SeniorHotspotGuide.subpath_text_1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_1_3]))
                    {
                        template_SeniorHotspotGuide.subpath_text_1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathurl_1]))
                    {
                        template_SeniorHotspotGuide.subpath_url_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_2_1]))
                    {
                        template_SeniorHotspotGuide.subpath_text_2_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_2_2]))
                    {
                        template_SeniorHotspotGuide.subpath_text_2_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_2_3]))
                    {
                        template_SeniorHotspotGuide.subpath_text_2_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathurl_2]))
                    {
                        template_SeniorHotspotGuide.subpath_url_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2];
                    }
                    // The third subpath group follows the same pattern. A new template field needs
                    // its own check here and its own assignment in the else branch.
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_3_1]))
                    {
                        template_SeniorHotspotGuide.subpath_text_3_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_3_2]))
                    {
                        template_SeniorHotspotGuide.subpath_text_3_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathtext_3_3]))
                    {
                        template_SeniorHotspotGuide.subpath_text_3_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3, dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3], dataReaderItem2[HuiChuan.SEMSeniorHotspot.Subpathurl_3]))
                    {
                        template_SeniorHotspotGuide.subpath_url_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3];
                    }
                }
                else
                {
                    // Without the diff tag, all nineteen text fields are copied straight from the
                    // editor row and the stored row is never read.
                    template_SeniorHotspotGuide.title = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Title];
                    template_SeniorHotspotGuide.desc_text = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Desctext];
                    template_SeniorHotspotGuide.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Targeturl];
                    template_SeniorHotspotGuide.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Showurl];
                    template_SeniorHotspotGuide.tag1_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag1h1];
                    template_SeniorHotspotGuide.tag2_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag2h1];
                    template_SeniorHotspotGuide.tag3_h1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Tag3h1];
                    template_SeniorHotspotGuide.subpath_text_1_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1];
                    template_SeniorHotspotGuide.subpath_text_1_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2];
                    template_SeniorHotspotGuide.subpath_text_1_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3];
                    template_SeniorHotspotGuide.subpath_url_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1];
                    template_SeniorHotspotGuide.subpath_text_2_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1];
                    template_SeniorHotspotGuide.subpath_text_2_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2];
                    template_SeniorHotspotGuide.subpath_text_2_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3];
                    template_SeniorHotspotGuide.subpath_url_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2];
                    template_SeniorHotspotGuide.subpath_text_3_1 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1];
                    template_SeniorHotspotGuide.subpath_text_3_2 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2];
                    template_SeniorHotspotGuide.subpath_text_3_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3];
                    template_SeniorHotspotGuide.subpath_url_3 = (string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3];
                }
                // The picture field is converted after both branches, from the raw Picimg string
                // and IlYQNUbRNj.ID, so it never goes through the CheckValue comparison.
                template_SeniorHotspotGuide.pic_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorHotspotEditor.Picimg], this.IlYQNUbRNj.ID);
                // The template is serialized before the skip decision, so skipped models carry the
                // same complete IdeaContent as kept ones.
                model.IdeaContent = MyJson.SerializeObject(template_SeniorHotspotGuide, "");
                // With no skippedIdeas list, every row is kept. With one, a row is diverted when
                // its PlanId is in AUhQuCaQ6L or its GroupId is in RpEQU8lHmE, and the caller's
                // list grows as a side effect.
                if (skippedIdeas != null)
                {
                    // PlanId and GroupId are read again from the IdeaList columns of the joined
                    // row; these are the same values already stored in the model.
                    if (AUhQuCaQ6L.Contains((long)dataReaderItem[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)dataReaderItem[HuiChuan.IdeaList.GroupId]))
                    {
                        skippedIdeas.Add(model);
                    }
                    else
                    {
                        list.Add(model);
                        num++;
                    }
                }
                else
                {
                    list.Add(model);
                    num++;
                }
            }
            // If the editor reader yields no rows, the result is an empty array rather than null.
            return list.ToArray();
        }

        /// <summary>
        /// Builds upload models for article-detail ideas from SEMSeniorArticleDetailsEditor rows,
        /// in the same way as the hotspot method. It handles ten text fields instead of nineteen,
        /// two pictures instead of one, and uses Style 10130.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IdeaEdit[] BuildSeniorArticleDetailIdeas(List<long> ideaIds, ETagType tagType, List<IdeaEdit> skippedIdeas = null)
        {
            // Columns come from x8g9H6qnUP for the editor query and from Lce9swYyCb for the stored
            // query. The join to IdeaList again supplies GroupId and PlanId, and inner-join
            // semantics again drop editor rows without an IdeaList match.
            Command command = HuiChuan.SEMSeniorArticleDetailsEditor.Select(x8g9H6qnUP);
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair[] { new ColumnPair(HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId, HuiChuan.IdeaList.IdeaId) });
            command.WhereBuilder = (HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == ideaIds.ToArray());
            DataReader dataReader = command.ExecuteDataReader(IlYQNUbRNj);
            Command command2 = HuiChuan.SEMSeniorArticleDetails.Select(Lce9swYyCb);
            command2.WhereBuilder = (HuiChuan.SEMSeniorArticleDetails.IdeaId == ideaIds.ToArray());
            // The stored SEMSeniorArticleDetails rows are fetched for the same ids, but only the
            // diff branch reads them.
            DataReader dataReader2 = command2.ExecuteDataReader(IlYQNUbRNj);
            List<IdeaEdit> list = new List<IdeaEdit>();
            // As in the hotspot method, num advances only on kept rows. Index is therefore the
            // position in the returned array, and a skipped row shares its Index with the next
            // kept one.
            int num = 0;
            foreach (DataReaderItem dataReaderItem in dataReader.Read())
            {
                // Every article-detail model carries Style 10130, and Paused follows the same rule
                // of being true only when Pause equals 1.
                IdeaEdit model = new IdeaEdit
                {
                    GroupId = (long)dataReaderItem[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)dataReaderItem[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId],
                    ShowMode = (int?)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode],
                    Paused = new bool?((int)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Pause] == 1),
                    Index = new int?(num),
                    Style = new int?(10130),
                    Content = null
                };
                // The template starts empty; tagType decides which text fields are filled, and
                // both pictures are set afterwards in every case.
                Template_SeniorArticleDetail template_SeniorArticleDetail = new Template_SeniorArticleDetail();
                // The diff branch compares ten fields against the paired stored row; the else
                // branch copies the same ten unconditionally.
                if (tagType == ETagType.差异覆盖标签)
                {
                    // Pairing is by IdeaId, using the first match found in a fresh Read() of the
                    // stored reader for each editor row.
                    DataReaderItem dataReaderItem2 = dataReader2.Read().Find((DataReaderItem item) => (long)item[HuiChuan.SEMSeniorArticleDetails.IdeaId] == (long)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId]);
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Title, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Title], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Title]))
                    {
                        template_SeniorArticleDetail.title = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Desctext, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Desctext], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Desctext]))
                    {
                        template_SeniorArticleDetail.desc_text = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Desctext];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Showurl, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Showurl], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Showurl]))
                    {
                        template_SeniorArticleDetail.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Showurl];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Targeturl]))
                    {
                        template_SeniorArticleDetail.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl];
                    }
                    // Editor columns map to differently named template fields here. Subtitleh1_n
                    // goes to articlentitle, Subdesch1_n to articlentext and Subpathurl_n to
                    // articlenurl, for n of 1 and 2. A change to one mapping must be made in both
                    // branches.
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Subtitleh1_1]))
                    {
                        template_SeniorArticleDetail.article1title = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Subdesch1_1]))
                    {
                        template_SeniorArticleDetail.article1text = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Subpathurl_1]))
                    {
                        template_SeniorArticleDetail.article1url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Subtitleh1_2]))
                    {
                        template_SeniorArticleDetail.article2title = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Subdesch1_2]))
                    {
                        template_SeniorArticleDetail.article2text = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2];
                    }
                    if (!Prilarix.HuiChuan.Bll.BTag.CheckValue(HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2, dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2], dataReaderItem2[HuiChuan.SEMSeniorArticleDetails.Subpathurl_2]))
                    {
                        template_SeniorArticleDetail.article2url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2];
                    }
                }
                else
                {
                    // This branch assigns target_url before show_url, unlike the diff branch. The
                    // result is the same because each field is set independently.
                    template_SeniorArticleDetail.title = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                    template_SeniorArticleDetail.desc_text = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Desctext];
                    template_SeniorArticleDetail.target_url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl];
                    template_SeniorArticleDetail.show_url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Showurl];
                    // These six assignments mirror the mappings checked in the diff branch,
                    // article 1 first and then article 2.
                    template_SeniorArticleDetail.article1title = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1];
                    template_SeniorArticleDetail.article1text = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1];
                    template_SeniorArticleDetail.article1url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1];
                    template_SeniorArticleDetail.article2title = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2];
                    template_SeniorArticleDetail.article2text = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2];
                    template_SeniorArticleDetail.article2url = (string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2];
                }
                // Both picture fields are converted outside the branch, each from its own column,
                // with IlYQNUbRNj.ID.
                template_SeniorArticleDetail.pic1_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img], this.IlYQNUbRNj.ID);
                template_SeniorArticleDetail.pic2_img = UploadTemplateManager.ConvertImages((string)dataReaderItem[HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img], this.IlYQNUbRNj.ID);
                // The template is serialized before the skip test, as in the hotspot method, so
                // diverted models are complete.
                model.IdeaContent = MyJson.SerializeObject(template_SeniorArticleDetail, "");
                // The skip rule is the same: a plan id in AUhQuCaQ6L or a group id in RpEQU8lHmE
                // sends the model to skippedIdeas, and a null list keeps every row.
                if (skippedIdeas != null)
                {
                    if (AUhQuCaQ6L.Contains((long)dataReaderItem[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)dataReaderItem[HuiChuan.IdeaList.GroupId]))
                    {
                        skippedIdeas.Add(model);
                    }
                    else
                    {
                        list.Add(model);
                        num++;
                    }
                }
                else
                {
                    list.Add(model);
                    num++;
                }
            }
            // Returns the kept models in the order the editor reader yielded them.
            return list.ToArray();
        }
    }
}
