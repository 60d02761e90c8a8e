/*
 * Copies the editor rows of one campaign from a source account's database into a target account
 * and campaign. Both public paths read the same join of IdeaList with
 * SEMSeniorNavigationSupremeEditor, filtered by plan id. For each row they build a column-to-value
 * dictionary, rewrite picture paths when the accounts differ, validate the dictionary against the
 * target account and take a new idea id from AddMaterialID. CopyEditorsToTarget queues commands
 * and flushes them in batches, and can also add or strip a URL parameter. ReplaceEditors collects
 * parameter lists, writes them in bulk, then updates or deletes the source rows by their editor
 * tag. The remaining static helpers build a local-status JSON string, a joined select and an
 * editor update parameter set.
 */
namespace Prilarix.HuiChuan.Bll{
    using log4net;
    using Model;
    using Model.Import;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using System.Collections.Generic;
    using System;
    using Common;
    using ETag = Prilarix.HuiChuan.ETagType;
    using Valid;
    using System.Runtime.CompilerServices;
    using System.Linq;
    using Helper;
    using SMath = System.Math;
    using Column = Prilarix.Data.V3.Column;

    /// <summary>
    /// 快车-SEM定标附属.次级导航-超级链接 HC_SEMSeniorNavigationSupreme
    /// </summary>
    public partial class BSEMSeniorNavigationSupreme
    {
        /// <summary>
        /// Inserts a copy of every editor row of campaignId (source account apiAccountId) under
        /// toAcct, toCampaignId and toAppId; isXlParamOperat chooses whether the three URL fields
        /// are left as they are (None), given the XL parameter (Yes) or stripped of it (No).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyEditorsToTarget(long apiAccountId, long campaignId, long toAcct, long toCampaignId,  long toAppId, ParameterOperat isXlParamOperat = ParameterOperat.None)
        {
            try
            {
                // Reads go to the source account's database and writes to the target's; when both
                // ids are the same account both indexes come from the same key.
                var fromDbIndex = DBKeyHelper.GetDBIndex(apiAccountId);
                var toDbIndex = DBKeyHelper.GetDBIndex(toAcct);

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                // Base columns plus editor columns, with an inner join on IdeaId, so an idea
                // without an editor row is not copied.
                var cmd = IdeaList.Select(columns.ToArray());
                cmd.InnerJoin(SEMSeniorNavigationSupremeEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupremeEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == campaignId;

                var dr = cmd.ExecuteDataReader(fromDbIndex);

                var cmds = new List<Command>();
                // Each row becomes one new idea; if the campaign has no rows, cmds stays empty and
                // only the final flush below runs.
                foreach (DataReaderItem item in dr.Read())
                {
                    var Title = (String)item[SEMSeniorNavigationSupremeEditor.Title];
                    var Desctext = (String)item[SEMSeniorNavigationSupremeEditor.Desctext];
                    var Pic1img = (String)item[SEMSeniorNavigationSupremeEditor.Pic1img];
                    var Pic2img = (String)item[SEMSeniorNavigationSupremeEditor.Pic2img];
                    var Pic3img = (String)item[SEMSeniorNavigationSupremeEditor.Pic3img];
                    var Pic4img = (String)item[SEMSeniorNavigationSupremeEditor.Pic4img];
                    // Paths are converted only across accounts; within the same account the stored
                    // strings are reused unchanged.
                    if (apiAccountId != toAcct)
                    {
                        Pic1img = BTag.ConvertImagePath(toAcct, apiAccountId, Pic1img);
                        Pic2img = BTag.ConvertImagePath(toAcct, apiAccountId, Pic2img);
                        Pic3img = BTag.ConvertImagePath(toAcct, apiAccountId, Pic3img);

                        Pic4img = BTag.ConvertImagePath(toAcct, apiAccountId, Pic4img);
                    }
                    var Targeturl = (String)item[SEMSeniorNavigationSupremeEditor.Targeturl];
                    var Subpathurl_1 = (String)item[SEMSeniorNavigationSupremeEditor.Subpathurl_1];
                    var Subpathurl_2 = (String)item[SEMSeniorNavigationSupremeEditor.Subpathurl_2];
                    // For Yes the parameter text is formatted once per row with the target account
                    // id and added to TargetUrl and both sub-path URLs.
                    if (isXlParamOperat == ParameterOperat.Yes)
                    {
                        //TargetUrl-Subpathurl_1-Subpathurl_2 效果点需增加参数 XL_IC{0}={1}
                        var paa = string.Format(DefaultValueConfig.DefaultXLPara,toAcct);
                        Targeturl = BTag.GetAddXlParamNewUrl(Targeturl, paa);
                        Subpathurl_1 = BTag.GetAddXlParamNewUrl(Subpathurl_1, paa);
                        Subpathurl_2 = BTag.GetAddXlParamNewUrl(Subpathurl_2, paa);
                    }
                    else if (isXlParamOperat == ParameterOperat.No)
                    {
                        //删除关键字参数 XL_IC{0}
                        Targeturl = BTag.GetDelXlParamNewUrl(Targeturl);
                        Subpathurl_1 = BTag.GetDelXlParamNewUrl(Subpathurl_1);
                        Subpathurl_2 = BTag.GetDelXlParamNewUrl(Subpathurl_2);
                    }
                    // Title, Desctext and the text fields come straight from the row, while the
                    // URL and picture entries use the possibly rewritten locals; each column is
                    // added once because Dictionary.Add throws on a repeated key.
                    var dic = new Dictionary<SqlColumn, Object>();
                    dic.Add(SEMSeniorNavigationSupremeEditor.Title, item[SEMSeniorNavigationSupremeEditor.Title]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Desctext, item[SEMSeniorNavigationSupremeEditor.Desctext]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Showurl, item[SEMSeniorNavigationSupremeEditor.Showurl]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Targeturl, Targeturl);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_1, item[SEMSeniorNavigationSupremeEditor.Subtitleh1_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_2, item[SEMSeniorNavigationSupremeEditor.Subtitleh1_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_3, item[SEMSeniorNavigationSupremeEditor.Subtitleh1_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_1, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_2, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_3, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_4, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_4]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathurl_1, Subpathurl_1);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_1, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_2, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_3, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_4, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_4]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathurl_2, Subpathurl_2);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathh1_3, item[SEMSeniorNavigationSupremeEditor.Subpathh1_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic1img, Pic1img);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic2img, Pic2img);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic3img, Pic3img);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic4img, Pic4img);
                    // The validation string for the target account is passed into the paste step
                    // below as the row's status.
                    var str = SEMSeniorNavigationSupremeValid.ValidColumns(dic, toAcct);

