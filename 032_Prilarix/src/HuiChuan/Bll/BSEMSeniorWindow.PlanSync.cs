/*
 * Copies SEM senior-window ideas from one plan into another plan and group, possibly in a
 * different account's database, and provides helpers that build editor queries, parameters and
 * status JSON. Both copy methods read the origin plan's ideas joined to their editor rows from the
 * origin account's database. For each row they rewrite image paths when the accounts differ,
 * rebuild the editable columns into a dictionary, validate it into a local status string, and
 * allocate a new material id in the paste account. PasteIdeasFromParent hands each row to
 * BCommandHelper and runs the commands in batches. SyncSeniorWindowIdeas bulk-inserts into the
 * paste database, then marks or removes the source ideas by their EditorTag.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using log4net;
using SemSeniorWindowSync;
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorWindow
    {
        /// <summary>
        /// Wraps the static SelectColumns field, so a value set here replaces the column list for
        /// every user of this partial class, not just one instance.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return SelectColumns; }
            set { SelectColumns = value; }
        }

        /// <summary>
        /// 复制
        /// </summary>
        internal static void PasteIdeasFromParent(long originAccountId, long originPlanId,
            long pasteAccountId, long pastePlanId, long pasteGroupId, ParameterOperat parameterOperat = ParameterOperat.None)
        {
            // Copies every idea of originPlanId into pasteGroupId and pastePlanId. Commands are
            // collected in kComms and flushed to the paste database whenever the list grows past
            // AppConfig.LargeTaskCount, with a final flush after the last row. parameterOperat
            // chooses whether the URLs get a parameter appended, stripped, or left unchanged.
            try
            {
                // Each account maps to its own database index, so reads use originDB and all
                // writes from this method use pasteDB.
                var originDB = DBKeyHelper.GetDBIndex(originAccountId);
                var pasteDB = DBKeyHelper.GetDBIndex(pasteAccountId);
                List<SqlColumn> query = new List<SqlColumn>();
                query.AddRange(BaseColumns);
                query.AddRange(EditorColumns);
                Command originCommand = IdeaList.Select(query.ToArray());
                // This is an inner join, so an idea without a matching editor row is not read and
                // not copied.
                originCommand.InnerJoin(SEMSeniorWindowEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorWindowEditor.IdeaId));
                originCommand.WhereBuilder = IdeaList.PlanId == originPlanId;
                var origindata = originCommand.ExecuteDataReader(originDB);
                // Shared across all rows so commands from many ideas can run together instead of
                // one execution per idea.
                List<Command> kComms = new List<Command>();

                foreach (var item in origindata.Read())
                {
                    var xtitle = (string)item[SEMSeniorWindowEditor.Title];
                    // Stays empty and is passed as-is to IdeaPasteByParent; the rewritten target
                    // URL reaches the new row only through the dictionary.
                    string xTargeturl = "";
                    var bigpic = (string)item[SEMSeniorWindowEditor.Pic1img];
                    var pic = (string)item[SEMSeniorWindowEditor.Pic2img];
                    var pic3 = (string)item[SEMSeniorWindowEditor.Pic3img];
                    var pic4 = (string)item[SEMSeniorWindowEditor.Pic4img];

                    // Image paths are rewritten only for a cross-account copy; within one account
                    // the stored paths are reused unchanged.
                    if (pasteAccountId != originAccountId)
                    {
                        bigpic = BTag.ConvertImagePath(pasteAccountId, originAccountId, bigpic);
                        pic = BTag.ConvertImagePath(pasteAccountId, originAccountId, pic);
                        pic3 = BTag.ConvertImagePath(pasteAccountId, originAccountId, pic3);
                        pic4 = BTag.ConvertImagePath(pasteAccountId, originAccountId, pic4);
                    }
                    string targeturl = (string)item[SEMSeniorWindowEditor.Targeturl];
                    string _h1targeturl = (string)item[SEMSeniorWindowEditor.Subpathurl_1];
                    string _h2targeturl = (string)item[SEMSeniorWindowEditor.Subpathurl_2];
                    string _h3targeturl = (string)item[SEMSeniorWindowEditor.Subpathurl_3];
                    string _h4targeturl = (string)item[SEMSeniorWindowEditor.Subpathurl_4];
                    // Yes formats DefaultXLPara with the paste account id and adds the result to
                    // the main URL and all four sub-path URLs. No removes it from the same five
                    // URLs. None, the default, copies them exactly as read.
                    if (parameterOperat == ParameterOperat.Yes)
                    {
                        string str = string.Format(DefaultValueConfig.DefaultXLPara, pasteAccountId);
                        targeturl = BTag.GetAddXlParamNewUrl(targeturl, str);
                        _h1targeturl = BTag.GetAddXlParamNewUrl(_h1targeturl, str);
                        _h2targeturl = BTag.GetAddXlParamNewUrl(_h2targeturl, str);
                        _h3targeturl = BTag.GetAddXlParamNewUrl(_h3targeturl, str);
                        _h4targeturl = BTag.GetAddXlParamNewUrl(_h4targeturl, str);
                    }
                    else if (parameterOperat == ParameterOperat.No)
                    {
                        targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                        _h1targeturl = BTag.GetDelXlParamNewUrl(_h1targeturl);
                        _h2targeturl = BTag.GetDelXlParamNewUrl(_h2targeturl);
                        _h3targeturl = BTag.GetDelXlParamNewUrl(_h3targeturl);
                        _h4targeturl = BTag.GetDelXlParamNewUrl(_h4targeturl);
                    }

                    // Title, Showurl and the sub titles and descriptions are copied as read, while
                    // URLs and pictures use the rewritten values. Dictionary.Add throws on a
                    // repeated key, so each column may appear only once here.
                    Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
                    dictionary.Add(SEMSeniorWindowEditor.Title, item[SEMSeniorWindowEditor.Title]);
                    dictionary.Add(SEMSeniorWindowEditor.Showurl, item[SEMSeniorWindowEditor.Showurl]);
                    dictionary.Add(SEMSeniorWindowEditor.Targeturl, targeturl);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_1, item[SEMSeniorWindowEditor.Subtitleh1_1]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_1, item[SEMSeniorWindowEditor.Subdesch1_1]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_1, _h1targeturl);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_2, item[SEMSeniorWindowEditor.Subtitleh1_2]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_2, item[SEMSeniorWindowEditor.Subdesch1_2]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_2, _h2targeturl);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_3, item[SEMSeniorWindowEditor.Subtitleh1_3]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_3, item[SEMSeniorWindowEditor.Subdesch1_3]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_3, _h3targeturl);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_4, item[SEMSeniorWindowEditor.Subtitleh1_4]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_4, item[SEMSeniorWindowEditor.Subdesch1_4]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_4, _h4targeturl);


                    dictionary.Add(SEMSeniorWindowEditor.Pic1img, bigpic);
                    dictionary.Add(SEMSeniorWindowEditor.Pic2img, pic);
                    dictionary.Add(SEMSeniorWindowEditor.Pic3img, pic3);
                    dictionary.Add(SEMSeniorWindowEditor.Pic4img, pic4);


                    // The validation result is computed against the paste account, because limits
                    // or image paths there may differ from the origin account.
                    string localStatus = SEMSeniorWindowValid.ValidColumns(dictionary, pasteAccountId);

                    // A new id is drawn per row in the paste account, so two copies of the same
                    // plan produce distinct ideas.
                    long groupmterialid = AddMaterialID.GetAddID(pasteAccountId, ELocalMateriayType.Idea);
                    // kComms is passed in, and its Count is checked right after this call to
                    // decide whether to flush.
                    BCommandHelper.IdeaPasteByParent(kComms, groupmterialid, pasteGroupId, pastePlanId, item, dictionary, localStatus,
                        SemSeniorWindowCommands.CreateInsertIdeaCommand, SemSeniorWindowCommands.InsertTagForIdea, xtitle, xTargeturl, 10129);
                    // The check runs after a whole row, so a batch can overshoot the limit by one
                    // row's commands. For example, with a limit of 100 and 3 commands per row, the
                    // flush happens at 102. Clearing afterwards keeps those commands from being
                    // run again by the next flush.
                    if (kComms.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(pasteDB, kComms);
                        kComms.Clear();
                    }
                }
                // Runs whatever is left below the threshold. If the plan had no rows, the list is
                // empty.
                BCommandHelper.ExCommandNoProgress(pasteDB, kComms);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets no signal. Batches
                // already flushed before the failure stay written.
                AppLogger.Logger.Error(OperationLogHelper.GetCurs(OperationLogType.SEMSeniorWindow), ex);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        internal static void SyncSeniorWindowIdeas(long originAccountId, long originPlanId, long originGroupId, long pasteAccountId, long pastePlanId, long pasteGroupId)
        {
            // Copies the origin plan's ideas into the paste plan and group in three bulk inserts,
            // then handles the source ideas in the origin database according to each row's
            // EditorTag. Unlike PasteIdeasFromParent, the URLs are copied exactly as read.
            try
            {
                var originDB = DBKeyHelper.GetDBIndex(originAccountId);
                var pasteDB = DBKeyHelper.GetDBIndex(pasteAccountId);
                List<SqlColumn> query = new List<SqlColumn>();
                query.AddRange(BaseColumns);
                query.AddRange(EditorColumns);
                Command originCommand = IdeaList.Select(query.ToArray());
                originCommand.InnerJoin(SEMSeniorWindowEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorWindowEditor.IdeaId));
                originCommand.WhereBuilder = IdeaList.PlanId == originPlanId;
                var origindata = originCommand.ExecuteDataReader(originDB);

                // Per-row values are gathered into these lists so that each table is written with
                // a single insert after the loop.
                List<Parameters> editorparameters = new List<Parameters>();
                List<Parameters> idealist_p = new List<Parameters>();
                List<Parameters> tagltagparameters = new List<Parameters>();
                List<Parameters> tagdels = new List<Parameters>();
                List<long> delideals = new List<long>();
                List<long> updideals = new List<long>();

                foreach (var item in origindata.Read())
                {
                    var xtitle = (string)item[SEMSeniorWindowEditor.Title];
                    // Stays empty and is passed as the brand argument to BSEMIdeaList.GetParameter
                    // for every row.
                    var xxlbrand = "";
                    var bigpic = (string)item[SEMSeniorWindowEditor.Pic1img];
                    var pic = (string)item[SEMSeniorWindowEditor.Pic2img];
                    var pic3 = (string)item[SEMSeniorWindowEditor.Pic3img];
                    var pic4 = (string)item[SEMSeniorWindowEditor.Pic4img];

                    if (pasteAccountId != originAccountId)
                    {
                        bigpic = BTag.ConvertImagePath(pasteAccountId, originAccountId, bigpic);
                        pic = BTag.ConvertImagePath(pasteAccountId, originAccountId, pic);
                        pic3 = BTag.ConvertImagePath(pasteAccountId, originAccountId, pic3);
                        pic4 = BTag.ConvertImagePath(pasteAccountId, originAccountId, pic4);
                    }

                    Dictionary<SqlColumn, object> dictionary = new Dictionary<SqlColumn, object>();
                    dictionary.Add(SEMSeniorWindowEditor.Title, item[SEMSeniorWindowEditor.Title]);
                    dictionary.Add(SEMSeniorWindowEditor.Showurl, item[SEMSeniorWindowEditor.Showurl]);
                    dictionary.Add(SEMSeniorWindowEditor.Targeturl, item[SEMSeniorWindowEditor.Targeturl]);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_1, item[SEMSeniorWindowEditor.Subtitleh1_1]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_1, item[SEMSeniorWindowEditor.Subdesch1_1]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_1, item[SEMSeniorWindowEditor.Subpathurl_1]);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_2, item[SEMSeniorWindowEditor.Subtitleh1_2]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_2, item[SEMSeniorWindowEditor.Subdesch1_2]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_2, item[SEMSeniorWindowEditor.Subpathurl_2]);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_3, item[SEMSeniorWindowEditor.Subtitleh1_3]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_3, item[SEMSeniorWindowEditor.Subdesch1_3]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_3, item[SEMSeniorWindowEditor.Subpathurl_3]);

                    dictionary.Add(SEMSeniorWindowEditor.Subtitleh1_4, item[SEMSeniorWindowEditor.Subtitleh1_4]);
                    dictionary.Add(SEMSeniorWindowEditor.Subdesch1_4, item[SEMSeniorWindowEditor.Subdesch1_4]);
                    dictionary.Add(SEMSeniorWindowEditor.Subpathurl_4, item[SEMSeniorWindowEditor.Subpathurl_4]);

                    dictionary.Add(SEMSeniorWindowEditor.Pic1img, bigpic);
                    dictionary.Add(SEMSeniorWindowEditor.Pic2img, pic);
                    dictionary.Add(SEMSeniorWindowEditor.Pic3img, pic3);
                    dictionary.Add(SEMSeniorWindowEditor.Pic4img, pic4);

                    string localStatus = SEMSeniorWindowValid.ValidColumns(dictionary, pasteAccountId);

                    long materialId = AddMaterialID.GetAddID(pasteAccountId, ELocalMateriayType.Idea);

                    // A row with EditorTag 1 goes to updideals and is later deleted from the
                    // origin. Any other value goes to delideals, which get an EditorTag update and
                    // a Delete tag built from the origin group, plan, stored local status and
                    // RepeatTag. The cast throws if the column holds no int.
                    if ((int)item[SEMSeniorWindowEditor.EditorTag] == 1)
                    {
                        updideals.Add((long)item[SEMSeniorWindowEditor.IdeaId]);
                    }
                    else
                    {
                        delideals.Add((long)item[SEMSeniorWindowEditor.IdeaId]);
                        tagdels.Add(BTag.GetParameter((long)item[SEMSeniorWindowEditor.IdeaId], originGroupId, originPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorWindow, (string)item[SEMSeniorWindowEditor.LocalStatus], (string)item[SEMSeniorWindowEditor.RepeatTag]));
                    }
                    // All three parameter sets for a row share materialId, which keeps the new
                    // editor, idea-list and tag rows linked.
                    editorparameters.Add(SemSeniorWindowCommands.BuildIdeaParameters(item, materialId, localStatus, dictionary));
                    idealist_p.Add(BSEMIdeaList.GetParameter(materialId, pasteGroupId, pastePlanId, xtitle, xxlbrand, 10129));
                    tagltagparameters.Add(BTag.GetParameter(materialId, pasteGroupId, pastePlanId, ETagType.Add, ELocalMateriayType.SEMSeniorWindow, localStatus, (string)item[SEMSeniorWindowEditor.RepeatTag]));
                }
                // The order is editor rows, then the idea list, then tags. These run even when no
                // rows were read, with empty parameter arrays. Each write is a separate statement,
                // so a failure part-way leaves the earlier inserts applied and is only logged.
                SEMSeniorWindowEditor.Insert(editorparameters.ToArray()).ExecuteNonQuery(pasteDB);
                IdeaList.Insert(idealist_p.ToArray()).ExecuteNonQuery(pasteDB);
                Tag.Insert(tagltagparameters.ToArray()).ExecuteNonQuery(pasteDB);
                // These origin-side writes run only when some ideas were collected, so an empty
                // list never produces an update or an empty tag insert.
                if (delideals.Count > 0)
                {
                    SemSeniorWindowCommands.UpdateEditorTagForIdeas(originDB, delideals);
                    Tag.Insert(tagdels.ToArray()).ExecuteNonQuery(originDB);
                }
                // Ideas with EditorTag 1 are removed from the origin database: first their editor
                // rows, then their tags, then the idea-list rows.
                if (updideals.Count > 0)
                {
                    SemSeniorWindowCommands.DeleteIdeasByIds(originDB, updideals);
                    BTag.DeleteTag(originDB, updideals, ELocalMateriayType.SEMSeniorWindow, true, null);
                    BIdeaList.Delete(originDB, updideals);
                }
            }

            catch (Exception ex)
            {
                AppLogger.Logger.Error(OperationLogHelper.GetCurs(OperationLogType.SEMSeniorWindow), ex);
            }
        }

        /// <summary>
        /// Returns true only when EditorTag is 0. For example, rows with a tag of 1 or 2 give
        /// false. The db argument is not read.
        /// </summary>
        private static bool IsActiveEditorRow(DBIndex db, DataReaderItem item)
        {
            if ((int)item[SEMSeniorWindowEditor.EditorTag] == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Keeps at most one LocalStatusModel per column. A non-null validResult replaces any entry
        /// for validColumn with its ErrorCode, and a null one removes that entry. The passed list
        /// is changed in place. Example: entries for Title and Pic1img, with validColumn Title and
        /// a null validResult, leave only Pic1img, which is serialized to JSON. If nothing remains,
        /// or the list was null with no result, the method returns "".
        /// </summary>
        private static string UpdateLocalStatusJson(ValidResult validResult, List<LocalStatusModel> localStatus, string validColumn)
        {
            if (validResult != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(t => t.ColumnName == validColumn);
                }
                localStatus.Add(new LocalStatusModel() { ColumnName = validColumn, ErrorCode = validResult.ErrorCode });
            }
            else if (localStatus != null)
            {
                localStatus.RemoveAll(t => t.ColumnName == validColumn);
            }
            if (localStatus == null || localStatus.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(localStatus, "");
        }

        /// <summary>
        /// Selects the given column plus the group, idea and plan ids, local status and editor tag.
        /// appIds is matched against IdeaId. When appIds is null or empty, no WHERE is set and
        /// every joined row is returned.
        /// </summary>
        static Command BuildIdeaStatusQuery(Column column, List<long> appIds)
        {
            Command cmd = IdeaList.Select(column,
                IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, SEMSeniorWindowEditor.LocalStatus, SEMSeniorWindowEditor.EditorTag);
            cmd.InnerJoin(SEMSeniorWindowEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorWindowEditor.IdeaId));
            if (appIds != null && appIds.Count > 0)
            {
                cmd.WhereBuilder = IdeaList.IdeaId == appIds.ToArray();
            }
            return cmd;
        }

        /// <summary>
        /// Builds an update parameter set for one editor column. BTag.GetParameter adds the column
        /// value through the ref array. When editorTag is 0 it also adds EditorTag with the value
        /// 2; for other tags EditorTag is left out of the set.
        /// </summary>
        private static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string strImageRelations = null)
        {
            ParameterArray parameter = new ParameterArray();

            BTag.GetParameter(column, value, ref parameter, false);

            if (editorTag == 0)
            {
                parameter.Add(SEMSeniorWindowEditor.EditorTag, (int?)2, false);
            }

            // ImageLibRelations is included only when a string is given, so passing null leaves
            // that column out of the parameters.
            if (strImageRelations != null)
            {
                parameter.Add(SEMSeniorWindowEditor.ImageLibRelations, strImageRelations, false);
            }
            // LocalStatus is always added, even when null, because the parameter defaults to null.
            parameter.Add(SEMSeniorWindowEditor.LocalStatus, localStatus, false);

            return parameter;
        }

        /// <summary>
        /// 获取营销格试推广信息
        /// </summary>
        private static Command BuildEditorStatusQuery(List<long> IdeaIDs)
        {
            // Reads the status, repeat tag, target URL, title, group and plan for the listed
            // ideas, joining the editor rows to IdeaList. A null or empty IdeaIDs sets no filter
            // and selects every joined row.
            List<SqlColumn> list = new List<SqlColumn>();
            list.Add(SEMSeniorWindowEditor.IdeaId);
            list.Add(SEMSeniorWindowEditor.EditorTag);
            list.Add(SEMSeniorWindowEditor.LocalStatus);
            list.Add(SEMSeniorWindowEditor.RepeatTag);
            list.Add(SEMSeniorWindowEditor.Targeturl);
            list.Add(IdeaList.Title);
            list.Add(IdeaList.GroupId);
            list.Add(IdeaList.PlanId);
            Command command = SEMSeniorWindowEditor.Select(list.ToArray());
            command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorWindowEditor.IdeaId));
            if (IdeaIDs != null && IdeaIDs.Count > 0)
            {
                command.WhereBuilder = SEMSeniorWindowEditor.IdeaId == IdeaIDs.ToArray();
            }
            return command;
        }
    }
}
