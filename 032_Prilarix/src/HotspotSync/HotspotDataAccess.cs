/*
 * Builds and runs commands against the local SEMSeniorHotspotEditor table and its Tag rows, either
 * executing them at once on a DBIndex or returning the Command for the caller to run.
 * BuildHotspotParameters is the shared source of insert values: InsertHotspot,
 * CreateInsertHotspot, CreateInsertForIdea and BuildParametersForIdea all route through it, and it
 * stamps EditorTag 1. The two reader-based updates copy fields from SEMSeniorHotspot columns and
 * stamp EditorTag 0 with an empty LocalStatus, while ResetEditorTagForIds stamps 3. Tag rows are
 * built by BuildTagParameters, which fixes DataTypes at 48, and BuildTagFilter matches Tag rows
 * using values from a row read through BuildSelectWithIdeas.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor.V3;

namespace HotspotSync
{
    /// <summary>
    /// 热点创意编辑器表
    /// </summary>
    internal class HotspotDataAccess
    {

        #region TagWhere
        /// <summary>
        /// Reads columns of both SEMSeniorHotspotEditor and IdeaList from one item, so the item
        /// must come from a joined read such as BuildSelectWithIdeas. Every value except the tag
        /// type is cast to string, so those columns must hold strings in the item.
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem list, ETagType tags)
        {
            // The array lists the conditions one per Tag column, with DataTypes fixed at 48 to
            // match what BuildTagParameters writes.
            return new Parameter[]
            {
                Tag.Id == (string)list[SEMSeniorHotspotEditor.IdeaId],
                Tag.DataTypes == 48,
                Tag.Tags == (int)tags,
                Tag.LocalStatus == (string)list[SEMSeniorHotspotEditor.LocalStatus],
                Tag.RepeatStatus == (string)list[SEMSeniorHotspotEditor.Repeat],
                Tag.GroupID == (string)list[IdeaList.GroupId],
                Tag.PlanID == (string)list[IdeaList.PlanId],
            };
        }
        #endregion

        #region  //读本地创意
        /// <summary>
        /// 读本地创意
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static Command BuildSelectWithIdeas(List<SqlColumn> columns)
        {
            // The caller's column list must already name the IdeaList columns it needs; the join
            // adds the table but not its columns.
            var cmd = SEMSeniorHotspotEditor.Select(columns.ToArray());
            // The inner join keeps only editor rows whose IdeaId has a matching IdeaList row, so
            // editor rows without one are not returned.
            cmd.InnerJoin(IdeaList, new ColumnPair(SEMSeniorHotspotEditor.IdeaId, IdeaList.IdeaId));
            return cmd;
        }
        #endregion

        #region //协同成功后更新本地表编辑标记
        /// <summary>
        /// 协同成功后更新本地表编辑标记
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="iDs"></param>
        /// <returns></returns>
        public static int ResetEditorTagForIds(DBIndex dbIndex, List<long> iDs)
        {
            // Only EditorTag is changed, to 3; every other column of the matched rows keeps its
            // value.
            var cmd = SEMSeniorHotspotEditor.Update(new Parameter[] { SEMSeniorHotspotEditor.EditorTag == 3 });

            // Comparing IdeaId with the whole array makes one command cover every id in the list
            // instead of one update per id.
            cmd.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == iDs.ToArray();
            // Returns the count that ExecuteNonQuery reports for the update.
            return cmd.ExecuteNonQuery(dbIndex);
        }

        /// <summary>
        /// Removes every editor row whose IdeaId is in the list, in one command, and returns the
        /// reported count.
        /// </summary>
        public static int DeleteByIds(DBIndex dbIndex,List<long> ideaIds)
        {
            var cmd = SEMSeniorHotspotEditor.Delete(SEMSeniorHotspotEditor.IdeaId == ideaIds.ToArray());
           return cmd.ExecuteNonQuery(dbIndex);
        }
        #endregion

        /// <summary>
        /// 下载创意时插入数据
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="list"></param>
        /// <param name="templateId"></param>
        /// <param name="cdic"></param>
        /// <returns></returns>
        public static int InsertHotspot(DBIndex dbIndex,DataReaderItem list,long templateId, string repeat,  Dictionary<SqlColumn, object> cdic = null)
        {
            // Builds and executes in one step; templateId is passed on as the value that
            // BuildHotspotParameters writes into IdeaId.
            return SEMSeniorHotspotEditor.Insert(BuildHotspotParameters(list, templateId, repeat,  cdic)).ExecuteNonQuery(dbIndex);
        }
        /// <summary>
        /// Same parameters as InsertHotspot, but the command is returned unexecuted so the caller
        /// chooses the DBIndex and when it runs.
        /// </summary>
        public static Command CreateInsertHotspot(DataReaderItem item, long value, string repeat,  Dictionary<SqlColumn, object> cdic = null)
        {
            return SEMSeniorHotspotEditor.Insert(BuildHotspotParameters(item, value,  repeat, cdic));
        }

        /// <summary>
        /// Copies the editor columns of item into insert parameters, writes value as IdeaId, and
        /// sets EditorTag to 1 and State from BTag.GetEffectStatus for ideas.
        /// </summary>
        public static Parameter[] BuildHotspotParameters(DataReaderItem item, long value, string repeat = null,  Dictionary<SqlColumn, object> cdic = null)
        {
            Dictionary<Column, object> d = null;
            // cdic is keyed by SqlColumn while the lookups below use Column, so the keys are
            // converted first; two SqlColumns sharing one Column would make ToDictionary throw.
            if (cdic != null)
            {
                d = cdic.ToDictionary(m => m.Key.Column, m => m.Value);
            }
            // LocalStatus normally comes from the item's own LocalStatus column; a non-null repeat
            // replaces it, and an empty string still counts as a replacement.
            string repeat1 = (string)item[SEMSeniorHotspotEditor.LocalStatus];
            if (repeat != null)
            {
                repeat1 = repeat;
            }
            object obj = "";
            // Only Targeturl, Subpathurl_1, Subpathurl_2, Subpathurl_3 and Picimg look in d; other
            // keys in cdic are ignored. For example, cdic holding only Picimg gives that override
            // for Picimg and item values for the other four.
            return new Parameter[] {
                SEMSeniorHotspotEditor.IdeaId == value,
                SEMSeniorHotspotEditor.Title == (string)item[SEMSeniorHotspotEditor.Title],
                SEMSeniorHotspotEditor.Desctext == (string)item[SEMSeniorHotspotEditor.Desctext],
                SEMSeniorHotspotEditor.Showurl== (string)item[SEMSeniorHotspotEditor.Showurl],
                SEMSeniorHotspotEditor.Targeturl== (d != null && d.TryGetValue(SEMSeniorHotspotEditor.Targeturl, out obj) ? MyConvert.ToString(obj) : (string)item[SEMSeniorHotspotEditor.Targeturl]),
                SEMSeniorHotspotEditor.Tag1h1== (string)item[SEMSeniorHotspotEditor.Tag1h1],
                SEMSeniorHotspotEditor.Tag2h1== (string)item[SEMSeniorHotspotEditor.Tag2h1],
                SEMSeniorHotspotEditor.Tag3h1== (string)item[SEMSeniorHotspotEditor.Tag3h1],
                SEMSeniorHotspotEditor.Subpathtext_1_1== (string)item[SEMSeniorHotspotEditor.Subpathtext_1_1],
                SEMSeniorHotspotEditor.Subpathtext_1_2== (string)item[SEMSeniorHotspotEditor.Subpathtext_1_2],
                SEMSeniorHotspotEditor.Subpathtext_1_3== (string)item[SEMSeniorHotspotEditor.Subpathtext_1_3],
                SEMSeniorHotspotEditor.Subpathurl_1== (d != null && d.TryGetValue(SEMSeniorHotspotEditor.Subpathurl_1, out obj) ? MyConvert.ToString(obj) : (string)item[SEMSeniorHotspotEditor.Subpathurl_1]),
                SEMSeniorHotspotEditor.Subpathtext_2_1== (string)item[SEMSeniorHotspotEditor.Subpathtext_2_1],
                SEMSeniorHotspotEditor.Subpathtext_2_2== (string)item[SEMSeniorHotspotEditor.Subpathtext_2_2],
                SEMSeniorHotspotEditor.Subpathtext_2_3== (string)item[SEMSeniorHotspotEditor.Subpathtext_2_3],
                SEMSeniorHotspotEditor.Subpathurl_2== (d != null && d.TryGetValue(SEMSeniorHotspotEditor.Subpathurl_2, out obj) ? MyConvert.ToString(obj) : (string)item[SEMSeniorHotspotEditor.Subpathurl_2]),
                SEMSeniorHotspotEditor.Subpathtext_3_1== (string)item[SEMSeniorHotspotEditor.Subpathtext_3_1],
                SEMSeniorHotspotEditor.Subpathtext_3_2== (string)item[SEMSeniorHotspotEditor.Subpathtext_3_2],
                SEMSeniorHotspotEditor.Subpathtext_3_3== (string)item[SEMSeniorHotspotEditor.Subpathtext_3_3],
                SEMSeniorHotspotEditor.Subpathurl_3== (d != null && d.TryGetValue(SEMSeniorHotspotEditor.Subpathurl_3, out obj) ? MyConvert.ToString(obj) : (string)item[SEMSeniorHotspotEditor.Subpathurl_3]),
                SEMSeniorHotspotEditor.Picimg== (d != null && d.TryGetValue(SEMSeniorHotspotEditor.Picimg, out obj) ? MyConvert.ToString(obj) : (string)item[SEMSeniorHotspotEditor.Picimg]),
                SEMSeniorHotspotEditor.ImageLibRelations== (string)item[SEMSeniorHotspotEditor.ImageLibRelations],
                SEMSeniorHotspotEditor.AppLibRelations== (string)item[SEMSeniorHotspotEditor.AppLibRelations],
                SEMSeniorHotspotEditor.PhoneLibRelation== (string)item[SEMSeniorHotspotEditor.PhoneLibRelation],
                SEMSeniorHotspotEditor.NegativeReason== (string)item[SEMSeniorHotspotEditor.NegativeReason],
                SEMSeniorHotspotEditor.Pause== (string)item[SEMSeniorHotspotEditor.Pause],
                SEMSeniorHotspotEditor.ShowMode== (string)item[SEMSeniorHotspotEditor.ShowMode],
                SEMSeniorHotspotEditor.RepeatTag== (string)item[SEMSeniorHotspotEditor.RepeatTag],
                SEMSeniorHotspotEditor.Repeat== (string)item[SEMSeniorHotspotEditor.Repeat],
                SEMSeniorHotspotEditor.EditorTag==1,
                SEMSeniorHotspotEditor.State== BTag.GetEffectStatus(ELocalMateriayType.Idea),
                SEMSeniorHotspotEditor.LocalStatus==repeat1
            };
        }


        /// <summary>
        /// Applies a caller-built parameter set to the one row whose IdeaId is localIdeaId,
        /// returning the command unexecuted.
        /// </summary>
        public static Command CreateUpdateWhereIdea(long localIdeaId, ParameterArray paras)
        {
            var cmd = SEMSeniorHotspotEditor.Update(paras.ToArray());
            cmd.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == localIdeaId;
            return cmd;
        }

        #region //更新后本地表数据同步
        /// <summary>
        /// Copies the listed fields from a SEMSeniorHotspot row into the editor row, so the item
        /// must carry SEMSeniorHotspot columns rather than editor columns.
        /// </summary>
        public static Command CreateUpdateFromReader(DataReaderItem list, long localIdeaId)
        {
            // Pause and State are parsed from strings to short and UpdateTime to a DateTime
            // through MyConvert, while all other fields go through ToString; EditorTag is reset to
            // 0 and LocalStatus to an empty string.
            var cmd = SEMSeniorHotspotEditor.Update(
                        SEMSeniorHotspotEditor.Title == list[SEMSeniorHotspot.Title].ToString(),
                        SEMSeniorHotspotEditor.Desctext == list[SEMSeniorHotspot.Desctext].ToString(),
                        SEMSeniorHotspotEditor.Showurl == list[SEMSeniorHotspot.Showurl].ToString(),
                        SEMSeniorHotspotEditor.Targeturl == list[SEMSeniorHotspot.Targeturl].ToString(),
                        SEMSeniorHotspotEditor.Tag1h1== list[SEMSeniorHotspot.Tag1h1].ToString(),
                        SEMSeniorHotspotEditor.Tag2h1== list[SEMSeniorHotspot.Tag2h1].ToString(),
                        SEMSeniorHotspotEditor.Tag3h1== list[SEMSeniorHotspot.Tag3h1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_1_1== list[SEMSeniorHotspot.Subpathtext_1_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_1_2== list[SEMSeniorHotspot.Subpathtext_1_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_1_3== list[SEMSeniorHotspot.Subpathtext_1_3].ToString(),
                        SEMSeniorHotspotEditor.Subpathurl_1== list[SEMSeniorHotspot.Subpathurl_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_2_1== list[SEMSeniorHotspot.Subpathtext_2_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_2_2== list[SEMSeniorHotspot.Subpathtext_2_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_2_3== list[SEMSeniorHotspot.Subpathtext_2_3].ToString(),
                        SEMSeniorHotspotEditor.Subpathurl_2== list[SEMSeniorHotspot.Subpathurl_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_3_1== list[SEMSeniorHotspot.Subpathtext_3_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_3_2== list[SEMSeniorHotspot.Subpathtext_3_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_3_3== list[SEMSeniorHotspot.Subpathtext_3_3].ToString(),
                        SEMSeniorHotspotEditor.Subpathurl_3== list[SEMSeniorHotspot.Subpathurl_3].ToString(),
                        SEMSeniorHotspotEditor.Picimg == list[SEMSeniorHotspot.Picimg].ToString(),
                        SEMSeniorHotspotEditor.ImageLibRelations == list[SEMSeniorHotspot.ImageLibRelations].ToString(),
                        SEMSeniorHotspotEditor.AppLibRelations == list[SEMSeniorHotspot.AppLibRelations].ToString(),
                        SEMSeniorHotspotEditor.PhoneLibRelation == list[SEMSeniorHotspot.PhoneLibRelation].ToString(),
                        SEMSeniorHotspotEditor.NegativeReason == list[SEMSeniorHotspot.NegativeReason].ToString(),
                        SEMSeniorHotspotEditor.Pause == MyConvert.ToShort((string)list[SEMSeniorHotspot.Pause]),
                        SEMSeniorHotspotEditor.UpdateTime == MyConvert.ToDateTime((string)list[SEMSeniorHotspot.UpdateTime]),
                        SEMSeniorHotspotEditor.EditorTag == 0,
                        SEMSeniorHotspotEditor.LocalStatus == "",
                        SEMSeniorHotspotEditor.State == MyConvert.ToShort((string)list[SEMSeniorHotspot.State]));
            // Scoped to a single editor row by its local IdeaId.
            cmd.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == localIdeaId;
            return cmd;
        }
        /// <summary>
        /// Writes the same assignments as CreateUpdateFromReader, but executes immediately and
        /// returns the reported count.
        /// </summary>
        public static int UpdateFromReader(DBIndex dbIndex, DataReaderItem list, long id)
        {
            var cmd = SEMSeniorHotspotEditor.Update(
                        SEMSeniorHotspotEditor.Title == list[SEMSeniorHotspot.Title].ToString(),
                        SEMSeniorHotspotEditor.Desctext == list[SEMSeniorHotspot.Desctext].ToString(),
                        SEMSeniorHotspotEditor.Showurl == list[SEMSeniorHotspot.Showurl].ToString(),
                        SEMSeniorHotspotEditor.Targeturl == list[SEMSeniorHotspot.Targeturl].ToString(),
                        SEMSeniorHotspotEditor.Tag1h1 == list[SEMSeniorHotspot.Tag1h1].ToString(),
                        SEMSeniorHotspotEditor.Tag2h1 == list[SEMSeniorHotspot.Tag2h1].ToString(),
                        SEMSeniorHotspotEditor.Tag3h1 == list[SEMSeniorHotspot.Tag3h1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_1_1 == list[SEMSeniorHotspot.Subpathtext_1_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_1_2 == list[SEMSeniorHotspot.Subpathtext_1_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_1_3 == list[SEMSeniorHotspot.Subpathtext_1_3].ToString(),
                        SEMSeniorHotspotEditor.Subpathurl_1 == list[SEMSeniorHotspot.Subpathurl_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_2_1 == list[SEMSeniorHotspot.Subpathtext_2_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_2_2 == list[SEMSeniorHotspot.Subpathtext_2_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_2_3 == list[SEMSeniorHotspot.Subpathtext_2_3].ToString(),
                        SEMSeniorHotspotEditor.Subpathurl_2 == list[SEMSeniorHotspot.Subpathurl_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_3_1 == list[SEMSeniorHotspot.Subpathtext_3_1].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_3_2 == list[SEMSeniorHotspot.Subpathtext_3_2].ToString(),
                        SEMSeniorHotspotEditor.Subpathtext_3_3 == list[SEMSeniorHotspot.Subpathtext_3_3].ToString(),
                        SEMSeniorHotspotEditor.Subpathurl_3 == list[SEMSeniorHotspot.Subpathurl_3].ToString(),
                        SEMSeniorHotspotEditor.Picimg == list[SEMSeniorHotspot.Picimg].ToString(),
                        SEMSeniorHotspotEditor.ImageLibRelations == list[SEMSeniorHotspot.ImageLibRelations].ToString(),
                        SEMSeniorHotspotEditor.AppLibRelations == list[SEMSeniorHotspot.AppLibRelations].ToString(),
                        SEMSeniorHotspotEditor.PhoneLibRelation == list[SEMSeniorHotspot.PhoneLibRelation].ToString(),
                        SEMSeniorHotspotEditor.NegativeReason == list[SEMSeniorHotspot.NegativeReason].ToString(),
                        SEMSeniorHotspotEditor.Pause == MyConvert.ToShort((string)list[SEMSeniorHotspot.Pause]),
                        SEMSeniorHotspotEditor.UpdateTime == MyConvert.ToDateTime((string)list[SEMSeniorHotspot.UpdateTime]),
                        SEMSeniorHotspotEditor.EditorTag == 0,
                        SEMSeniorHotspotEditor.LocalStatus == "",
                        SEMSeniorHotspotEditor.State == MyConvert.ToShort((string)list[SEMSeniorHotspot.State]));
            // id here is the local IdeaId of the editor row to overwrite.
            cmd.WhereBuilder = SEMSeniorHotspotEditor.IdeaId == id;
            return cmd.ExecuteNonQuery(dbIndex);
        }

        #endregion

        #region //批量更新
        /// <summary>
        /// The parameter sets replace whatever Update() created, and the command's result count is
        /// discarded.
        /// </summary>
        public static void UpdateWithParameters(DBIndex dbIndex, WhereBuilder where, params Parameters[] aParameters)
        {
            var cmd = SEMSeniorHotspotEditor.Update();
            // With null parameters the command keeps the empty parameter list from Update().
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            // A null where leaves the command's filter as Update() created it.
            if (where != null)
            {
                cmd.WhereBuilder = where;
            }
            cmd.ExecuteNonQuery(dbIndex);
        }
        #endregion

        #region //全部创意数据
        /// <summary>
        /// A null where leaves the select without a filter added here; columns is passed straight
        /// to Select, so a null array depends on Select's own handling.
        /// </summary>
        public static DataReader SelectHotspots(DBIndex dbIndex, SqlColumn[] columns, WhereBuilder where = null)
        {
            Command cmd = SEMSeniorHotspotEditor.Select(columns);
            // Only a supplied filter is attached, so callers can read all rows by leaving where
            // out.
            if (where != null)
            {
                cmd.WhereBuilder = where;
            }
            return cmd.ExecuteDataReader(dbIndex);
        }
        #endregion

        #region 
        /// <summary>
        /// Reads the stored editor row for localIdeaId and turns it back into insert parameters, so
        /// an existing row can be written again under templateId as its IdeaId.
        /// </summary>
        public static Parameter[] BuildParametersForIdea(DBIndex dbIndex, long localIdeaId, long templateId)
        {
            // Passing null columns leaves the column choice to Select.
            DataReader reader = SelectHotspots(dbIndex, null, SEMSeniorHotspotEditor.IdeaId == localIdeaId);
            // Uses the first row read; if no row matches, LINQ's First throws
            // InvalidOperationException.
            DataReaderItem list = reader.Read().ToArray().First();
            // Passing null for repeat keeps the stored LocalStatus, and no overrides are applied.
            return BuildHotspotParameters(list, templateId, null);
        }
        #endregion

        /// <summary>
        /// TAG表参数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value2"></param>
        /// <param name="value3"></param>
        /// <param name="tags"></param>
        /// <param name="localStatus"></param>
        /// <param name="repeatStatus"></param>
        /// <returns></returns>
        public static Parameter[] BuildTagParameters(long id, long value2, long value3, ETagType tags, string localStatus = "", long repeatStatus = 0)
        {
            // The second argument is the plan id and the third the group id, so callers must pass
            // plan before group.
            return new Parameter[]
            {
                Tag.Id == id,
                Tag.PlanID == value2,
                Tag.GroupID == value3,
                Tag.DataTypes == 48,
                Tag.Tags == (int)tags,
                Tag.LocalStatus == localStatus,
                Tag.RepeatStatus==repeatStatus
            };

        }
        /// <summary>
        /// Insert with no URL or image overrides; value1 becomes the IdeaId and repeat, when not
        /// null, replaces LocalStatus.
        /// </summary>
        public static Command CreateInsertForIdea(long value1,DataReaderItem list,string repeat = null)
        {
            return SEMSeniorHotspotEditor.Insert(BuildHotspotParameters(list, value1, repeat, null));
        }
        #region  // TAG表数据创建
        /// <summary>
        /// TAG表数据创建
        /// </summary>
        /// <param name="id"></param>
        /// <param name="list"></param>
        /// <param name="tags"></param>
        /// <param name="localStatus"></param>
        /// <returns></returns>
        public static Command InsertTagForIdea(long id, DataReaderItem list, ETagType tags, string localStatus = null)
        {
            // Plan and group ids are cast to long here, so the item must hold long values in those
            // IdeaList columns, and the repeat status is always 0.
            return Tag.Insert(BuildTagParameters(id,
                (long)list[IdeaList.PlanId],
                (long)list[IdeaList.GroupId],
                tags,
                localStatus,
                0));
        }
        /// <summary>
        /// The tag insert that BCommandHelper.IdeaPasteByParent takes (id, group id, plan id, tag, local status),
        /// written from the same parameters as InsertTagForIdea.
        /// </summary>
        public static Command InsertTag(long id, long groupId, long planId, ETagType tags, string localStatus = null)
        {
            // The method takes group before plan, but BuildTagParameters wants plan before group,
            // so the arguments are swapped here to land in the right columns.
            return Tag.Insert(BuildTagParameters(id, planId, groupId, tags, localStatus, 0));
        }
        #endregion

        public static Command CreateUpdateWhereIdeaPlaceholderRemoved()
        {
            return null;
        }
    }
}
