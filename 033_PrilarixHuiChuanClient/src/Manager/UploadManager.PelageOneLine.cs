/*
 * Builds upload-ready IdeaEdit arrays for two template kinds of ideas, one kind per method, from
 * an editor table joined to HuiChuan.IdeaList and filtered by the given idea ids. Each editor row
 * becomes an IdeaEdit whose IdeaContent is the JSON of a filled template object, with picture
 * fields passed through UploadTemplateManager.ConvertImages. For ETagType.Modify, a text field is
 * copied only where BTag.CheckValue returns false for the editor value and the value in the
 * matching non-editor table; other types copy every text field. When a modeAdd list is supplied,
 * rows whose plan id is in AUhQuCaQ6L or whose group id is in RpEQU8lHmE go into that list instead
 * of the returned array. Both methods read the members IlYQNUbRNj, AUhQuCaQ6L and RpEQU8lHmE and
 * follow the same steps.
 */
namespace Prilarix.HuiChuan.Client.Manager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using Prilarix.Common;
    using Prilarix.Data;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Huichuan;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.Login;
    using Prilarix.Login.V3;
    using QuaveNor;
    using QuaveNor.Feed.Lanmenia.Model;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Client.Manager;

    public partial class UploadManager
    {
        /// <summary>
        /// 优质创意-皮草
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] FindPelageIdeaEdit(List<long> ids, ETagType type, List<IdeaEdit> modeAdd = null)
        {
            // The inner join keeps only editor rows that have a matching IdeaList row, and that
            // row supplies the group and plan ids read below.
            Command c1 = HuiChuan.SEMSeniorPopularBoothEditor.Select(A1t97dfj7c);
            c1.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorPopularBoothEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // Only editor rows whose idea id is among ids are read, and the same id filter on the
            // second table lets the Modify lookup find the stored row for each idea.
            c1.WhereBuilder = HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray();

            DataReader reader = c1.ExecuteDataReader(IlYQNUbRNj);

            // This second reader is queried for every type, though only the Modify branch uses it.
            Command c2 = HuiChuan.SEMSeniorPopularBooth.Select(SeN91WQgDs);
            c2.WhereBuilder = HuiChuan.SEMSeniorPopularBooth.IdeaId == ids.ToArray();
            DataReader readerb = c2.ExecuteDataReader(IlYQNUbRNj);

            List<IdeaEdit> models = new List<IdeaEdit>();
            // index counts only ideas kept in the returned array, so the returned models carry 0,
            // 1, 2 and so on in read order.
            int index = 0;
            foreach (DataReaderItem item in reader.Read())
            {
                IdeaEdit model = new IdeaEdit();
                model.GroupId = (long)item[HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                model.IdeaId = (long?)item[HuiChuan.SEMSeniorPopularBoothEditor.IdeaId];
                model.ShowMode = (int?)item[HuiChuan.SEMSeniorPopularBoothEditor.ShowMode];
                // Paused is true only when the Pause column equals 1; 0 or any other value gives
                // false, and the cast expects a non-null int.
                model.Paused = ((int)item[HuiChuan.SEMSeniorPopularBoothEditor.Pause] == 1);
                model.Index = index;
                // Every idea built here gets this same fixed Style value, and Content stays null
                // because the payload goes into IdeaContent instead.
                model.Style = 10116;
                model.Content = null;

                Template_SeniorBooth tem = new Template_SeniorBooth();
                if (type == ETagType.Modify)
                {
                    // The stored row with the same idea id is looked up with Find over a fresh
                    // Read of readerb, once for each editor row.
                    var find = readerb.Read().Find(m => (long)m[HuiChuan.SEMSeniorPopularBooth.IdeaId] == (long)item[HuiChuan.SEMSeniorPopularBoothEditor.IdeaId]);
                    // Each field is copied into the template only when BTag.CheckValue returns
                    // false for the column, the editor value and the stored value; fields where it
                    // returns true are left unset on tem, so a Modify upload carries only the
                    // copied fields.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Title, item[HuiChuan.SEMSeniorPopularBoothEditor.Title], find[HuiChuan.SEMSeniorPopularBooth.Title])) { tem.title = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Title]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Showurl, item[HuiChuan.SEMSeniorPopularBoothEditor.Showurl], find[HuiChuan.SEMSeniorPopularBooth.Showurl])) { tem.show_url = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Showurl]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Targeturl, item[HuiChuan.SEMSeniorPopularBoothEditor.Targeturl], find[HuiChuan.SEMSeniorPopularBooth.Targeturl])) { tem.target_url = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Targeturl]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1], find[HuiChuan.SEMSeniorPopularBooth.Subpathh1_1])) { tem._subpath_h1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1], find[HuiChuan.SEMSeniorPopularBooth.Subpathtext_1])) { tem.subpath_text_1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1], find[HuiChuan.SEMSeniorPopularBooth.Subpathurl_1])) { tem.subpath_url_1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2], find[HuiChuan.SEMSeniorPopularBooth.Subpathh1_2])) { tem._subpath_h2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2], find[HuiChuan.SEMSeniorPopularBooth.Subpathtext_2])) { tem.subpath_text_2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2], find[HuiChuan.SEMSeniorPopularBooth.Subpathurl_2])) { tem.subpath_url_2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3], find[HuiChuan.SEMSeniorPopularBooth.Subpathh1_3])) { tem._subpath_h3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3], find[HuiChuan.SEMSeniorPopularBooth.Subpathtext_3])) { tem.subpath_text_3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3, item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3], find[HuiChuan.SEMSeniorPopularBooth.Subpathurl_3])) { tem.subpath_url_3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3]; }
                }
                else
                {
                    // For any type other than Modify, all twelve text fields are copied from the
                    // editor row without comparison.
                    tem.title = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Title];
                    tem.target_url = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Targeturl];
                    tem.show_url = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Showurl];
                    tem._subpath_h1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1];
                    tem.subpath_text_1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1];
                    tem.subpath_url_1 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1];
                    tem._subpath_h2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2];
                    tem.subpath_text_2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2];
                    tem.subpath_url_2 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2];
                    tem._subpath_h3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3];
                    tem.subpath_text_3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3];
                    tem.subpath_url_3 = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3];
                }
                // Pictures are converted outside both branches, so even a Modify upload always
                // carries all three picture fields; IlYQNUbRNj.ID is passed to each conversion.
                tem.pic1_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorPopularBoothEditor.Pic1img], IlYQNUbRNj.ID);
                tem.pic2_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorPopularBoothEditor.Pic2img], IlYQNUbRNj.ID);
                tem.pic3_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorPopularBoothEditor.Pic3img], IlYQNUbRNj.ID);

                // The template is serialized to JSON here, so every change to tem must happen
                // before this line.
                model.IdeaContent = MyJson.SerializeObject(tem);
                if (modeAdd != null)
                {
                    // With modeAdd given, an idea whose plan id is in AUhQuCaQ6L or whose group id
                    // is in RpEQU8lHmE is moved to modeAdd; either match is enough.
                    if (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        modeAdd.Add(model);
                        // continue skips both the add to models and index++, so a diverted idea
                        // shares its Index with the next kept one: for rows A, B and C with only B
                        // diverted, A gets 0, B gets 1 and C also gets 1.
                        continue;
                    }
                }
                models.Add(model);
                index++;
            }
            // The returned array holds only the ideas not diverted, in reader order; diverted ones
            // reach the caller only through its modeAdd list.
            return models.ToArray();
        }

        /// <summary>
        /// 查询创意一行图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IdeaEdit[] FindOneLineAndPic(List<long> ids, ETagType type, List<IdeaEdit> modeAdd = null)
        {
            // Same flow as FindPelageIdeaEdit, but over the SEMSeniorPTMixedEditor table, joined
            // to IdeaList for group and plan ids and filtered by ids.
            Command c1 = HuiChuan.SEMSeniorPTMixedEditor.Select(NNK9thg897);
            c1.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMSeniorPTMixedEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            c1.WhereBuilder = HuiChuan.SEMSeniorPTMixedEditor.IdeaId == ids.ToArray();

            DataReader reader = c1.ExecuteDataReader(IlYQNUbRNj);

            // Stored rows from SEMSeniorPTMixed are read up front and used only by the Modify
            // comparison below.
            Command c2 = HuiChuan.SEMSeniorPTMixed.Select(U2K9rCgIpr);
            c2.WhereBuilder = HuiChuan.SEMSeniorPTMixed.IdeaId == ids.ToArray();
            DataReader readerb = c2.ExecuteDataReader(IlYQNUbRNj);

            List<IdeaEdit> models = new List<IdeaEdit>();
            int index = 0;
            foreach (DataReaderItem item in reader.Read())
            {
                IdeaEdit model = new IdeaEdit();
                model.GroupId = (long)item[HuiChuan.IdeaList.GroupId];
                model.PlanId = (long)item[HuiChuan.IdeaList.PlanId];
                model.IdeaId = (long?)item[HuiChuan.SEMSeniorPTMixedEditor.IdeaId];
                model.ShowMode = (int?)item[HuiChuan.SEMSeniorPTMixedEditor.ShowMode];
                model.Paused = ((int)item[HuiChuan.SEMSeniorPTMixedEditor.Pause] == 1);
                model.Index = index;
                // This method's fixed Style value differs from the one set in FindPelageIdeaEdit,
                // and its template type is Template_SeniorCss.
                model.Style = 10010;
                model.Content = null;

                Template_SeniorCss tem = new Template_SeniorCss();
                if (type == ETagType.Modify)
                {
                    // As in FindPelageIdeaEdit, the stored row with the same idea id is looked up
                    // from a new Read of readerb for each editor row.
                    var find = readerb.Read().Find(m => (long)m[HuiChuan.SEMSeniorPTMixed.IdeaId] == (long)item[HuiChuan.SEMSeniorPTMixedEditor.IdeaId]);
                    // Only title, the three descriptions, show_url and target_url are compared;
                    // fields for which BTag.CheckValue returns true stay unset on tem.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPTMixedEditor.Title, item[HuiChuan.SEMSeniorPTMixedEditor.Title], find[HuiChuan.SEMSeniorPTMixed.Title])) { tem.title = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Title]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPTMixedEditor.Desc1text, item[HuiChuan.SEMSeniorPTMixedEditor.Desc1text], find[HuiChuan.SEMSeniorPTMixed.Desc1text])) { tem.desc1_text = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Desc1text]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPTMixedEditor.Desc2text, item[HuiChuan.SEMSeniorPTMixedEditor.Desc2text], find[HuiChuan.SEMSeniorPTMixed.Desc2text])) { tem.desc2_text = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Desc2text]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPTMixedEditor.Desc3text, item[HuiChuan.SEMSeniorPTMixedEditor.Desc3text], find[HuiChuan.SEMSeniorPTMixed.Desc3text])) { tem.desc3_text = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Desc3text]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPTMixedEditor.Showurl, item[HuiChuan.SEMSeniorPTMixedEditor.Showurl], find[HuiChuan.SEMSeniorPTMixed.Showurl])) { tem.show_url = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Showurl]; }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorPTMixedEditor.Targeturl, item[HuiChuan.SEMSeniorPTMixedEditor.Targeturl], find[HuiChuan.SEMSeniorPTMixed.Targeturl])) { tem.target_url = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Targeturl]; }
                }
                else
                {
                    // Non-Modify types copy all six text fields unconditionally.
                    tem.title = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Title];
                    tem.target_url = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Targeturl];
                    tem.show_url = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Showurl];
                    tem.desc1_text = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Desc1text];
                    tem.desc2_text = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Desc2text];
                    tem.desc3_text = (string)item[HuiChuan.SEMSeniorPTMixedEditor.Desc3text];
                }
                // The single picture field is converted with IlYQNUbRNj.ID whatever the type,
                // before serialization.
                tem.pic_img = UploadTemplateManager.ConvertImages((string)item[HuiChuan.SEMSeniorPTMixedEditor.Picimg], IlYQNUbRNj.ID);
                model.IdeaContent = MyJson.SerializeObject(tem);
                if (modeAdd != null)
                {
                    // Diversion to modeAdd follows the same plan-or-group rule as the other
                    // method, and a diverted idea again skips index++.
                    if (AUhQuCaQ6L.Contains((long)item[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)item[HuiChuan.IdeaList.GroupId]))
                    {
                        modeAdd.Add(model);
                        continue;
                    }
                }
                models.Add(model);
                index++;
            }
            // Only ideas not moved to modeAdd are returned, with consecutive Index values from 0.
            return models.ToArray();
        }

    }
}