                    // A fresh id is taken for every row from the target account's counter, so the
                    // copy never reuses the source IdeaId.
                    long maxId = AddMaterialID.GetAddID(toAcct, ELocalMateriayType.Idea);

                    // IdeaPasteByParent appends this row's insert commands to cmds; nothing is
                    // executed here.
                    BCommandHelper.IdeaPasteByParent(cmds, maxId, toAppId, toCampaignId, item, dic, str, HuiChuanSql.IdeaSqlQueries.CreateIdeaInsert, HuiChuanSql.IdeaSqlQueries.InsertTagRecord, Title, Desctext, 10151);
                    // The check runs after each row, so the list can pass the limit by up to one
                    // row's commands; with a limit of 100 and three commands per row, the flush
                    // would happen after the 34th row at 102 commands.
                    if (cmds.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(toDbIndex, cmds);
                        cmds.Clear();
                    }
                }
                // Sends the remainder, which holds at most the last partial batch.
                BCommandHelper.ExCommandNoProgress(toDbIndex, cmds);
            }
            catch (Exception ex)
            {
                // Any exception is logged under message 120540 and not rethrown, so batches
                // flushed before the failure stay in the target database.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Copies every editor row of campaignId into ToAcctId under targetAppId and
        /// targetCampaignId, then removes or re-tags the source rows; ToAppId is used only for the
        /// delete tags written to the source side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReplaceEditors(
            long ApiAccountId,long campaignId,
            long ToAppId, long ToAcctId,
            long targetCampaignId,
            long targetAppId)
        {
            try
            {
                var fromDbIndex = DBKeyHelper.GetDBIndex(ApiAccountId);
                var toDbIndex = DBKeyHelper.GetDBIndex(ToAcctId);

                var columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);

                var cmd = IdeaList.Select(columns.ToArray());
                cmd.InnerJoin(SEMSeniorNavigationSupremeEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupremeEditor.IdeaId));
                cmd.WhereBuilder = IdeaList.PlanId == campaignId;

                var dr = cmd.ExecuteDataReader(fromDbIndex);


                // cmdsUp, cmdsOnlyLog and cmdsTag hold the target-side editor, idea-list and
                // add-tag rows; cmdsDelTag, idsUpdate and idsDel drive the source-side cleanup.
                var cmdsUp = new List<Parameters>();
                var cmdsOnlyLog = new List<Parameters>();
                var cmdsTag = new List<Parameters>();
                var cmdsDelTag = new List<Parameters>();
                var idsDel = new List<long>();
                var idsUpdate = new List<long>();

                foreach (DataReaderItem item in dr.Read())
                {
                    var Title = (String)item[SEMSeniorNavigationSupremeEditor.Title];
                    var Desctext = (String)item[SEMSeniorNavigationSupremeEditor.Desctext];
                    var Pic1img = (String)item[SEMSeniorNavigationSupremeEditor.Pic1img];
                    var Pic2img = (String)item[SEMSeniorNavigationSupremeEditor.Pic2img];
                    var Pic3img = (String)item[SEMSeniorNavigationSupremeEditor.Pic3img];
                    var Pic4img = (String)item[SEMSeniorNavigationSupremeEditor.Pic4img];

                    // Same cross-account picture path conversion as in the copy path.
                    if (ApiAccountId != ToAcctId)
                    {
                        Pic1img = BTag.ConvertImagePath(ToAcctId, ApiAccountId, Pic1img);
                        Pic2img = BTag.ConvertImagePath(ToAcctId, ApiAccountId, Pic2img);
                        Pic3img = BTag.ConvertImagePath(ToAcctId, ApiAccountId, Pic3img);

                        Pic4img = BTag.ConvertImagePath(ToAcctId, ApiAccountId, Pic4img);
                    }



                    // Unlike CopyEditorsToTarget, the URL fields are taken from the row unchanged,
                    // with no XL parameter handling.
                    var dic = new Dictionary<SqlColumn, Object>();
                    dic.Add(SEMSeniorNavigationSupremeEditor.Title, item[SEMSeniorNavigationSupremeEditor.Title]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Desctext, item[SEMSeniorNavigationSupremeEditor.Desctext]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Showurl, item[SEMSeniorNavigationSupremeEditor.Showurl]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Targeturl, item[SEMSeniorNavigationSupremeEditor.Targeturl]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_1, item[SEMSeniorNavigationSupremeEditor.Subtitleh1_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_2, item[SEMSeniorNavigationSupremeEditor.Subtitleh1_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subtitleh1_3, item[SEMSeniorNavigationSupremeEditor.Subtitleh1_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_1, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_2, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_3, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_1_4, item[SEMSeniorNavigationSupremeEditor.Subpathtext_1_4]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathurl_1, item[SEMSeniorNavigationSupremeEditor.Subpathurl_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_1, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_1]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_2, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_3, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathtext_2_4, item[SEMSeniorNavigationSupremeEditor.Subpathtext_2_4]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathurl_2, item[SEMSeniorNavigationSupremeEditor.Subpathurl_2]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Subpathh1_3, item[SEMSeniorNavigationSupremeEditor.Subpathh1_3]);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic1img, Pic1img);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic2img, Pic2img);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic3img, Pic3img);
                    dic.Add(SEMSeniorNavigationSupremeEditor.Pic4img, Pic4img);
                    var str = SEMSeniorNavigationSupremeValid.ValidColumns(dic, ToAcctId);

                    // The one id serves as the key of the new editor row, its idea-list row and
                    // its add tag.
                    long tempId = AddMaterialID.GetAddID(ToAcctId, ELocalMateriayType.Idea);


                    // A source row whose EditorTag is Add is queued for deletion; any other tag
                    // value marks it for update and queues a Delete tag built from its LocalStatus
                    // and RepeatTag under ToAppId and the source campaignId.
                    if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETag.Add)
                    {
                        idsDel.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                    }
                    else
                    {
                        idsUpdate.Add((long)item[SEMSeniorNavigationSupremeEditor.IdeaId]);
                        cmdsDelTag.Add(BTag.GetParameter(
                            (long)item[SEMSeniorNavigationSupremeEditor.IdeaId],
                            ToAppId, campaignId,
                            ETagType.Delete,
                            ELocalMateriayType.SEMSeniorNavigationSupreme,
                            (String)item[SEMSeniorNavigationSupremeEditor.LocalStatus],
                            (String)item[SEMSeniorNavigationSupremeEditor.RepeatTag]));
                    }
                    // Every row, whatever its tag, is inserted into the target with the validation
                    // string as its status.
                    cmdsUp.Add(HuiChuanSql.IdeaSqlQueries.BuildIdeaParameters(item, tempId, str, dic));
                    cmdsOnlyLog.Add(BSEMIdeaList.GetParameter(tempId, targetAppId, targetCampaignId, Title, Desctext, 10151));
                    cmdsTag.Add(BTag.GetParameter(tempId, targetAppId, targetCampaignId, ETagType.Add, ELocalMateriayType.SEMSeniorNavigationSupreme, str, (String)item[SEMSeniorNavigationSupremeEditor.RepeatTag]));

                }
                // Nothing is written until all rows are read; the editor rows, idea-list rows and
                // tags then go to the target database in that order.
                SEMSeniorNavigationSupremeEditor.Insert(cmdsUp.ToArray()).ExecuteNonQuery(toDbIndex);
                IdeaList.Insert(cmdsOnlyLog.ToArray()).ExecuteNonQuery(toDbIndex);

                Tag.Insert(cmdsTag.ToArray()).ExecuteNonQuery(toDbIndex);

                // Source cleanup runs only after the target inserts; an exception in them skips
                // it, since all steps share one try block.
                if (idsUpdate.Count > 0)
                {
                    // The editor tags of the updated ids are changed in the source database before
                    // their Delete tags are inserted there.
                    HuiChuanSql.IdeaSqlQueries.UpdateEditorTagByIds(fromDbIndex, idsUpdate);
                    Tag.Insert(cmdsDelTag.ToArray()).ExecuteNonQuery(fromDbIndex);
                }
                if (idsDel.Count > 0)
                {
                    //注意，本地状态是 添加的 不可以上传的。只能删除
                    HuiChuanSql.IdeaSqlQueries.DeleteByIds(fromDbIndex, idsDel);
                    BTag.DeleteTag(fromDbIndex, idsDel, ELocalMateriayType.SEMSeniorNavigationSupreme, true);
                    BIdeaList.Delete(fromDbIndex, idsDel);
                }
            }
            catch (Exception ex)
            {
                // Same logging as the copy path; after a failure part of the inserts or cleanup
                // may already have run.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Returns true only when the row's EditorTag equals ETag.Default; the dbIndex argument is
        /// not read.
        /// </summary>
        static bool IsActiveEditor(DBIndex dbIndex, DataReaderItem item)
        {

            if ((int)item[SEMSeniorNavigationSupremeEditor.EditorTag] == (int)ETag.Default)
                return true;
            return false;
        }




        #region
        /// <summary>
        /// 得到验证结果 字符串，包括 本地、 和之前错误累加结果
        /// </summary>
        static string BuildLocalStatusJson(ValidResult result, List<LocalStatusModel> localStatuss, String validColumn)
        {
            // Edits the passed list in place: a non-null result replaces any entry for the column
            // with one carrying its error code (creating the list if null), and a null result
            // removes that column's entry. For example, [{A,1},{B,2}] with column A and a null
            // result becomes [{B,2}] and is serialized, while a null list with a null result gives
            // "".
            var colName = validColumn;
            if (result != null)
            {
                //存在
                if (localStatuss == null)
                    localStatuss = new List<LocalStatusModel>();
                else
                    localStatuss.RemoveAll(a => a.ColumnName == colName);
                localStatuss.Add(new LocalStatusModel(){ColumnName=colName,ErrorCode= result.ErrorCode });
            }
            else if (localStatuss != null)
            {
                //成功
                localStatuss.RemoveAll(a => a.ColumnName == colName);
            }
            // An empty or missing list gives an empty string rather than an empty JSON array.
            if (localStatuss == null || localStatuss.Count==0)
            {
                return "";
            }
            else
            {
                return Prilarix.Common.MyJson.SerializeObject(localStatuss);
            }
        }

        /// <summary>
        /// Builds but does not run a select of the given column plus group, idea and plan ids and
        /// the editor's LocalStatus and EditorTag, joined on IdeaId.
        /// </summary>
        static Command SelectIdeasWithEditor(Column column, List<long> ids)
        {
            var cmd = IdeaList.Select(column, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId,
           SEMSeniorNavigationSupremeEditor.LocalStatus,
           SEMSeniorNavigationSupremeEditor.EditorTag);
            cmd.InnerJoin(SEMSeniorNavigationSupremeEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupremeEditor.IdeaId));
            // With null or no ids no filter is set, so the command covers every joined row.
            if (ids != null && ids.Count > 0)
            {
                cmd.WhereBuilder = IdeaList.IdeaId == ids.ToArray();
            }

            return cmd;
        }

        /// <summary>
        /// Builds one update parameter set: BTag.GetParameter fills par with the column and value
        /// through the ref argument before the extra columns are appended.
        /// </summary>
        static Parameters BuildEditorParameter(Column column, object value, int setData, string localStatus = null, string imgRelation = null)
        {
            var par = new Prilarix.Data.V3.ParameterArray();

            BTag.GetParameter(column, value, ref par);
            // Only a row still tagged Default is switched to Update; rows already tagged Add or
            // Update keep their tag.
            if (setData == (int)ETag.Default)
                par.Add(SEMSeniorNavigationSupremeEditor.EditorTag, (int)ETag.Update);
            // ImageLibRelations is set only when a value is given, whereas LocalStatus is always
            // set, even to null.
            if (imgRelation != null)
                par.Add( SEMSeniorNavigationSupremeEditor.ImageLibRelations, imgRelation);
            par.Add(SEMSeniorNavigationSupremeEditor.LocalStatus, localStatus);
           


            return par;
        }
        #endregion

    }
}
