/*
 * Builds parameter arrays and SQL commands for the SEMSeniorNavigationSupremeEditor table and the
 * HuiChuan.Tag table, taking field values from DataReaderItem rows. Methods that take a DBIndex
 * run their command at once and return the affected count. The others return an unexecuted
 * Command, so the caller decides when and where it runs. Copy-style builders read the editor
 * table's own columns from the row, while the refresh-style updates read
 * SEMSeniorNavigationSupreme columns, so each needs a reader built with matching columns.
 * EditorTag is set to 1 on insert, 3 by the ID-list mark and 0 when refreshed from the source
 * table; the class holds no state.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace HuiChuanSql
{
    // 写自动生成函数
    internal class IdeaSqlQueries
    {
        // 根据数据源生成创意标签的参数
        public static Parameter[] BuildTagFilter(DataReaderItem dataReaderItem, ETagType eType)
        {
            // Every value comes from the row by direct cast, so IdeaId, LocalStatus, Repeat,
            // GroupId and PlanId must be present and hold strings or null. DataTypes is fixed at
            // 45, the same constant BuildTagParameters writes, so the two should change together.
            return new Parameter[]
            {
                HuiChuan.Tag.Id == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.IdeaId],
                HuiChuan.Tag.DataTypes == 45,
                HuiChuan.Tag.Tags == (int)eType,
                HuiChuan.Tag.LocalStatus == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Repeat],
                HuiChuan.Tag.GroupID == (string)dataReaderItem[HuiChuan.IdeaList.GroupId],
                HuiChuan.Tag.PlanID == (string)dataReaderItem[HuiChuan.IdeaList.PlanId]
            };
        }

        /// <summary>
        /// 获取创意列表的command
        /// </summary>
        /// <param name="columns">[参数]所需要的Sql列</param>
        /// <returns></returns>
        public static Command SelectIdeasJoined(List<SqlColumn> columns)
        {
            // The column list is copied to an array for Select. A null list fails here before any
            // SQL is built.
            var reCmd = SEMSeniorNavigationSupremeEditor.Select(columns.ToArray());
            // The join pairs each editor row with its IdeaList row on equal IdeaId. This lets
            // callers ask for IdeaList columns such as GroupId and PlanId, which BuildTagFilter
            // and InsertTag read back from the row.
            reCmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(SEMSeniorNavigationSupremeEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            // Nothing is executed here. The caller can still add a WhereBuilder before running the
            // command.
            return reCmd;
        }

        /// <summary>
        /// 根据ID设置创意的编辑标记
        /// </summary>
        /// <param name="dbIndex">[参数]索引</param>
        /// <param name="lIds">[参数]创意ID</param>
        /// <returns></returns>
        public static int UpdateEditorTagByIds(DBIndex dbIndex, List<long> lIds)
        {
            // Only EditorTag is set, to 3. The other columns of the matched rows keep their
            // values.
            var reCmd = SEMSeniorNavigationSupremeEditor.Update(SEMSeniorNavigationSupremeEditor.EditorTag == 3);
            // The condition is built from the whole ID list, so one command covers every ID. A
            // null list fails at ToArray.
            reCmd.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == lIds.ToArray();
            // Returns the row count reported by ExecuteNonQuery. IDs with no row simply add
            // nothing to it.
            return reCmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 根据ID删除创意
        /// </summary>
        /// <param name="dbIndex">[参数]索引</param>
        /// <param name="lIds">[参数]要删除的创意ID</param>
        /// <returns></returns>
        public static int DeleteByIds(DBIndex dbIndex, List<long> lIds)
        {
            // Deletes from the editor table only. Tag rows written by InsertTag or InsertTagRecord
            // are not touched here.
            return SEMSeniorNavigationSupremeEditor.Delete(SEMSeniorNavigationSupremeEditor.IdeaId == lIds.ToArray())
                .ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 拉取创意插入数据表的command
        /// </summary>
        /// <param name="dbIndex">[参数]dbIndex</param>
        /// <param name="dataReaderItem">[参数]数据源</param>
        /// <param name="ideaId">[参数]创意ID</param>
        /// <param name="localStatus">[参数]自定义本地状态[已修改/更新失败/修改失败]</param>
        /// <param name="dicTargetUrl">[参数]目标链接</param>
        /// <returns></returns>
        public static int InsertIdea(DBIndex dbIndex, DataReaderItem dataReaderItem, long ideaId, string localStatus,
             Dictionary<SqlColumn, object> dicTargetUrl = null)
        {
            // Shares BuildIdeaParameters with CreateIdeaInsert, so the inserted row has the same
            // shape whether it runs now or is batched later.
            Parameter[] pParameters = BuildIdeaParameters(dataReaderItem, ideaId, localStatus, dicTargetUrl);
            // Runs the insert immediately on dbIndex and returns ExecuteNonQuery's count.
            return SEMSeniorNavigationSupremeEditor.Insert(pParameters).ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// Deferred twin of InsertIdea: it builds the same parameters but returns the Insert
        /// command without running it, so several inserts can be gathered before execution.
        /// </summary>
        public static Command CreateIdeaInsert(DataReaderItem dataReaderItem, long ideaId, string localStatus,
                  Dictionary<SqlColumn, object> dicTargetUrl = null)
        {
            // Parameters are built now from the current row, so the row is not read again when the
            // command later runs.
            Parameter[] pParameters = BuildIdeaParameters(dataReaderItem, ideaId, localStatus, dicTargetUrl);
            // The returned command has no DBIndex attached yet; the caller supplies one when
            // executing.
            return SEMSeniorNavigationSupremeEditor.Insert(pParameters);
        }

        /// <summary>
        /// 拉取创意插入的创意表数据
        /// </summary>
        /// <param name="dataReaderItem">[参数]数据源</param>
        /// <param name="newIdeaId">[参数]插入的创意ID</param>
        /// <param name="localStatus">[参数]自定义本地状态[已修改/更新失败/修改失败]</param>
        /// <param name="dicTargetUrl">[参数]目标链接</param>
        /// <returns></returns>
        public static Parameter[] BuildIdeaParameters(DataReaderItem dataReaderItem, long newIdeaId, string localStatus = null,
            Dictionary<SqlColumn, object> dicTargetUrl = null)
        {
            // Defaults to the row's own LocalStatus. The cast means the value must be a string or
            // null.
            string sLocalStatus = (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.LocalStatus];

            // 目标链接
            Dictionary<Column, object> dicUrl = null;
            // The override map is optional; with null every column is taken from the row.
            if (dicTargetUrl != null)
            {
                // Keys are turned from SqlColumn into their Column so they can be looked up with
                // the editor table's column objects below. ToDictionary throws if two SqlColumns
                // share one Column.
                dicUrl = dicTargetUrl.ToDictionary(key => key.Key.Column, value => value.Value);
            }

            // Only null keeps the row's status; an empty string still replaces it. For example,
            // passing localStatus "" writes "" even if the row held a status.
            if (localStatus != null)
            {
                sLocalStatus = localStatus;
            }

            // Shared out variable for every TryGetValue below. Each lookup overwrites it, and it
            // is read only on the branch where that lookup just succeeded.
            object s = "";
            // Exactly seven columns accept an override from dicTargetUrl: Targeturl, Subpathurl_1,
            // Subpathurl_2 and Pic1img–Pic4img. Any other key in the map is ignored. For example,
            // a map holding only Targeturl = "x" writes "x" through MyConvert.ToString and takes
            // the other six from the row. EditorTag is always 1, and State comes from
            // BTag.GetEffectStatus rather than the row.
            return new Parameter[] {
                            SEMSeniorNavigationSupremeEditor.IdeaId == newIdeaId,
                            SEMSeniorNavigationSupremeEditor.Title == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Title],
                            SEMSeniorNavigationSupremeEditor.Desctext == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Desctext],
                            SEMSeniorNavigationSupremeEditor.Showurl == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Showurl],
                            SEMSeniorNavigationSupremeEditor.Targeturl == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Targeturl, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Targeturl]),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_1 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subtitleh1_1],
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_2 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subtitleh1_2],
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_3 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subtitleh1_3],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_1 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_1_1],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_2 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_1_2],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_3 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_1_3],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_4 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_1_4],
                            SEMSeniorNavigationSupremeEditor.Subpathurl_1 == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Subpathurl_1, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathurl_1]),                           
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_1 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_2_1],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_2 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_2_2],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_3 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_2_3],
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_4 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathtext_2_4],
                            SEMSeniorNavigationSupremeEditor.Subpathurl_2 == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Subpathurl_2, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathurl_2]),
                            SEMSeniorNavigationSupremeEditor.Subpathh1_3 == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Subpathh1_3],
                            SEMSeniorNavigationSupremeEditor.Pic1img == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Pic1img, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Pic1img]),
                            SEMSeniorNavigationSupremeEditor.Pic2img == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Pic2img, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Pic2img]),
                            SEMSeniorNavigationSupremeEditor.Pic3img == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Pic3img, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Pic3img]),
                            SEMSeniorNavigationSupremeEditor.Pic4img == (dicUrl != null && dicUrl.TryGetValue(SEMSeniorNavigationSupremeEditor.Pic4img, out s) ? MyConvert.ToString(s) : (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Pic4img]),
                            SEMSeniorNavigationSupremeEditor.ImageLibRelations == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.ImageLibRelations],
                            SEMSeniorNavigationSupremeEditor.AppLibRelations == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.AppLibRelations],
                            SEMSeniorNavigationSupremeEditor.PhoneLibRelation == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.PhoneLibRelation],
                            SEMSeniorNavigationSupremeEditor.NegativeReason == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.NegativeReason],
                            SEMSeniorNavigationSupremeEditor.Pause == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Pause],
                            SEMSeniorNavigationSupremeEditor.ShowMode == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.ShowMode],
                            SEMSeniorNavigationSupremeEditor.RepeatTag == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.RepeatTag],
                            SEMSeniorNavigationSupremeEditor.Repeat == (string)dataReaderItem[SEMSeniorNavigationSupremeEditor.Repeat],
                            SEMSeniorNavigationSupremeEditor.EditorTag == 1,
                            SEMSeniorNavigationSupremeEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                            SEMSeniorNavigationSupremeEditor.LocalStatus == sLocalStatus,
                        };
        }

        /// <summary>
        /// Builds, without running, the same refresh update that UpdateIdeaFromReader executes.
        /// Values are read from the row under SEMSeniorNavigationSupreme columns and written to the
        /// editor row whose IdeaId is newIdeaId.
        /// </summary>
        public static Command CreateIdeaUpdate(DataReaderItem dataReaderItem, long newIdeaId)
        {
            // Text fields go through ToString(), so a null value in any of them throws rather than
            // writing null. Pause and State are parsed with MyConvert.ToShort using 0 as the
            // fallback, and UpdateTime with MyConvert.ToDateTime. EditorTag is reset to 0 and
            // LocalStatus to "", clearing the marks that BuildIdeaParameters and
            // UpdateEditorTagByIds set. ShowMode, RepeatTag and Repeat are not in this list and
            // keep their stored values.
            var reCmd = SEMSeniorNavigationSupremeEditor.Update(
                            SEMSeniorNavigationSupremeEditor.Title == dataReaderItem[SEMSeniorNavigationSupreme.Title].ToString(),
                            SEMSeniorNavigationSupremeEditor.Desctext == dataReaderItem[SEMSeniorNavigationSupreme.Desctext].ToString(),
                            SEMSeniorNavigationSupremeEditor.Showurl == dataReaderItem[SEMSeniorNavigationSupreme.Showurl].ToString(),
                            SEMSeniorNavigationSupremeEditor.Targeturl == dataReaderItem[SEMSeniorNavigationSupreme.Targeturl].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subtitleh1_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subtitleh1_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subtitleh1_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_4 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_4].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathurl_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathurl_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_4 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_4].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathurl_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathurl_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathh1_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathh1_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic1img == dataReaderItem[SEMSeniorNavigationSupreme.Pic1img].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic2img == dataReaderItem[SEMSeniorNavigationSupreme.Pic2img].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic3img == dataReaderItem[SEMSeniorNavigationSupreme.Pic3img].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic4img == dataReaderItem[SEMSeniorNavigationSupreme.Pic4img].ToString(),
                            SEMSeniorNavigationSupremeEditor.ImageLibRelations == dataReaderItem[SEMSeniorNavigationSupreme.ImageLibRelations].ToString(),
                            SEMSeniorNavigationSupremeEditor.AppLibRelations == dataReaderItem[SEMSeniorNavigationSupreme.AppLibRelations].ToString(),
                            SEMSeniorNavigationSupremeEditor.PhoneLibRelation == dataReaderItem[SEMSeniorNavigationSupreme.PhoneLibRelation].ToString(),
                            SEMSeniorNavigationSupremeEditor.NegativeReason == dataReaderItem[SEMSeniorNavigationSupreme.NegativeReason].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pause == MyConvert.ToShort((string)dataReaderItem[SEMSeniorNavigationSupreme.Pause], 0),
                            SEMSeniorNavigationSupremeEditor.UpdateTime == MyConvert.ToDateTime((string)dataReaderItem[SEMSeniorNavigationSupreme.UpdateTime]),
                            SEMSeniorNavigationSupremeEditor.EditorTag == 0,
                            SEMSeniorNavigationSupremeEditor.LocalStatus == "",
                            SEMSeniorNavigationSupremeEditor.State == MyConvert.ToShort((string)dataReaderItem[SEMSeniorNavigationSupreme.State], 0)
                            );
            // Limits the update to the single row with this ID. If no row has it, the command
            // changes nothing.
            reCmd.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == newIdeaId;
            // The caller executes the command, for example alongside other commands on one
            // DBIndex.
            return reCmd;
        }

        /// <summary>
        /// 用数据源更新SEM编辑媒体表
        /// </summary>
        /// <param name="newIdeaId">[参数]要更新的创意ID</param>
        /// <param name="dataReaderItem">[参数]数据源</param>
        /// <param name="dbIndex">[参数]dbIndex</param>
        /// <returns>[int]更新的条数</returns>
        public static int UpdateIdeaFromReader(DBIndex dbIndex, DataReaderItem dataReaderItem, long newIdeaId)
        {
            // Field for field the same assignment list as CreateIdeaUpdate, so a column added to
            // one should be added to the other as well. The same null and parse rules hold for
            // each value.
            var reCmd = SEMSeniorNavigationSupremeEditor.Update(
                            SEMSeniorNavigationSupremeEditor.Title == dataReaderItem[SEMSeniorNavigationSupreme.Title].ToString(),
                            SEMSeniorNavigationSupremeEditor.Desctext == dataReaderItem[SEMSeniorNavigationSupreme.Desctext].ToString(),
                            SEMSeniorNavigationSupremeEditor.Showurl == dataReaderItem[SEMSeniorNavigationSupreme.Showurl].ToString(),
                            SEMSeniorNavigationSupremeEditor.Targeturl == dataReaderItem[SEMSeniorNavigationSupreme.Targeturl].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subtitleh1_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subtitleh1_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subtitleh1_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subtitleh1_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_1_4 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_1_4].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathurl_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathurl_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_1 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_1].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathtext_2_4 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathtext_2_4].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathurl_2 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathurl_2].ToString(),
                            SEMSeniorNavigationSupremeEditor.Subpathh1_3 == dataReaderItem[SEMSeniorNavigationSupreme.Subpathh1_3].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic1img == dataReaderItem[SEMSeniorNavigationSupreme.Pic1img].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic2img == dataReaderItem[SEMSeniorNavigationSupreme.Pic2img].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic3img == dataReaderItem[SEMSeniorNavigationSupreme.Pic3img].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pic4img == dataReaderItem[SEMSeniorNavigationSupreme.Pic4img].ToString(),
                            SEMSeniorNavigationSupremeEditor.ImageLibRelations == dataReaderItem[SEMSeniorNavigationSupreme.ImageLibRelations].ToString(),
                            SEMSeniorNavigationSupremeEditor.AppLibRelations == dataReaderItem[SEMSeniorNavigationSupreme.AppLibRelations].ToString(),
                            SEMSeniorNavigationSupremeEditor.PhoneLibRelation == dataReaderItem[SEMSeniorNavigationSupreme.PhoneLibRelation].ToString(),
                            SEMSeniorNavigationSupremeEditor.NegativeReason == dataReaderItem[SEMSeniorNavigationSupreme.NegativeReason].ToString(),
                            SEMSeniorNavigationSupremeEditor.Pause == MyConvert.ToShort((string)dataReaderItem[SEMSeniorNavigationSupreme.Pause], 0),
                            SEMSeniorNavigationSupremeEditor.UpdateTime == MyConvert.ToDateTime((string)dataReaderItem[SEMSeniorNavigationSupreme.UpdateTime]),
                            SEMSeniorNavigationSupremeEditor.EditorTag == 0,
                            SEMSeniorNavigationSupremeEditor.LocalStatus == "",
                            SEMSeniorNavigationSupremeEditor.State == MyConvert.ToShort((string)dataReaderItem[SEMSeniorNavigationSupreme.State], 0)
                            );
            // Matches only the row with newIdeaId, so the result is the number of rows that
            // matched, normally 0 or 1.
            reCmd.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == newIdeaId;
            // Runs at once on dbIndex and returns the affected count.
            return reCmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 创意批量编辑
        /// </summary>
        /// <param name="dbIndex">[参数]dbIndex</param>
        /// <param name="whereBuilder">[参数]where条件,为空时会更新所有</param>
        /// <param name="aParameters">[参数]Parameters数组</param>
        public static void UpdateWhere(DBIndex dbIndex, WhereBuilder whereBuilder, params Parameters[] aParameters)
        {
            // Starts from an Update with no assignments; the SET values come only from
            // aParameters.
            var dbCmd = SEMSeniorNavigationSupremeEditor.Update();
            // With params, a call that passes no arguments gets an empty array rather than null,
            // so this check only skips an explicit null.
            if (aParameters != null)
            {
                // The assignments are replaced as a whole, not appended to.
                dbCmd.Parameters = aParameters;
            }

            // Leaving the condition unset gives an update with no filter.
            if (whereBuilder != null)
            {
                // The caller's condition is used as given; the only column this class fixes is the
                // target table.
                dbCmd.WhereBuilder = whereBuilder;
            }

            // The affected count is discarded, so callers cannot tell how many rows changed.
            dbCmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// 获取所有的数据
        /// </summary>
        /// <param name="columns">要获取那些列数据</param>
        /// <returns>DataReader</returns>
        public static DataReader SelectReader(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder whereBuilder = null)
        {
            // Only the columns passed in are selected from the editor table, and no join is added.
            // Column reads on the returned rows must use these columns.
            var dbCmd = SEMSeniorNavigationSupremeEditor.Select(columns);
            // A null condition leaves the select unfiltered.
            if (whereBuilder != null)
            {
                // Same handling of the where condition as UpdateWhere.
                dbCmd.WhereBuilder = whereBuilder;
            }
            // Executes immediately and hands the reader to the caller to read rows from.
            return dbCmd.ExecuteDataReader(dbIndex);
        }

        /// <summary>
        /// 初始生成Parameter
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="sourceIdeaId">数据源创意ID</param>
        /// <param name="ideaId"></param>
        /// <returns></returns>
        public static Parameter[] BuildIdeaParametersById(DBIndex dbIndex, long sourceIdeaId ,long ideaId)
        {
            // Reads the source idea's editor row and turns it into insert parameters under the new
            // ideaId. Because localStatus and the URL map are not passed, the status and all URLs
            // are copied from the source row. All matching rows are read into an array and the
            // first is used, so an ID with no row makes First() throw InvalidOperationException.
            return BuildIdeaParameters(SelectReader(dbIndex,null
               , SEMSeniorNavigationSupremeEditor.IdeaId == sourceIdeaId).Read().ToArray().First(), ideaId);
        }

        /// <summary>
        /// 生成标签的数据
        /// </summary>
        /// <param name="ideaId">创意ID</param>
        /// <param name="planId">计划ID</param>
        /// <param name="groupID">组ID</param>
        /// <param name="eType">标签类型</param>
        /// <param name="localStatus">本地状态</param>
        /// <param name="repeatStatus">重复状态</param>
        /// <returns>参数数组</returns>
        public static Parameter[] BuildTagParameters(long ideaId, long planId, long groupID, ETagType eType,
            string localStatus = "", long repeatStatus = 0)
        {
            // Tag rows built here carry numeric IDs, unlike BuildTagFilter, which passes the
            // reader's values as strings. DataTypes is fixed at 45, as in BuildTagFilter. The
            // defaults write "" and 0, but a caller that passes null for localStatus, as InsertTag
            // and InsertTagRecord do by default, sends null instead.
            return new Parameter[]{
                HuiChuan.Tag.Id == ideaId,
                HuiChuan.Tag.PlanID == planId,
                HuiChuan.Tag.GroupID == groupID,
                HuiChuan.Tag.DataTypes == 45,
                HuiChuan.Tag.Tags == (int)eType,
                HuiChuan.Tag.LocalStatus == localStatus,
                HuiChuan.Tag.RepeatStatus == repeatStatus
            };
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="ideaId">创意ID</param>
        /// <param name="dataReaderItem">数据源</param>
        /// <param name="localStatus">本地状态</param>
        /// <returns>添加创意的Command</returns>
        public static Command CreateIdeaInsertWithId(long ideaId, DataReaderItem dataReaderItem, string localStatus = null)
        {
            // Builds no URL overrides, so every URL and image column is copied from the row.
            // EditorTag is 1 and State comes from GetEffectStatus, as BuildIdeaParameters always
            // sets.
            return HuiChuan.SEMSeniorNavigationSupremeEditor.Insert(BuildIdeaParameters(dataReaderItem, ideaId, localStatus));
        }

        /// <summary>
        /// 插入标签
        /// </summary>
        /// <param name="ideaId">创意ID</param>
        /// <param name="dataReaderItem">数据源</param>
        /// <param name="eType">标签类型</param>
        /// <param name="localStatus">本地状态</param>
        /// <returns>添加Command</returns>
        public static Command InsertTag(long ideaId, DataReaderItem dataReaderItem, ETagType eType, string localStatus = null)
        {
            // Plan and group IDs come from the row's IdeaList columns by direct cast to long. The
            // reader must have selected them, as a row from SelectIdeasJoined can, and they must
            // be non-null longs.
            return HuiChuan.Tag.Insert(BuildTagParameters(ideaId, (long)dataReaderItem[HuiChuan.IdeaList.PlanId], (long)dataReaderItem[HuiChuan.IdeaList.GroupId], eType, localStatus));
        }

        /// <summary>
        /// 更新创意数据
        /// </summary>
        /// <param name="ideaId">创意ID</param>
        /// <param name="parameters">参数</param>
        /// <returns>更新Command</returns>
        public static Command UpdateIdeaParameters(long ideaId, ParameterArray parameters)
        {
            // The update sets only what the caller put in parameters; every other column keeps its
            // stored value.
            var cmd = HuiChuan.SEMSeniorNavigationSupremeEditor.Update(parameters.ToArray());
            // Limits the update to the one idea's row.
            cmd.WhereBuilder = HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId == ideaId;
            // Returned unexecuted, like the other Command builders.
            return cmd;
        }

        /// <summary>
        /// 插入标签
        /// </summary>
        /// <param name="ideaId">创意ID</param>
        /// <param name="newIdeaGroupID">新的组ID</param>
        /// <param name="newIdeaPlanID">新的计划ID</param>
        /// <param name="eType">标签类型</param>
        /// <param name="localStatus">本地状态</param>
        /// <returns>添加Command</returns>
        public static Command InsertTagRecord(long ideaId, long newIdeaGroupID, long newIdeaPlanID, ETagType eType, string localStatus = null)
        {
            // This method takes the group before the plan, but BuildTagParameters expects the plan
            // first. The arguments are swapped here on purpose so each ID lands in the right
            // column.
            return HuiChuan.Tag.Insert(BuildTagParameters(ideaId, newIdeaPlanID, newIdeaGroupID, eType, localStatus));
        }

        /// <summary>
        /// 生成创意数据
        /// </summary>
        /// <param name="ideaIds">需要的创意ID合集</param>
        /// <returns>返回一个command</returns>
        public static Command SelectPublishedIdeas(long[] ideaIds)
        {
            // The select list feeds the insert below by position. Its 33 entries line up one to
            // one with the 33 target columns, and INSERT…SELECT pairs columns by order. The
            // constant Column.ToValue(0) sits in the slot for EditorTag, so copied rows start with
            // EditorTag 0. IdeaList.TemplateId sits in the last slot and fills StyleType. Adding
            // or moving an entry in either list without the other shifts every later value into
            // the wrong column.
            Command rCommand = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId,
                HuiChuan.SEMSeniorNavigationSupreme.Pause,
                HuiChuan.SEMSeniorNavigationSupreme.State,
                HuiChuan.SEMSeniorNavigationSupreme.UpdateTime,
                HuiChuan.SEMSeniorNavigationSupreme.ImageLibRelations,
                HuiChuan.SEMSeniorNavigationSupreme.AppLibRelations,
                HuiChuan.SEMSeniorNavigationSupreme.PhoneLibRelation,
                HuiChuan.SEMSeniorNavigationSupreme.NegativeReason,
                Column.ToValue(0),
                HuiChuan.SEMSeniorNavigationSupreme.Title,
                HuiChuan.SEMSeniorNavigationSupreme.Desctext,
                HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_1,
                HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_2,
                HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_3,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_1,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_2,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_3,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_4,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_1,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_1,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_2,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_3,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_4,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_2,
                HuiChuan.SEMSeniorNavigationSupreme.Subpathh1_3,
                HuiChuan.SEMSeniorNavigationSupreme.Pic1img,
                HuiChuan.SEMSeniorNavigationSupreme.Pic2img,
                HuiChuan.SEMSeniorNavigationSupreme.Pic3img,
                HuiChuan.SEMSeniorNavigationSupreme.Pic4img,
                HuiChuan.SEMSeniorNavigationSupreme.Showurl,
                HuiChuan.SEMSeniorNavigationSupreme.Targeturl,
                HuiChuan.SEMSeniorNavigationSupreme.ShowMode,
                HuiChuan.IdeaList.TemplateId);
            // The inner join keeps only ideas that have rows in both IdeaList and
            // SEMSeniorNavigationSupreme.
            rCommand.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorNavigationSupreme, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNavigationSupreme.IdeaId));

            // An empty array leaves the select unfiltered, so every joined idea is copied. A null
            // array throws on Length.
            if (ideaIds.Length > 0)
            {
                // Each ID is wrapped in a Value so the whole set can go into one condition.
                rCommand.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaIds.Select(p => new Value(p)).ToArray();
            }

            // The editor's insert column list must stay in the same order as the select above.
            // RepeatTag, Repeat and LocalStatus are not copied, so they get whatever the table
            // supplies for missing columns.
            var insert = HuiChuan.SEMSeniorNavigationSupremeEditor.InsertSelect(
                                HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Pause,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.State,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.UpdateTime,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.ImageLibRelations,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.AppLibRelations,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.PhoneLibRelation,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.NegativeReason,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Title,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Pic1img,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Pic2img,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Pic3img,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Pic4img,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.ShowMode,
                                HuiChuan.SEMSeniorNavigationSupremeEditor.StyleType
                                , rCommand);
            // Only the INSERT…SELECT command is returned; nothing has run yet, and the caller
            // executes it.
            return insert;
        }

    }
}
