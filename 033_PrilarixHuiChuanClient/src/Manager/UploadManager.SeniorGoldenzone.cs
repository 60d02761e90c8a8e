/*
 * Builds upload records for senior golden-zone creatives from local editor data.
 * GetIdeaEdit_SeniorGoldenzone reads the editor rows joined to the idea list for the requested
 * idea ids, and separately reads the stored SEMSeniorGoldenzone rows for the same ids. For each
 * editor row it fills an IdeaEdit and a Template_SeniorGolden. It copies every template field
 * unless the tag is Modify, in which case it copies only the fields that BTag.CheckValue does not
 * accept against the stored value. The template is serialized into IdeaContent, and rows whose
 * plan or group appears in the class's projectIdList_Bd or adgroupIdList_Bd lists go into the
 * caller's list when one is passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Control;
using static Prilarix.Data.V3.HuiChuan;
using System.Net.NetworkInformation;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Bll;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 上传管理
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>
        /// 获取高级黄金展位创意的上传数据
        /// </summary>
        /// <param name="ideaids"></param>
        /// <param name="etag"></param>
        /// <param name="projectIdIdeaadd_Bd"></param>
        /// <returns></returns>
        private IdeaEdit[] GetIdeaEdit_SeniorGoldenzone(List<long> ideaids, ETagType etag, List<IdeaEdit> projectIdIdeaadd_Bd = null)
        {
            // The inner join on IdeaId puts GroupId and PlanId from IdeaList in the same row as
            // the editor columns, so an editor row with no matching IdeaList row is not returned
            // and produces no IdeaEdit.
            var sql_ideaedit = HuiChuan.SEMSeniorGoldenzoneEditor.Select(audelectCols);
            sql_ideaedit.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // The filter is built from the full ideaids list, and the same list filters the second
            // query, so both readers cover the same set of ideas.
            sql_ideaedit.WhereBuilder = HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId == ideaids.ToArray();
            DataReader datas_ideaedit = sql_ideaedit.ExecuteDataReader(_dbIndex);

            // This second query reads the currently stored creative values, which are consulted
            // only on the Modify path, where each editor field is compared against them.
            var sql = HuiChuan.SEMSeniorGoldenzone.Select(ideaCols);
            sql.WhereBuilder = HuiChuan.SEMSeniorGoldenzone.IdeaId == ideaids.ToArray();
            var datas_idea = sql.ExecuteDataReader(_dbIndex);

            var list = new List<IdeaEdit>();
            // seq counts only the models kept for the returned list, so Index runs 0, 1, 2 across
            // the returned array; the diversion check near the end of the loop explains how
            // diverted models are numbered.
            var seq = 0;
            foreach (var data in datas_ideaedit.Read())
            {
                // GroupId and PlanId come from the joined IdeaList columns, while IdeaId, ShowMode
                // and Pause are read through SEMIdeaEditor column definitions. Paused is true only
                // when Pause equals 1, and any other value gives false. Style is fixed at 10014
                // for every record built here, and Content stays null while the template JSON goes
                // to IdeaContent instead.
                var model = new IdeaEdit()
                {
                    GroupId = HuiChuan.IdeaList.GroupId.GetValue(data),
                    PlanId = HuiChuan.IdeaList.PlanId.GetValue(data),
                    IdeaId = HuiChuan.SEMIdeaEditor.IdeaId.GetValue(data),
                    ShowMode = HuiChuan.SEMIdeaEditor.ShowMode.GetValue(data),
                    Paused = HuiChuan.SEMIdeaEditor.Pause.GetValue(data) == 1 ? true : false,
                    Index = seq,
                    Style = 10014,
                    Content = null
                };
                // A fresh template is created for each row, and any field not assigned below keeps
                // the template's default value when serialized.
                var template_goldenzone = new Template_SeniorGolden();
                // Only ETagType.Modify takes the field-by-field comparison path; every other tag
                // falls to the else branch, which copies all fields.
                if (etag == ETagType.Modify)
                {
                    // The stored row is found by matching IdeaId against the current model,
                    // searching the rows returned by calling Read() on the second reader during
                    // each loop iteration.
                    var data_idea = datas_idea.Read().Find(a => a[HuiChuan.IdeaList.IdeaId] == model.IdeaId);
                    // On the modify path the picture is converted and set without any comparison
                    // against the stored value; ConvertImages receives the raw editor value and
                    // the database id _dbIndex.ID.
                    template_goldenzone.pic_img = UploadTemplateManager.ConvertImages(HuiChuan.SEMSeniorGoldenzoneEditor.Picimg.GetValue(data), _dbIndex.ID);
                    // Every field below follows the same pattern: the column, the editor value and
                    // the stored value go to BTag.CheckValue, and the template field is assigned
                    // only when CheckValue returns false. For example, if CheckValue returns true
                    // for the title, title is left unassigned and is serialized with its default.
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Title, SEMSeniorGoldenzoneEditor.Title.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Title]))
                    {
                        template_goldenzone.title = SEMSeniorGoldenzoneEditor.Title.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Desctext, SEMSeniorGoldenzoneEditor.Desctext.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Desctext]))
                    {
                        template_goldenzone.desc_text = SEMSeniorGoldenzoneEditor.Desctext.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Showurl, SEMSeniorGoldenzoneEditor.Showurl.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Showurl]))
                    {
                        template_goldenzone.show_url = SEMSeniorGoldenzoneEditor.Showurl.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Targeturl, SEMSeniorGoldenzoneEditor.Targeturl.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Targeturl]))
                    {
                        template_goldenzone.target_url = SEMSeniorGoldenzoneEditor.Targeturl.GetValue(data);
                    }
                    // From here the fields come in three groups, each a heading h1_n followed by
                    // three subpath text and url pairs numbered n_1 to n_3; the first group ends
                    // at subpath_url_1_3.
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.H1_1, SEMSeniorGoldenzoneEditor.H1_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.H1_1]))
                    {
                        template_goldenzone.h1_1 = SEMSeniorGoldenzoneEditor.H1_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_1_1, SEMSeniorGoldenzoneEditor.Subpathtext_1_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_1]))
                    {
                        template_goldenzone.subpath_text_1_1 = SEMSeniorGoldenzoneEditor.Subpathtext_1_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_1_1, SEMSeniorGoldenzoneEditor.Subpathurl_1_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_1]))
                    {
                        template_goldenzone.subpath_url_1_1 = SEMSeniorGoldenzoneEditor.Subpathurl_1_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_1_2, SEMSeniorGoldenzoneEditor.Subpathtext_1_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_2]))
                    {
                        template_goldenzone.subpath_text_1_2 = SEMSeniorGoldenzoneEditor.Subpathtext_1_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_1_2, SEMSeniorGoldenzoneEditor.Subpathurl_1_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_2]))
                    {
                        template_goldenzone.subpath_url_1_2 = SEMSeniorGoldenzoneEditor.Subpathurl_1_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_1_3, SEMSeniorGoldenzoneEditor.Subpathtext_1_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_3]))
                    {
                        template_goldenzone.subpath_text_1_3 = SEMSeniorGoldenzoneEditor.Subpathtext_1_3.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_1_3, SEMSeniorGoldenzoneEditor.Subpathurl_1_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_3]))
                    {
                        template_goldenzone.subpath_url_1_3 = SEMSeniorGoldenzoneEditor.Subpathurl_1_3.GetValue(data);
                    }
                    // Second group: heading h1_2 and subpath pairs 2_1 to 2_3, each compared the
                    // same way as above.
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.H1_2, SEMSeniorGoldenzoneEditor.H1_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.H1_2]))
                    {
                        template_goldenzone.h1_2 = SEMSeniorGoldenzoneEditor.H1_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_2_1, SEMSeniorGoldenzoneEditor.Subpathtext_2_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_1]))
                    {
                        template_goldenzone.subpath_text_2_1 = SEMSeniorGoldenzoneEditor.Subpathtext_2_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_2_1, SEMSeniorGoldenzoneEditor.Subpathurl_2_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_1]))
                    {
                        template_goldenzone.subpath_url_2_1 = SEMSeniorGoldenzoneEditor.Subpathurl_2_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_2_2, SEMSeniorGoldenzoneEditor.Subpathtext_2_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_2]))
                    {
                        template_goldenzone.subpath_text_2_2 = SEMSeniorGoldenzoneEditor.Subpathtext_2_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_2_2, SEMSeniorGoldenzoneEditor.Subpathurl_2_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_2]))
                    {
                        template_goldenzone.subpath_url_2_2 = SEMSeniorGoldenzoneEditor.Subpathurl_2_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_2_3, SEMSeniorGoldenzoneEditor.Subpathtext_2_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_3]))
                    {
                        template_goldenzone.subpath_text_2_3 = SEMSeniorGoldenzoneEditor.Subpathtext_2_3.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_2_3, SEMSeniorGoldenzoneEditor.Subpathurl_2_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_3]))
                    {
                        template_goldenzone.subpath_url_2_3 = SEMSeniorGoldenzoneEditor.Subpathurl_2_3.GetValue(data);
                    }
                    // Third group: heading h1_3 and subpath pairs 3_1 to 3_3.
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.H1_3, SEMSeniorGoldenzoneEditor.H1_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.H1_3]))
                    {
                        template_goldenzone.h1_3 = SEMSeniorGoldenzoneEditor.H1_3.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_3_1, SEMSeniorGoldenzoneEditor.Subpathtext_3_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_1]))
                    {
                        template_goldenzone.subpath_text_3_1 = SEMSeniorGoldenzoneEditor.Subpathtext_3_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_3_1, SEMSeniorGoldenzoneEditor.Subpathurl_3_1.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_1]))
                    {
                        template_goldenzone.subpath_url_3_1 = SEMSeniorGoldenzoneEditor.Subpathurl_3_1.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_3_2, SEMSeniorGoldenzoneEditor.Subpathtext_3_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_2]))
                    {
                        template_goldenzone.subpath_text_3_2 = SEMSeniorGoldenzoneEditor.Subpathtext_3_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_3_2, SEMSeniorGoldenzoneEditor.Subpathurl_3_2.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_2]))
                    {
                        template_goldenzone.subpath_url_3_2 = SEMSeniorGoldenzoneEditor.Subpathurl_3_2.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathtext_3_3, SEMSeniorGoldenzoneEditor.Subpathtext_3_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_3]))
                    {
                        template_goldenzone.subpath_text_3_3 = SEMSeniorGoldenzoneEditor.Subpathtext_3_3.GetValue(data);
                    }
                    if (!BTag.CheckValue(SEMSeniorGoldenzoneEditor.Subpathurl_3_3, SEMSeniorGoldenzoneEditor.Subpathurl_3_3.GetValue(data), data_idea[HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_3]))
                    {
                        template_goldenzone.subpath_url_3_3 = SEMSeniorGoldenzoneEditor.Subpathurl_3_3.GetValue(data);
                    }
                }
                else
                {
                    // Without the Modify tag, every editor value is copied as read, with no
                    // comparison, so the serialized template carries the title, description, both
                    // urls, the picture and all three subpath groups.
                    template_goldenzone.title = SEMSeniorGoldenzoneEditor.Title.GetValue(data);
                    template_goldenzone.desc_text = SEMSeniorGoldenzoneEditor.Desctext.GetValue(data);
                    template_goldenzone.target_url = SEMSeniorGoldenzoneEditor.Targeturl.GetValue(data);
                    template_goldenzone.show_url = SEMSeniorGoldenzoneEditor.Showurl.GetValue(data);
                    // The picture conversion is the same as on the modify path, using the same
                    // editor column and _dbIndex.ID.
                    template_goldenzone.pic_img = UploadTemplateManager.ConvertImages(HuiChuan.SEMSeniorGoldenzoneEditor.Picimg.GetValue(data), _dbIndex.ID);
                    template_goldenzone.h1_1 = SEMSeniorGoldenzoneEditor.H1_1.GetValue(data);
                    template_goldenzone.subpath_text_1_1 = SEMSeniorGoldenzoneEditor.Subpathtext_1_1.GetValue(data);
                    template_goldenzone.subpath_url_1_1 = SEMSeniorGoldenzoneEditor.Subpathurl_1_1.GetValue(data);
                    template_goldenzone.subpath_text_1_2 = SEMSeniorGoldenzoneEditor.Subpathtext_1_2.GetValue(data);
                    template_goldenzone.subpath_url_1_2 = SEMSeniorGoldenzoneEditor.Subpathurl_1_2.GetValue(data);
                    template_goldenzone.subpath_text_1_3 = SEMSeniorGoldenzoneEditor.Subpathtext_1_3.GetValue(data);
                    template_goldenzone.subpath_url_1_3 = SEMSeniorGoldenzoneEditor.Subpathurl_1_3.GetValue(data);

                    template_goldenzone.h1_2 = SEMSeniorGoldenzoneEditor.H1_2.GetValue(data);
                    template_goldenzone.subpath_text_2_1 = SEMSeniorGoldenzoneEditor.Subpathtext_2_1.GetValue(data);
                    template_goldenzone.subpath_url_2_1 = SEMSeniorGoldenzoneEditor.Subpathurl_2_1.GetValue(data);
                    template_goldenzone.subpath_text_2_2 = SEMSeniorGoldenzoneEditor.Subpathtext_2_2.GetValue(data);
                    template_goldenzone.subpath_url_2_2 = SEMSeniorGoldenzoneEditor.Subpathurl_2_2.GetValue(data);
                    template_goldenzone.subpath_text_2_3 = SEMSeniorGoldenzoneEditor.Subpathtext_2_3.GetValue(data);
                    template_goldenzone.subpath_url_2_3 = SEMSeniorGoldenzoneEditor.Subpathurl_2_3.GetValue(data);

                    template_goldenzone.h1_3 = SEMSeniorGoldenzoneEditor.H1_3.GetValue(data);
                    template_goldenzone.subpath_text_3_1 = SEMSeniorGoldenzoneEditor.Subpathtext_3_1.GetValue(data);
                    template_goldenzone.subpath_url_3_1 = SEMSeniorGoldenzoneEditor.Subpathurl_3_1.GetValue(data);
                    template_goldenzone.subpath_text_3_2 = SEMSeniorGoldenzoneEditor.Subpathtext_3_2.GetValue(data);
                    template_goldenzone.subpath_url_3_2 = SEMSeniorGoldenzoneEditor.Subpathurl_3_2.GetValue(data);
                    template_goldenzone.subpath_text_3_3 = SEMSeniorGoldenzoneEditor.Subpathtext_3_3.GetValue(data);
                    template_goldenzone.subpath_url_3_3 = SEMSeniorGoldenzoneEditor.Subpathurl_3_3.GetValue(data);
                }
                // The template, holding whichever fields were assigned above, becomes the JSON
                // string stored in IdeaContent.
                model.IdeaContent = MyJson.SerializeObject(template_goldenzone);
                // When no list is passed (the default null), diversion is off and every model goes
                // to the returned array.
                if (projectIdIdeaadd_Bd != null)
                {
                    // A model is diverted when its plan id is in projectIdList_Bd or its group id
                    // is in adgroupIdList_Bd. Both ids are read again from the row rather than
                    // taken from the model.
                    if (projectIdList_Bd.Contains(HuiChuan.IdeaList.PlanId.GetValue(data)) || adgroupIdList_Bd.Contains(HuiChuan.IdeaList.GroupId.GetValue(data)))
                    {
                        projectIdIdeaadd_Bd.Add(model);
                        // continue skips both list.Add and seq++, so a diverted model shares its
                        // Index with the next kept model. For rows A kept, B diverted and C kept,
                        // A gets Index 0, B gets 1 and C gets 1, and the returned array holds A
                        // and C with indices 0 and 1.
                        continue;
                    }
                }
                list.Add(model);
                seq++;
            }
            // The result is an empty array when no editor rows match, and diverted models can be
            // reached only through the caller's list.
            return list.ToArray();
        }
    }
}
