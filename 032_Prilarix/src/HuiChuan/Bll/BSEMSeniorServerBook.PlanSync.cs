/*
 * Copies "senior server book" ideas from a source plan into a target plan, which may belong to
 * another account and database, and provides helpers that build queries and parameter sets over
 * the idea list joined with its editor table. SyncSeniorBook reads the source rows, validates each
 * against the target account and gives it a new id. It writes editor, idea and tag rows to the
 * target database first. Only after that succeeds does it update or remove the source rows. The
 * remaining helpers are independent builders: UpdateLocalStatus keeps a per-column JSON error
 * list, and the select builders treat a null or empty id list as no filter.
 */
using System;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Helper;
using System.Linq;
using System.Collections.Generic;
using Diagnostics;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorServerBook
    {
        /// <summary>
        /// 添加、编辑时, 添加本地库需要展示的表中字段
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            // The property and its backing DefaultColumns are static, so assigning it changes the
            // selected columns for every caller in the process.
            get { return DefaultColumns; }
            set { DefaultColumns = value; }
        }

        /// <summary>
        /// 上传成功后，更新IdeaId
        /// </summary>
        /// <param name="accountId"></param>
        internal static void SyncSeniorBook(long beginAccountId, long beginPlanId, long operationReportID, long accountId, long planId, long groupId)
        {
            try
            {
                // Each account resolves to its own database index, so the source and target can be
                // different databases.
                DBIndex beginDB = DBKeyHelper.GetDBIndex(beginAccountId);
                DBIndex endDB = DBKeyHelper.GetDBIndex(accountId);
                List<SqlColumn> sqlColumns = new List<SqlColumn>();
                sqlColumns.AddRange(IdeaColumns);
                sqlColumns.AddRange(EditorColumns);
                Command beginC = IdeaList.Select(sqlColumns.ToArray());
                beginC.InnerJoin(SEMSeniorServerBookEditor,
                    new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBookEditor.IdeaId));
                // The query covers every idea in the source plan that has a matching editor row.
                // An empty plan inserts nothing.
                beginC.WhereBuilder = IdeaList.PlanId == beginPlanId;
                DataReader dr = beginC.ExecuteDataReader(beginDB);
                // 创意更新参数
                List<Parameters> ps = new List<Parameters>();
                // 创意插入参数
                List<Parameters> insertPs = new List<Parameters>();
                // 标签更新参数
                List<Parameters> insetTagPs = new List<Parameters>();
                // 标签删除参数
                List<Parameters> deletePs = new List<Parameters>();
                // ideaIds and repeatIdeaIds split the source rows by EditorTag, while newIds gets
                // one entry per row read, so its count equals the number of copied ideas.
                List<long> ideaIds = new List<long>();
                List<long> repeatIdeaIds = new List<long>();
                List<long> newIds = new List<long>();
                foreach (DataReaderItem item in dr.Read())
                {
                    string title = (string)item[SEMSeniorServerBookEditor.Title];
                    string desc = (string)item[SEMSeniorServerBookEditor.Desctext];
                    string picImg = (string)item[SEMSeniorServerBookEditor.Picimg];
                    // The image path is rewritten only when the copy crosses accounts; within one
                    // account the path is reused unchanged.
                    if (accountId != beginAccountId)
                    {
                        picImg = BTag.ConvertImagePath(accountId, beginAccountId, picImg);
                    }
                    // dic holds the converted picture path rather than the raw source value, so
                    // both validation and the new editor row see the target account's path.
                    Dictionary<SqlColumn, object> dic = new Dictionary<SqlColumn, object>();
                    dic.Add(SEMSeniorServerBookEditor.Title, item[SEMSeniorServerBookEditor.Title]);
                    dic.Add(SEMSeniorServerBookEditor.Showurl, item[SEMSeniorServerBookEditor.Showurl]);
                    dic.Add(SEMSeniorServerBookEditor.Targeturl, item[SEMSeniorServerBookEditor.Targeturl]);
                    dic.Add(SEMSeniorServerBookEditor.Desctext, item[SEMSeniorServerBookEditor.Desctext]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathh1_1, item[SEMSeniorServerBookEditor.Subpathh1_1]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathh1_1_1, item[SEMSeniorServerBookEditor.Subpathh1_1_1]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathurl_1, item[SEMSeniorServerBookEditor.Subpathurl_1]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathh1_2, item[SEMSeniorServerBookEditor.Subpathh1_2]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathh1_2_1, item[SEMSeniorServerBookEditor.Subpathh1_2_1]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathurl_2, item[SEMSeniorServerBookEditor.Subpathurl_2]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathh1_3, item[SEMSeniorServerBookEditor.Subpathh1_3]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathh1_3_1, item[SEMSeniorServerBookEditor.Subpathh1_3_1]);
                    dic.Add(SEMSeniorServerBookEditor.Subpathurl_3, item[SEMSeniorServerBookEditor.Subpathurl_3]);
                    dic.Add(SEMSeniorServerBookEditor.Picimg, picImg);
                    // Validation runs against the target account, and its result string becomes
                    // the local status of the new editor row and of its add tag.
                    string localStatusStr = SEMSeniorServerBookValid.ValidColumns(dic, accountId);
                    // The new id is allocated from the target account's idea sequence, not the
                    // source's.
                    long newImgID = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea);
                    newIds.Add(newImgID);
                    // EditorTag 1 rows are removed from the source afterwards. Every other value,
                    // such as 0 or 2, keeps the source idea, marks it and records a delete tag
                    // carrying its local status and repeat tag. Example: three rows tagged 0, 1
                    // and 2 give three new target ideas, ideaIds holding the first and third
                    // source ids, and repeatIdeaIds holding the second.
                    if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 1)
                    {
                        repeatIdeaIds.Add((long)item[SEMSeniorServerBookEditor.IdeaId]);
                    }
                    else
                    {
                        ideaIds.Add((long)item[SEMSeniorServerBookEditor.IdeaId]);
                        deletePs.Add(BTag.GetParameter((long)item[SEMSeniorServerBookEditor.IdeaId],
                            operationReportID, beginPlanId, ETagType.Delete,
                            ELocalMateriayType.SEMSeniorServerBook, (string)item[SEMSeniorServerBookEditor.LocalStatus], (string)item[SEMSeniorServerBookEditor.RepeatTag]));
                    }
                    // The editor row for the new id is built from the source row plus the
                    // validated status and the column values in dic.
                    ps.Add(CommandFactories2.SemBookCommands.BuildIdeaParameters(item, newImgID, localStatusStr, dic));
                    insertPs.Add(BSEMIdeaList.GetParameter(newImgID,
                        groupId, planId, title, desc, 10118));
                    // 设置默认选中
                    insetTagPs.Add(BTag.GetParameter(newImgID, groupId, planId, ETagType.Add,
                         ELocalMateriayType.SEMSeniorServerBook, localStatusStr, (string)item[SEMSeniorServerBookEditor.RepeatTag]));
                }
                // The three inserts run against the target database before anything touches the
                // source. A failed insert gives -1 (the data layer does not throw): the rows already
                // written to the target are removed, and the catch below logs and rethrows, so the
                // source rows stay unmarked and undeleted.
                if (newIds.Count > 0)
                {
                    try
                    {
                        // Because of the short-circuit ||, a failed editor insert skips the idea
                        // and tag inserts, and a failed idea insert skips the tag insert.
                        if (SEMSeniorServerBookEditor.Insert(ps.ToArray()).ExecuteNonQuery(endDB) < 0
                            || IdeaList.Insert(insertPs.ToArray()).ExecuteNonQuery(endDB) < 0
                            || Tag.Insert(insetTagPs.ToArray()).ExecuteNonQuery(endDB) < 0)
                        {
                            throw new InvalidOperationException("Server book insert into the target account failed.");
                        }
                    }
                    catch
                    {
                        // The cleanup deletes by every new id, so it also covers rows from an
                        // insert that did run before the failing one.
                        CommandFactories2.SemBookCommands.DeleteIdeasByIds(endDB, newIds);
                        BIdeaList.Delete(endDB, newIds);
                        // The rethrow keeps the original exception, including the one thrown
                        // above, for the outer catch to log.
                        throw;
                    }
                }
                if (ideaIds.Count > 0)
                {
                    // The source is changed only after all target inserts have succeeded, so a
                    // failure leaves the source exactly as it was read.
                    CommandFactories2.SemBookCommands.UpdateEditorTagByIds(beginDB, ideaIds);
                    Tag.Insert(deletePs.ToArray()).ExecuteNonQuery(beginDB);
                }
                if (repeatIdeaIds.Count > 0)
                {
                    // Repeated ideas are removed from the source in three steps: editor rows
                    // first, then their tags, then the idea list rows.
                    CommandFactories2.SemBookCommands.DeleteIdeasByIds(beginDB, repeatIdeaIds);
                    BTag.DeleteTag(beginDB, repeatIdeaIds, ELocalMateriayType.SEMSeniorServerBook, true, null);
                    BIdeaList.Delete(beginDB, repeatIdeaIds);
                }
            }
            catch (Exception ex)
            {
                // Every failure in the copy ends here, is logged, and is rethrown so the caller
                // knows the sync failed.
                AppLogger.Logger.Error("创意上传成功后更新IdeaId等信息发生异常", ex);
                // Rethrowing with a bare throw keeps the original stack trace after logging.
                throw;
            }
        }
        /// <summary>
        /// 判断标签只能添加
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        static bool AddBool(DBIndex fs, DataReaderItem item)
        {
            // Only EditorTag 0 yields true; 1, 2 or any other value yields false.
            if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 本地验证結果返回失败原因
        /// </summary>
        /// <param name="vr"></param>
        /// <param name="localStatus"></param>
        /// <param name="theColumn"></param>
        /// <returns></returns>
        static string UpdateLocalStatus(ValidResult vr, List<LocalStatusModel> localStatus, string theColumn)
        {
            // A non-null result replaces any earlier entry for the same column, so each column
            // holds at most one error code. The passed list is changed in place, so the caller's
            // list reflects the update. Example: entries for Title and Desctext plus a new Title
            // error leave Desctext followed by the new Title entry.
            if (vr != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(r => r.ColumnName == theColumn);
                }
                localStatus.Add(new LocalStatusModel { ColumnName = theColumn, ErrorCode = vr.ErrorCode });
            }
            else
            {
                // A null result clears the column's earlier error, which is how a column that now
                // passes validation loses its status.
                if (localStatus != null)
                {
                    localStatus.RemoveAll(r => r.ColumnName == theColumn);
                }
            }
            // An empty or missing list gives an empty string rather than serialized JSON, so a
            // fully valid row stores no status text.
            if (localStatus == null || localStatus.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(localStatus, "");
        }
        /// <summary>
        /// 获取账户查询列表
        /// </summary>
        /// <param name="newValueColumn"></param>
        /// <param name="ideaIds"></param>
        /// <returns></returns>
        static Command SelectIdeasByColumn(Column newValueColumn, List<long> ideaIds)
        {
            // The caller's column comes first, followed by the ids and the editor state needed to
            // rebuild parameters for each idea.
            Command c = IdeaList.Select(newValueColumn, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, SEMSeniorServerBookEditor.LocalStatus, SEMSeniorServerBookEditor.EditorTag);
            c.InnerJoin(SEMSeniorServerBookEditor,
                new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBookEditor.IdeaId));

            // With a null or empty id list no WHERE is set, so the command spans every idea that
            // has an editor row.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                c.WhereBuilder = IdeaList.IdeaId == ideaIds.ToArray();
            }
            return c;
        }
        /// <summary>
        /// 获取编辑参数
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="editorTag"></param>
        /// <param name="localStatus"></param>
        /// <param name="imageLibRelations"></param>
        /// <returns></returns>
        static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string imageLibRelations = null)
        {
            ParameterArray ps = new ParameterArray();
            BTag.GetParameter(column, value, ref ps, false);
            // A row still at EditorTag 0 is moved to 2 when edited; rows at any other tag keep
            // their current value.
            if (editorTag == 0)
            {
                ps.Add(SEMSeniorServerBookEditor.EditorTag, (int?)2, false);
            }
            // ImageLibRelations is written only when supplied. LocalStatus is always written, so
            // passing null stores null in that column.
            if (imageLibRelations != null)
            {
                ps.Add(SEMSeniorServerBookEditor.ImageLibRelations, imageLibRelations, false);
            }
            ps.Add(SEMSeniorServerBookEditor.LocalStatus, localStatus, false);
            return ps;
        }
        /// <summary>
        /// 获取页面需要的数据
        /// </summary>
        /// <param name="ideaIds"></param>
        /// <returns></returns>
        static Command SelectEditorRows(List<long> ideaIds)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.Add(SEMSeniorServerBookEditor.IdeaId);
            columns.Add(SEMSeniorServerBookEditor.EditorTag);
            columns.Add(SEMSeniorServerBookEditor.LocalStatus);
            columns.Add(SEMSeniorServerBookEditor.RepeatTag);
            columns.Add(SEMSeniorServerBookEditor.Targeturl);
            columns.Add(IdeaList.Title);
            columns.Add(IdeaList.GroupId);
            columns.Add(IdeaList.PlanId);

            // This query starts from the editor table and joins the idea list, the reverse of
            // SelectIdeasByColumn, but it yields only rows present in both tables.
            Command c = SEMSeniorServerBookEditor.Select(columns.ToArray());
            c.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBookEditor.IdeaId));

            // As in SelectIdeasByColumn, a null or empty list leaves the command without a filter.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                c.WhereBuilder = SEMSeniorServerBookEditor.IdeaId == ideaIds.ToArray();
            }
            return c;
        }
    }
}
