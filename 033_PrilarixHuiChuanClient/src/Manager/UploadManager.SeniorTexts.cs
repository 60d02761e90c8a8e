/*
 * Builds upload models for two kinds of senior creative, the Android detail kind and the
 * label-text kind, from the idea ids to upload. Each method queries an editor table joined to the
 * idea list for plan and group ids, and queries the original table for the same ids. It then turns
 * each editor row into an IdeaEdit whose IdeaContent holds a template serialized to JSON. With
 * ETagType.Diff, text fields are copied only where BTag.CheckValue reports a difference from the
 * original row; otherwise every text field is copied. When a deferral list is passed, rows whose
 * plan id is in AUhQuCaQ6L or whose group id is in RpEQU8lHmE go into that list instead of the
 * result. Both methods read the connection IlYQNUbRNj and the shared plan and group sets, and they
 * share no other state between calls.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Bll;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Manager
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class UploadManager
    {
        /// <summary>
        /// Returns the Android detail ideas for the given ids as IdeaEdit models with Style 10131,
        /// in editor-reader order. The result and deferredIdeas never share a model: each editor
        /// row ends up in exactly one of them. When deferredIdeas is null, no row is deferred.
        /// </summary>
        private IdeaEdit[] SeniorPathTextToModel(List<long> ids, ETagType tagType, List<IdeaEdit> deferredIdeas = null)
        {

            #region SEMSeniorAndroidDetail

            // The editor query gives the values to upload; the column list comes from PbwQzVGMdR.
            var SEMSeniorAndroidDetailEditor1 = ((Table)HuiChuan.SEMSeniorAndroidDetailEditor)
                .Select(PbwQzVGMdR);

            // The join with IdeaList brings in GroupId and PlanId for each row, which the editor
            // table is not read for here. An editor row with no matching IdeaList row is left out
            // by the inner join.
            SEMSeniorAndroidDetailEditor1.InnerJoin(
                HuiChuan.IdeaList,
                new ColumnPair(((SEMSeniorTable)HuiChuan.SEMSeniorAndroidDetailEditor).IdeaId, HuiChuan.IdeaList.IdeaId)
            );

            // The same id array filters both the editor query and the original query, so a Diff
            // lookup can only find originals for ideas that were asked for.
            SEMSeniorAndroidDetailEditor1.WhereBuilder =
                ((SEMSeniorTable)HuiChuan.SEMSeniorAndroidDetailEditor).IdeaId == ids.ToArray();

            // Both readers are opened before the loop, so the original rows are on hand whenever a
            // Diff comparison needs them.
            var SEMSeniorAndroidDetailEditorReader = SEMSeniorAndroidDetailEditor1.ExecuteDataReader(IlYQNUbRNj);


            // Original, pre-edit rows are used only for the Diff comparison below.
            var SEMSeniorAndroidDetailDetaile = ((Table)HuiChuan.SEMSeniorAndroidDetail)
                .Select(LZg9P6tNh2);

            SEMSeniorAndroidDetailDetaile.WhereBuilder =
                ((SEMSeniorTable)HuiChuan.SEMSeniorAndroidDetail).IdeaId == ids.ToArray();

            // In any mode other than ETagType.Diff, this reader is created but never read.
            var SEMSeniorAndroidDetailDetaileReader = SEMSeniorAndroidDetailDetaile.ExecuteDataReader(IlYQNUbRNj);

            #endregion

            List<IdeaEdit> models = new List<IdeaEdit>();

            // Counts only models added to the result. For example, with three rows where the
            // second is deferred, the result has indices 0 and 1, and the deferred model also
            // carries 1 because index had not been advanced yet.
            var index = 0;

            // Each editor row yields one model and one template object, built fresh per row.
            foreach (var readerItem in SEMSeniorAndroidDetailEditorReader.Read())
            {
                var model = new IdeaEdit();
                {
                    model.GroupId = (long)readerItem[HuiChuan.IdeaList.GroupId];
                    model.PlanId = (long)readerItem[HuiChuan.IdeaList.PlanId];
                    // The idea id, show mode and pause flag are read with SEMIdeaEditor column
                    // keys, while IdeaList supplies the plan and group ids.
                    model.IdeaId = (long?)readerItem[HuiChuan.SEMIdeaEditor.IdeaId];
                    model.ShowMode = (int?)readerItem[HuiChuan.SEMIdeaEditor.ShowMode];
                    // A pause value of 1 means paused and any other integer means not paused. The
                    // cast to int expects the column to hold a non-null int.
                    model.Paused = ((int)readerItem[HuiChuan.SEMIdeaEditor.Pause] == 1);
                    model.Index = index;
                    model.Style = 10131;
                    model.Content = null;
                }

                // Only the fields set below are carried into the serialized content.
                var idea = new Template_SeniorAndroidDetail();

                // In Diff mode a text field is copied only when CheckValue returns false for the
                // editor value against the original value. Any field it accepts stays as the new
                // template left it, so an edited title "B" over an original "A" is copied, while a
                // matching title is not.
                if (tagType == ETagType.Diff)
                {
                    //原始版本
                    var reader = SEMSeniorAndroidDetailDetaileReader.Read().Find(predicate1 =>
                        (long)predicate1[HuiChuan.SEMSeniorAndroidDetail.IdeaId] ==
                        (long)readerItem[HuiChuan.SEMIdeaEditor.IdeaId]);

                    // Each comparison passes the editor column as the first argument, along with
                    // the editor value and the original value for that same field.
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Title, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Title], reader[HuiChuan.SEMSeniorAndroidDetail.Title]))
                    {
                        idea.title = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Showurl, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Showurl], reader[HuiChuan.SEMSeniorAndroidDetail.Showurl]))
                    {
                        idea.show_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl], reader[HuiChuan.SEMSeniorAndroidDetail.Targeturl]))
                    {
                        idea.target_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc], reader[HuiChuan.SEMSeniorAndroidDetail.Appdesc]))
                    {
                        idea.appdesc_text = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1], reader[HuiChuan.SEMSeniorAndroidDetail.Apptag1]))
                    {
                        idea.apptag1_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2], reader[HuiChuan.SEMSeniorAndroidDetail.Apptag2]))
                    {
                        idea.apptag2_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc, readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc], reader[HuiChuan.SEMSeniorAndroidDetail.Applongdesc]))
                    {
                        idea.desc_text = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc];
                    }
                }
                else
                {
                    //编辑版本
                    idea.title = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Title];
                    // In edit mode all seven text fields come straight from the editor row, with
                    // no comparison.
                    idea.target_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl];
                    idea.show_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Showurl];
                    idea.apptag1_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1];
                    idea.apptag2_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2];
                    idea.appdesc_text = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc];
                    idea.desc_text = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc];
                }

                // The six picture fields, the app name and the app picture below are set from the
                // editor row in both modes. Each picture string is passed to ConvertImages
                // together with IlYQNUbRNj.ID.
                idea.pic1_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img], IlYQNUbRNj.ID);
                idea.pic2_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img], IlYQNUbRNj.ID);
                idea.pic3_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img], IlYQNUbRNj.ID);
                idea.pic4_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img], IlYQNUbRNj.ID);
                idea.pic5_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img], IlYQNUbRNj.ID);
                idea.pic6_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img], IlYQNUbRNj.ID);
                idea.appname_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appname];
                // This raw app picture value is kept only when a material library relation is
                // attached below. Otherwise it is replaced by the ConvertApppic result.
                idea.pic_img = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apppic];

                // The editor row stores its material library relations as a JSON array of
                // MaterialLibRelationVo.
                var materialLibRelations = MyJson.Deserialize<MaterialLibRelationVo[]>((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations]);
                if (materialLibRelations != null)
                {
                    var relation = materialLibRelations.Find(predicate => predicate.Type == MaterialLibType.APP_PIC);
                    // A relation counts only if it is of type APP_PIC and its LibId is positive. A
                    // LibId of 0 or less is treated as no relation.
                    if (relation != null && relation.LibId > 0)
                    {
                        // Only that single APP_PIC relation is attached to the model, even when
                        // the array holds relations of other types.
                        model.MaterialLibRelations = new MaterialLibRelationVo[] { relation };
                        //使用了长期关联。
                        idea.package_version_h1 = null;
                    }
                }

                // This runs when no relation was attached, whether the JSON was null, had no
                // APP_PIC entry, or had a non-positive LibId.
                if (model.MaterialLibRelations == null)
                {
                    idea.pic_img = UploadTemplateManager.ConvertApppic((string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apppic], IlYQNUbRNj.ID);
                }

                // These app details are always taken from the editor row. PackageName is sent as
                // null.
                idea.androiddownload_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl];
                idea.package_name_h1 = null;
                idea.package_version_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname];
                idea.developer_h1 = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper];
                idea.privacy_policy_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy];
                idea.permission_url = (string)readerItem[HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission];


                // The template is serialized only after every field is set. Any later change to
                // idea would not reach the model.
                model.IdeaContent = MyJson.SerializeObject(idea);


                // Deferral applies only when the caller supplies a list. Matching on either the
                // plan set or the group set is enough to defer a model.
                if (deferredIdeas != null)
                {
                    if (AUhQuCaQ6L.Contains((long)readerItem[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)readerItem[HuiChuan.IdeaList.GroupId]))
                    {
                        deferredIdeas.Add(model);
                        continue;
                    }
                }
                // The index advances only for models added to the result, so the returned models
                // are numbered 0 to n-1 with no gaps.
                models.Add(model);
                index++;
            }

            return models.ToArray();
        }

        /// <summary>
        /// Does the same job as SeniorPathTextToModel for label-text ideas, producing Style 10138
        /// models. It uses the same Diff rule, the same deferral rule on AUhQuCaQ6L and RpEQU8lHmE,
        /// and the same gap-free index numbering.
        /// </summary>
        private IdeaEdit[] SeniorLabelTextToModel(List<long> ids, ETagType tagType, List<IdeaEdit> deferredIdeas = null)
        {

            #region SEMSenitorLabeltextEditor

            // This reads the label-text editor table with the Qe09WFiWlJ column list, even though
            // the variable names are reused from the Android detail method.
            var SEMSeniorAndroidDetailEditor1 = ((Table)HuiChuan.SEMSenitorLabeltextEditor)
                .Select(Qe09WFiWlJ);

            // As above, the IdeaList join supplies the GroupId and PlanId of each idea.
            SEMSeniorAndroidDetailEditor1.InnerJoin(
                HuiChuan.IdeaList,
                new ColumnPair(((SEMSeniorTable)HuiChuan.SEMSenitorLabeltextEditor).IdeaId, HuiChuan.IdeaList.IdeaId)
            );

            SEMSeniorAndroidDetailEditor1.WhereBuilder =
                ((SEMSeniorTable)HuiChuan.SEMSenitorLabeltextEditor).IdeaId == ids.ToArray();

            var SEMSeniorAndroidDetailEditorReader = SEMSeniorAndroidDetailEditor1.ExecuteDataReader(IlYQNUbRNj);


            // Original label-text rows use the A1M9DIwhvs column list and are filtered by the same
            // ids.
            var SEMSeniorAndroidDetailDetaile = ((Table)HuiChuan.SEMSenitorLabeltext)
                .Select(A1M9DIwhvs);

            SEMSeniorAndroidDetailDetaile.WhereBuilder =
                ((SEMSeniorTable)HuiChuan.SEMSenitorLabeltext).IdeaId == ids.ToArray();

            var SEMSeniorAndroidDetailDetaileReader = SEMSeniorAndroidDetailDetaile.ExecuteDataReader(IlYQNUbRNj);

            #endregion

            List<IdeaEdit> models = new List<IdeaEdit>();

            var index = 0;

            // One model and one template are built per editor row, with no conversion of material
            // library relations or app pictures in this kind.
            foreach (var readerItem in SEMSeniorAndroidDetailEditorReader.Read())
            {
                var model = new IdeaEdit();
                {
                    model.GroupId = (long)readerItem[HuiChuan.IdeaList.GroupId];
                    model.PlanId = (long)readerItem[HuiChuan.IdeaList.PlanId];
                    // Unlike the Android detail method, the idea id, show mode and pause flag are
                    // read here through the label-text editor table's own columns.
                    model.IdeaId = (long?)readerItem[((SEMSeniorTable)HuiChuan.SEMSenitorLabeltextEditor).IdeaId];
                    model.ShowMode = (int?)readerItem[((SEMSeniorTable)HuiChuan.SEMSenitorLabeltextEditor).ShowMode];
                    model.Paused = ((int)readerItem[((SEMSeniorTable)HuiChuan.SEMSenitorLabeltextEditor).Pause] == 1);
                    model.Index = index;
                    model.Style = 10138;
                    model.Content = null;
                }

                var idea = new Template_SeniorTagText();

                // In Diff mode the matching original row is looked up by IdeaId, and each of the
                // thirteen text fields goes through CheckValue separately.
                if (tagType == ETagType.Diff)
                {
                    //原始版本
                    var reader = SEMSeniorAndroidDetailDetaileReader.Read().Find(predicate1 =>
                        (long)predicate1[HuiChuan.SEMSenitorLabeltext.IdeaId] ==
                        (long)readerItem[HuiChuan.SEMSenitorLabeltextEditor.IdeaId]);

                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Title, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Title], reader[HuiChuan.SEMSenitorLabeltext.Title]))
                    {
                        idea.title = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Title];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Desctext, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Desctext], reader[HuiChuan.SEMSenitorLabeltext.Desctext]))
                    {
                        idea.desc_text = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Desctext];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Showurl, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Showurl], reader[HuiChuan.SEMSenitorLabeltext.Showurl]))
                    {
                        idea.show_url = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Showurl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Targeturl, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Targeturl], reader[HuiChuan.SEMSenitorLabeltext.Targeturl]))
                    {
                        idea.target_url = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Targeturl];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Tag1h1, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag1h1], reader[HuiChuan.SEMSenitorLabeltext.Tag1h1]))
                    {
                        idea.tag1h1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag1h1];
                    }
                    // The Subpathtext and Subpathurl columns map to the text and prourl fields.
                    // The numbered suffix pairs each text with its tag, for example Tag2h1 with
                    // Subpathtext_2 and Subpathurl_2.
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1], reader[HuiChuan.SEMSenitorLabeltext.Subpathtext_1]))
                    {
                        idea.text1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1], reader[HuiChuan.SEMSenitorLabeltext.Subpathurl_1]))
                    {
                        idea.prourl1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Tag2h1, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag2h1], reader[HuiChuan.SEMSenitorLabeltext.Tag2h1]))
                    {
                        idea.tag2h1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag2h1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2], reader[HuiChuan.SEMSenitorLabeltext.Subpathtext_2]))
                    {
                        idea.text2 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2], reader[HuiChuan.SEMSenitorLabeltext.Subpathurl_2]))
                    {
                        idea.prourl2 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Tag3h1, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag3h1], reader[HuiChuan.SEMSenitorLabeltext.Tag3h1]))
                    {
                        idea.tag3h1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag3h1];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3], reader[HuiChuan.SEMSenitorLabeltext.Subpathtext_3]))
                    {
                        idea.text3 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3];
                    }
                    if (!BTag.CheckValue(HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3, readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3], reader[HuiChuan.SEMSenitorLabeltext.Subpathurl_3]))
                    {
                        idea.prourl3 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3];
                    }
                }
                else
                {
                    //编辑版本
                    idea.title = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Title];
                    // In edit mode every text and sub-path field is copied unchanged from the
                    // editor row.
                    idea.desc_text = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Desctext];
                    idea.target_url = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Targeturl];
                    idea.show_url = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Showurl];
                    idea.tag1h1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag1h1];
                    idea.text1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1];
                    idea.prourl1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1];
                    idea.tag2h1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag2h1];
                    idea.text2 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2];
                    idea.prourl2 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2];
                    idea.tag3h1 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Tag3h1];
                    idea.text3 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3];
                    idea.prourl3 = (string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3];
                }

                // The single picture is converted in both modes, using the same ConvertImages call
                // as the Android detail pictures.
                idea.pic_img = UploadTemplateManager.ConvertImages((string)readerItem[HuiChuan.SEMSenitorLabeltextEditor.Picimg], IlYQNUbRNj.ID);

                // The content is serialized before the deferral check, so deferred models carry
                // complete content as well.
                model.IdeaContent = MyJson.SerializeObject(idea);


                // A model is deferred when its plan id is in AUhQuCaQ6L or its group id is in
                // RpEQU8lHmE. The continue skips both the add and the index increment.
                if (deferredIdeas != null)
                {
                    if (AUhQuCaQ6L.Contains((long)readerItem[HuiChuan.IdeaList.PlanId]) || RpEQU8lHmE.Contains((long)readerItem[HuiChuan.IdeaList.GroupId]))
                    {
                        deferredIdeas.Add(model);
                        continue;
                    }
                }
                // Only models that were not deferred reach the returned array, and each takes the
                // current index before it is advanced.
                models.Add(model);
                index++;
            }

            // An empty id list, or ids with no editor rows, gives an empty array and leaves
            // deferredIdeas unchanged.
            return models.ToArray();
        }
    }
}
