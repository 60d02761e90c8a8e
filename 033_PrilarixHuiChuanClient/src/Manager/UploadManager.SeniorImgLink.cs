/*
 * Builds upload models for senior image-link creatives from locally edited rows.
 * GetSeniorImgLinkIdeaEdits reads the edited rows joined to their idea list entries and,
 * separately, the original rows for the same idea ids. It turns each edited row into an IdeaEdit
 * whose content is a serialized Template_SeniorImgLink. In TagDiff mode that content carries the
 * image plus only those fields that BTag.CheckValue rejects against the original; in any other
 * mode every field is copied. When the caller passes a list, rows whose plan id or group id is in
 * one of two id sets go into that list instead of the returned array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Runtime.CompilerServices;
using System.Windows;

using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Newtonsoft.Json.Linq;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QuaveNor.Feed.Lanmenia.Model.IdeaEdit[] GetSeniorImgLinkIdeaEdits(List<long> list, ETagType tag, List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> models = null)
        {
            // The inner join on idea id supplies each row's group and plan ids, so an edited row
            // with no matching IdeaList entry yields no model.
            var cmd = HuiChuan.SEMSeniorImgLinkEditor.Select(tr6QlbIXBG);
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorImgLinkEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            cmd.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray();
            var list1 = cmd.ExecuteDataReader(IlYQNUbRNj);
            // The originals are fetched for the same idea ids, and only the TagDiff branch uses
            // them.
            var cmd1 = HuiChuan.SEMSeniorImgLink.Select(lLVQqWZPMb);
            cmd1.WhereBuilder = HuiChuan.SEMSeniorImgLink.IdeaId == list.ToArray();
            var list2 = cmd1.ExecuteDataReader(IlYQNUbRNj);
            var models1 = new List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit>();
            // Counts only the models that end up in the returned array, so their Index values run
            // from zero without gaps.
            int index = 0;
            foreach (var item in list1.Read())
            {
                var model = new QuaveNor.Feed.Lanmenia.Model.IdeaEdit
                {
                    GroupId = (long)item[HuiChuan.IdeaList.GroupId],
                    PlanId = (long)item[HuiChuan.IdeaList.PlanId],
                    IdeaId = (long?)item[HuiChuan.SEMIdeaEditor.IdeaId],
                    ShowMode = (int?)item[HuiChuan.SEMIdeaEditor.ShowMode],
                    Paused = (int)item[HuiChuan.SEMIdeaEditor.Pause] == 1,
                    Index = index,
                    Style = 10012,
                    Content = null,
                };
                var content = new QuaveNor.Feed.Lanmenia.Model.Template_SeniorImgLink();
                if (tag == ETagType.TagDiff)
                {
                    // The originals reader is read again for every creative, and the match is by
                    // idea id. If no original row exists, original is null and each field is
                    // compared against null.
                    DataReaderItem? original = list2.Read().Where(x => (long?)x[HuiChuan.SEMIdeaEditor.IdeaId] == model.IdeaId).Cast<DataReaderItem?>().FirstOrDefault();
                    // The image is set before and outside the comparisons, so it is always present
                    // in diff mode even when unchanged.
                    content.pic_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorImgLinkEditor.Image], IlYQNUbRNj.ID);
                    // A field is copied only when CheckValue returns false for the edited and
                    // original values; otherwise it keeps its default in the template. The same
                    // rule is applied to each of the eight text fields below.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.Title, item[HuiChuan.SEMSeniorImgLinkEditor.Title], original?[HuiChuan.SEMSeniorImgLink.Title]))
                    {
                        content.title = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.Desc, item[HuiChuan.SEMSeniorImgLinkEditor.Desc], original?[HuiChuan.SEMSeniorImgLink.Desc]))
                    {
                        content.desc_text = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Desc];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.Showurl, item[HuiChuan.SEMSeniorImgLinkEditor.Showurl], original?[HuiChuan.SEMSeniorImgLink.Showurl]))
                    {
                        content.show_url = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.Targeturl, item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl], original?[HuiChuan.SEMSeniorImgLink.Targeturl]))
                    {
                        content.target_url = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl];
                    }                    
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.SubChain1, item[HuiChuan.SEMSeniorImgLinkEditor.SubChain1], original?[HuiChuan.SEMSeniorImgLink.SubChain1]))
                    {
                        content.subpath_text_1 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.SubChain1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.Targeturl1, item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl1], original?[HuiChuan.SEMSeniorImgLink.Targeturl1]))
                    {
                        content.subpath_url_1 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.SubChain2, item[HuiChuan.SEMSeniorImgLinkEditor.SubChain2], original?[HuiChuan.SEMSeniorImgLink.SubChain2]))
                    {
                        content.subpath_text_2 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.SubChain2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorImgLinkEditor.Targeturl2, item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl2], original?[HuiChuan.SEMSeniorImgLink.Targeturl2]))
                    {
                        content.subpath_url_2 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl2];
                    }
                }
                else
                {
                    // Outside diff mode every field is copied from the edited row without any
                    // comparison.
                    content.title = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Title];
                    content.desc_text = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Desc];
                    content.target_url = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl];
                    content.show_url = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Showurl];
                    content.pic_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorImgLinkEditor.Image], IlYQNUbRNj.ID);
                    content.subpath_text_1 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.SubChain1];
                    content.subpath_url_1 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl1];
                    content.subpath_text_2 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.SubChain2];
                    content.subpath_url_2 = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Targeturl2];
                }

                // The whole template is stored as a JSON string on the model.
                model.IdeaContent = MyJson.SerializeObject(content);

                // Without a caller list, every model goes into the returned array.
                if (models != null)
                {
                    if (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        models.Add(model);
                        // Skipping the increment means a diverted model shares its Index with the
                        // next returned one: with three rows and the second diverted, the indices
                        // are 0 for the first row, 1 for the diverted row and 1 for the third.
                        continue;
                    }
                }
                models1.Add(model);
                index++;
            }
            // The returned array holds only the models that were not diverted, in reader order.
            return models1.ToArray();
        }
    }
}
