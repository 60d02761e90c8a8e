/*
 * Copies the industry-senior SEM ideas of one plan into a new plan, group and database, then
 * clears them from the source database; it also holds helpers for local-status JSON, editor
 * parameters and idea queries. SyncSemSeniorIdeas reads every idea of the old plan joined with its
 * supplement row, checks each one again against the target key and gives it a new ID. It collects
 * insert rows for the supplement, idea and tag tables of the target. After those inserts it cleans
 * the source, splitting ideas by EditorTag into shared ones, whose rows are deleted, and all
 * others, which get delete tags. SelectedColumn exposes the static defaultColumns array, so a set
 * changes it for every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Advertising.IdeaSync;
using IdeaCommands = Advertising.IdeaSync; // the SEM industry-senior idea queries, as this file names them
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using StringResources;
using Table = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 同步创意时 作为辅助类
    /// </summary>
    public partial class BSEMSeniorIndustrySenior
    {
        #region 【公共方法】

        /// <summary>
        /// 将小鹿推广信息数据库中推广创意 转存到SEM推广创意补充表 改计划被另一个账户引用时使用此方法
        /// </summary>
        /// <param name="oldDbKey">原dbKey</param>
        /// <param name="oldPlanId">原planId</param>
        /// <param name="oldGroupId">原groupId</param>
        /// <param name="dbKey">新dbKey</param>
        /// <param name="planId">新planId</param>
        /// <param name="groupId">新groupId</param>
        internal static void SyncSemSeniorIdeas(long oldDbKey, long oldPlanId, long oldGroupId, long dbKey, long planId, long groupId)
        {
            // Any exception is only logged and not rethrown, so callers cannot tell a failed copy
            // from a good one, and writes made before the failure stay in place.
            try
            {
                // Reads and cleanup go to the old index; all inserts go to the new one, and both
                // can be the same database when the keys match.
                var oldDBIndex = DBKeyHelper.GetDBIndex(oldDbKey);
                var dbIndex = DBKeyHelper.GetDBIndex(dbKey);

                // 此方法读取的数据列
                var columns = new List<SqlColumn>();
                // The row lookups below need Title, Desctext, Picimg, Showurl, Targeturl,
                // Telphone, EditorTag, IdeaId, LocalStatus and RepeatTag, so these two column sets
                // must cover them all.
                columns.AddRange(BaseColumns);
                columns.AddRange(ExtraColumns);
                // 小鹿推广数据中创意表 c_idea
                var read = Table.IdeaList.Select(columns.ToArray());
                // 连创意补充表
                read.InnerJoin(Table.SEMSeniorIndustrySeniorEditor, new ColumnPair(Table.IdeaList.IdeaId, Table.SEMSeniorIndustrySeniorEditor.IdeaId));
                // 按关键词计划查询
                read.WhereBuilder = Table.IdeaList.PlanId == oldPlanId;
                //读取查询的所有列
                var reader = read.ExecuteDataReader(oldDBIndex);

                // c_sem_idea_base2 要向这个 sem 创意补充表 插入数据
                var insertSemIdea = new List<Parameters>();
                // c_idea 要向这个数据表 插入小鹿推广推广卡片信息
                var insertIdea = new List<Parameters>();
                // c_tag 创意移动到新关键词组时 要再向这个表插数据
                var insertTag = new List<Parameters>();
                // c_tag 如果不能移动 说明计划被另一个账户引用 要删除这个计划时 隔离创意到这个表删除
                var deleteTag = new List<Parameters>();
                // 如果是共享创意 需要update 删除小鹿推广数据中的同计划代码
                var updateIndexVIdea = new List<long>();
                // 如果是 本地创意 需要删除的小鹿创意 I 号
                var deleteIdeaIds = new List<long>();
                // 读取小鹿推广创意信息表 (4)
                foreach (var row in reader.Read())
                {
                    // Title and description are copied unchanged into the new c_idea row; only the
                    // picture path may be rewritten.
                    string title = (string)row[Table.SEMSeniorIndustrySeniorEditor.Title];
                    string desctext = (string)row[Table.SEMSeniorIndustrySeniorEditor.Desctext];
                    string picimg = (string)row[Table.SEMSeniorIndustrySeniorEditor.Picimg];

                    // #229047 【U系统_Web端】【Bug】小鹿推广企业账户下使用“查重同步功能”时，代码类型素材中的文件地址不会随着代码位置更新到最新
                    if (dbKey != oldDbKey)
                    {
                        // The picture path is tied to the database key, so it is rewritten only
                        // when the idea moves to a different key; with the same key the stored
                        // path is kept.
                        picimg = BTag.ConvertImagePath(dbKey, oldDbKey, picimg);
                    }

                    //#取出验证所需属性
                    var vColumns = new Dictionary<SqlColumn, object>();
                    // The rewritten picimg is stored here instead of the raw column, so the check
                    // below and BuildIdeaParameters both see the new path.
                    vColumns.Add(Table.SEMSeniorIndustrySeniorEditor.Title, row[Table.SEMSeniorIndustrySeniorEditor.Title]);
                    vColumns.Add(Table.SEMSeniorIndustrySeniorEditor.Showurl, row[Table.SEMSeniorIndustrySeniorEditor.Showurl]);
                    vColumns.Add(Table.SEMSeniorIndustrySeniorEditor.Targeturl, row[Table.SEMSeniorIndustrySeniorEditor.Targeturl]);
                    vColumns.Add(Table.SEMSeniorIndustrySeniorEditor.Desctext, row[Table.SEMSeniorIndustrySeniorEditor.Desctext]);
                    vColumns.Add(Table.SEMSeniorIndustrySeniorEditor.Picimg, picimg);
                    vColumns.Add(Table.SEMSeniorIndustrySeniorEditor.Telphone, row[Table.SEMSeniorIndustrySeniorEditor.Telphone]);

                    //【创意补充表本地状态】之前数据需要重新验证
                    var newLocalStatus = SEMSeniorIndustrySeniorValid.ValidColumns(vColumns, dbKey);

                    // #237842 【U系统Web端】【Bug】小鹿推广企业账户下 执行同步查重功能后，原账户的创意中的图片状态依然显示连接失效
                    long newImageLibkey = AddMaterialID.GetAddID(dbKey, ELocalMateriayType.Idea);

                    // Only EditorTag 1 counts as shared; any other value, including 0 and the 2
                    // set by BuildEditorParameters, takes the local branch.
                    if ((int)row[Table.SEMSeniorIndustrySeniorEditor.EditorTag] == 1)
                    {
                        // 创意是共享创意 之后还能拿到小鹿推广数据库 IDEAID 保存数据
                        updateIndexVIdea.Add((long)row[Table.SEMSeniorIndustrySeniorEditor.IdeaId]);
                    }
                    else
                    {
                        // 创意时本地创意 需要创建新的 小鹿推广 IDEA 表ID
                        deleteIdeaIds.Add((long)row[Table.SEMSeniorIndustrySeniorEditor.IdeaId]);
                        // The delete tag keeps the old group, plan, local status and repeat tag,
                        // so it describes the idea as it was in the source.
                        deleteTag.Add(BTag.GetParameter((long)row[Table.SEMSeniorIndustrySeniorEditor.IdeaId], oldGroupId, oldPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorIndustrySenior, (string)row[Table.SEMSeniorIndustrySeniorEditor.LocalStatus], (string)row[Table.SEMSeniorIndustrySeniorEditor.RepeatTag]));
                    }

                    // c_sem_idea_base2 要插入的这个 sem 创意补充表
                    insertSemIdea.Add(IdeaCommands.IdeaSyncQueries.BuildIdeaParameters(row, newImageLibkey, newLocalStatus, vColumns));
                    // c_idea 要插入的数据表
                    insertIdea.Add(BSEMIdeaList.GetParameter(newImageLibkey, groupId, planId, title, desctext, 10113));//c_idea
                    // Every copied idea, shared or local, is tagged under its new ID from
                    // GetAddID, with the status from the check against the target key.
                    insertTag.Add(BTag.GetParameter(newImageLibkey, groupId, planId, ETagType.Add, ELocalMateriayType.SEMSeniorIndustrySenior, newLocalStatus, (string)row[Table.SEMSeniorIndustrySeniorEditor.RepeatTag]));
                }

                // Inserts go supplement, idea, tag in that order and run even when a list is
                // empty, for example when the old plan had no ideas.
                Table.SEMSeniorIndustrySeniorEditor.Insert(insertSemIdea.ToArray()).ExecuteNonQuery(dbIndex);
                Table.IdeaList.Insert(insertIdea.ToArray()).ExecuteNonQuery(dbIndex);
                Table.Tag.Insert(insertTag.ToArray()).ExecuteNonQuery(dbIndex);

                // Local ideas are not removed from the source here; their IDs go to
                // SetEditorTagByIds and their delete tags are written to the old database.
                if (deleteIdeaIds.Count > 0)
                {
                    // 先删关系 保证不出现空档
                    IdeaCommands.IdeaSyncQueries.SetEditorTagByIds(oldDBIndex, deleteIdeaIds);
                    Table.Tag.Insert(deleteTag.ToArray()).ExecuteNonQuery(oldDBIndex);
                }

                // Shared ideas are removed from the source in three steps, covering supplement
                // rows, their tags and the c_idea rows.
                if (updateIndexVIdea.Count > 0)
                {
                    IdeaCommands.IdeaSyncQueries.DeleteByIds(oldDBIndex, updateIndexVIdea);
                    BTag.DeleteTag(oldDBIndex, updateIndexVIdea, ELocalMateriayType.SEMSeniorIndustrySenior, true);
                    BIdeaList.Delete(oldDBIndex, updateIndexVIdea);
                }
            }
            catch (Exception ex)
            {
                // The message text comes from the string resource table by its number.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        #endregion

        #region 【公共工具方法】

        /// <summary>
        /// 是否为本地创意
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="listEditor"></param>
        /// <returns></returns>
        private static bool IsUntaggedEditor(DBIndex dbIndex, DataReaderItem listEditor)
        {
            // Only EditorTag 0 returns true; 1, 2 or any other value returns false.
            if ((int)listEditor[Table.SEMSeniorIndustrySeniorEditor.EditorTag] == 0)
            {
                //本地创意不需要修改
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证单一条件，并修改
        /// </summary>
        /// <param name="valid"></param>
        /// <param name="localStatus"></param>
        /// <param name="vColumn"></param>
        /// <returns></returns>
        private static string UpdateLocalStatus(ValidResult valid, List<LocalStatusModel> localStatus, string vColumn)
        {
            // A non-null result means the column failed its check; null means it passed, so any
            // old entry for it is dropped.
            if (valid != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    // Removing first keeps at most one entry per column; for example
                    // [{Title,A},{Showurl,B}] checked again for Title with code C becomes
                    // [{Showurl,B},{Title,C}].
                    localStatus.RemoveAll(it => it.ColumnName == vColumn);
                }
                localStatus.Add(new LocalStatusModel
                {
                    ColumnName = vColumn,
                    ErrorCode = valid.ErrorCode
                });
            }
            else
            {
                // A list passed in by the caller is changed in place in both branches, not copied.
                if (localStatus != null) localStatus.RemoveAll(it => it.ColumnName == vColumn);
            }

            // An empty or null list gives an empty string rather than "[]", so an idea with no
            // errors stores an empty LocalStatus.
            if (localStatus == null || localStatus.Count == 0)
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(localStatus);
            }
        }

        /// <summary>
        /// 获取创意语句推广创意补充表
        /// </summary>
        /// <param name="selectIdKey"></param>
        /// <param name="ieditorIds"></param>
        /// <returns></returns>
        private static Command BuildIdeaStatusQuery(Column selectIdKey, List<long> ieditorIds)
        {
            // selectIdKey is chosen by the caller and returned next to group, idea and plan IDs
            // and the supplement status and tag.
            var read = Table.IdeaList.Select(
              selectIdKey,
              Table.IdeaList.GroupId,
              Table.IdeaList.IdeaId,
              Table.IdeaList.PlanId,
              Table.SEMSeniorIndustrySeniorEditor.LocalStatus,
              Table.SEMSeniorIndustrySeniorEditor.EditorTag
              );
            // 连创意补充表
            read.InnerJoin(Table.SEMSeniorIndustrySeniorEditor, new ColumnPair(Table.IdeaList.IdeaId, Table.SEMSeniorIndustrySeniorEditor.IdeaId));
            // With a null or empty list no filter is set, so the query covers every joined idea
            // rather than none.
            if (ieditorIds != null && ieditorIds.Count > 0)
            {
                read.WhereBuilder = Table.IdeaList.IdeaId == ieditorIds.ToArray();
            }

            return read;
        }

        /// <summary>
        /// Parameter参数
        /// </summary>
        /// <param name="selectIdKey"></param>
        /// <param name="selectIdValue"></param>
        /// <param name="localStatus"></param>
        /// <param name="vColumn">创意本地验证状态</param>
        /// <param name="imageKey"></param>
        /// <returns></returns>
        private static Parameters BuildEditorParameters(Column selectIdKey, object selectIdValue, int localStatus, string vColumn = null, string imageKey = null)
        {
            ParameterArray a = new ParameterArray();
            // selectIdKey and selectIdValue are passed to BTag.GetParameter, which receives the
            // array by ref before the other columns are added.
            BTag.GetParameter(selectIdKey, selectIdValue, ref a, false);
            // Only localStatus 0 sets EditorTag to 2; any other value leaves EditorTag out of the
            // update.
            if (localStatus == 0)
            {
                a.Add(Table.SEMSeniorIndustrySeniorEditor.EditorTag, 2);
            }

            if (imageKey != null)
            {
                // ImageLibRelations is written only when an image key is given, so a null key
                // keeps the stored value.
                a.Add(Table.SEMSeniorIndustrySeniorEditor.ImageLibRelations, imageKey);
            }
            // LocalStatus is always written, so calling without vColumn sets it to null.
            a.Add(Table.SEMSeniorIndustrySeniorEditor.LocalStatus, vColumn);
            return a;
        }

        /// <summary>
        /// 索引修改导入代码类型
        /// </summary>
        /// <param name="ieditorId"></param>
        private static Command GetIndexUpdateSEMSenior(List<long> ieditorId)
        {
            // The first four columns come from the supplement table and the last four from c_idea
            // through the join below.
            var colList = new List<SqlColumn>();
            colList.Add(Table.SEMSeniorIndustrySeniorEditor.IdeaId);
            colList.Add(Table.SEMSeniorIndustrySeniorEditor.EditorTag);
            colList.Add(Table.SEMSeniorIndustrySeniorEditor.LocalStatus);
            colList.Add(Table.SEMSeniorIndustrySeniorEditor.RepeatTag);

            colList.Add(Table.SEMSeniorIndustrySeniorEditor.Targeturl);
            colList.Add(Table.IdeaList.Title);
            colList.Add(Table.IdeaList.GroupId);
            colList.Add(Table.IdeaList.PlanId);
            var read = Table.SEMSeniorIndustrySeniorEditor.Select(colList.ToArray());
            // 连创意表
            read.InnerJoin(Table.IdeaList, new ColumnPair(Table.IdeaList.IdeaId, Table.SEMSeniorIndustrySeniorEditor.IdeaId));
            // 根据创意ID选择
            if (ieditorId != null && ieditorId.Count > 0)
            {
                // As in BuildIdeaStatusQuery, a null or empty list sets no filter and selects
                // every joined row.
                read.WhereBuilder = Table.SEMSeniorIndustrySeniorEditor.IdeaId == ieditorId.ToArray();
            }
            return read;
        }

        #endregion

        #region 【创意补充表构造】

        /// <summary>
        /// Static, so a set replaces defaultColumns for all later readers in the process.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return defaultColumns; }
            set { defaultColumns = value; }
        }

        #endregion

    }
}
