/*
 * Builds parameter arrays and SQL commands that copy idea content into the SEMSeniorWindowEditor
 * table, update it and delete from it, and that write matching rows to the Tag table. Some methods
 * only return a Command for the caller to execute later, possibly alongside others, while the rest
 * execute at once against the given DBIndex and return or discard ExecuteNonQuery's result.
 * BuildIdeaParameters is the shared core: InsertIdea, CreateInsertIdeaCommand,
 * InsertIdeaFromReader and LoadIdeaParameters all route a source row through it, so the columns
 * written on insert are defined in one place. Update paths read SEMSeniorWindow-shaped rows and
 * reset EditorTag to 0, whereas inserts set it to 1. Both tag builders fix DataTypes to 38.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Prilarix.Data.V3.HuiChuan;

namespace SemSeniorWindowSync
{
    /// <summary>
    /// Stateless static helpers with no shared fields; every method builds its command from its
    /// arguments alone, so the order in which they run is left entirely to the callers.
    /// </summary>
    internal class SemSeniorWindowCommands
    {
        /// <summary>
        /// 创意标签参数
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem aAddItem, ETagType aTag)
        {
            // Every row value is cast with (string), so these columns must hold strings or null in
            // aAddItem, otherwise the cast throws InvalidCastException. DataTypes is fixed at 38
            // as in BuildTagParameters, and Tags carries the integer value of the ETagType enum.
            return new Parameter[]
            {
                Tag.Id == (string)aAddItem[SEMSeniorWindowEditor.IdeaId],
                Tag.DataTypes == 38,
                Tag.Tags == (int)aTag,
                Tag.LocalStatus == (string)aAddItem[SEMSeniorWindowEditor.LocalStatus],
                Tag.RepeatStatus == (string)aAddItem[SEMSeniorWindowEditor.Repeat],
                Tag.GroupID == (string)aAddItem[IdeaList.GroupId],
                Tag.PlanID == (string)aAddItem[IdeaList.PlanId]
            };
        }
        /// <summary>
        /// 编辑器表和创意表的联合查询语句
        /// </summary>
        public static Command SelectEditorIdeas(List<SqlColumn> aParameters)
        {
            // The given columns are selected from the editor table and may include IdeaList
            // columns, since the join below makes them available.
            Command fcw = SEMSeniorWindowEditor.Select(aParameters.ToArray());
            // An inner join, so editor rows without an IdeaList row sharing their IdeaId are left
            // out of the result.
            fcw.InnerJoin(IdeaList, new ColumnPair(SEMSeniorWindowEditor.IdeaId, IdeaList.IdeaId));
            return fcw;
        }
        /// <summary>
        /// 标记待发布状态
        /// </summary>
        public static int UpdateEditorTagForIdeas(DBIndex aDBIndex, List<long> aIdeaIdList)
        {
            // EditorTag 3 marks the listed ideas as waiting to be published, unlike 1 set on
            // insert and 0 set by the update paths.
            Command fcw = SEMSeniorWindowEditor.Update(SEMSeniorWindowEditor.EditorTag == 3);
            // The list is converted to an array and compared against IdeaId, so the update covers
            // the ids in aIdeaIdList; a null list throws before any SQL is built.
            fcw.WhereBuilder = SEMSeniorWindowEditor.IdeaId == aIdeaIdList.ToArray();
            return fcw.ExecuteNonQuery(aDBIndex);
        }
        /// <summary>
        /// 删除创意Editor表数据
        /// </summary>
        public static int DeleteIdeasByIds(DBIndex aDBIndex, List<long> aIdeaIdList)
        {
            // Runs at once, filtering on the id array the same way UpdateEditorTagForIdeas does,
            // and returns ExecuteNonQuery's result.
            return SEMSeniorWindowEditor.Delete(SEMSeniorWindowEditor.IdeaId == aIdeaIdList.ToArray()).ExecuteNonQuery(aDBIndex);
        }
        /// <summary>
        /// 编辑器表-插入本地添加数据
        /// </summary>
        public static int InsertIdea(DBIndex aDBIndex, DataReaderItem aAddItem, long aNewId, string aJsonData, Dictionary<SqlColumn, object> urlDict = null)
        {
            // Executes immediately; CreateInsertIdeaCommand builds the identical insert but hands
            // it back unexecuted.
            return SEMSeniorWindowEditor.Insert(BuildIdeaParameters(aAddItem, aNewId, aJsonData, urlDict)).ExecuteNonQuery(aDBIndex);
        }
        /// <summary>
        /// 编辑器表-添加本地添加数据
        /// </summary>
        public static Command CreateInsertIdeaCommand(DataReaderItem aAddItem, long aNewId, string aJsonData, Dictionary<SqlColumn, object> urlDict = null)
        {
            // Same parameters as InsertIdea, returned as a Command so the caller decides when and
            // with which DBIndex it runs.
            return SEMSeniorWindowEditor.Insert(BuildIdeaParameters(aAddItem, aNewId, aJsonData, urlDict));
        }

        /// <summary>
        /// Maps one editor-shaped row to insert parameters under a new id. Only Targeturl,
        /// Subpathurl_1 to Subpathurl_4 and Pic1img to Pic4img can be overridden through urlDict;
        /// any other key in it is ignored. For example, urlDict holding only Pic1img = "a" yields
        /// Pic1img "a" while the other eight overridable columns come from aAddItem.
        /// </summary>
        public static Parameter[] BuildIdeaParameters(DataReaderItem aAddItem, long aNewId, string aJsonData = null, Dictionary<SqlColumn, object> urlDict = null)
        {
            // Stays null when no overrides are given, which makes every lookup below fall back to
            // the row value.
            Dictionary<Column, object> columnValue_Url = null;
            if (urlDict != null)
            {
                // Re-keys the overrides by each SqlColumn's Column so they can be looked up with
                // the editor column; two SqlColumns sharing one Column make ToDictionary throw
                // ArgumentException.
                columnValue_Url = urlDict.ToDictionary(a => a.Key.Column, a => a.Value);
            }
            // Shared out target for all nine TryGetValue lookups; it is read only in the branch
            // where a lookup has just succeeded and filled it.
            object aValue = "";

            // Defaults to the source row's own LocalStatus.
            string LocalStatus = (string)aAddItem[SEMSeniorWindowEditor.LocalStatus];
            // Only null is tested, so an empty string passed as aJsonData still replaces the row's
            // value; for example aJsonData "" writes an empty LocalStatus.
            if (aJsonData != null)
            {
                LocalStatus = aJsonData;
            }
            // IdeaId takes aNewId rather than the row's id, so the same row can be inserted under
            // a different idea. EditorTag is always 1 here, and State comes from
            // BTag.GetEffectStatus for ELocalMateriayType.Idea instead of from the row. Overrides
            // go through MyConvert.ToString, while row values use a (string) cast that throws on
            // non-string content.
            return new Parameter[]
            {
                            SEMSeniorWindowEditor.IdeaId == aNewId,
                            SEMSeniorWindowEditor.Title == (string)aAddItem[SEMSeniorWindowEditor.Title],
                            SEMSeniorWindowEditor.Showurl == (string)aAddItem[SEMSeniorWindowEditor.Showurl],
                            SEMSeniorWindowEditor.Targeturl == ((columnValue_Url!=null&&columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Targeturl,out aValue))? MyConvert.ToString( aValue):(string)aAddItem[SEMSeniorWindowEditor.Targeturl]),
                            SEMSeniorWindowEditor.Subtitleh1_1 == (string)aAddItem[SEMSeniorWindowEditor.Subtitleh1_1],
                            SEMSeniorWindowEditor.Subdesch1_1 == (string)aAddItem[SEMSeniorWindowEditor.Subdesch1_1],
                            SEMSeniorWindowEditor.Subpathurl_1 == ((columnValue_Url!=null&&columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Subpathurl_1,out aValue)) ? MyConvert.ToString( aValue):(string)aAddItem[SEMSeniorWindowEditor.Subpathurl_1]),
                            SEMSeniorWindowEditor.Subtitleh1_2 == (string)aAddItem[SEMSeniorWindowEditor.Subtitleh1_2],
                            SEMSeniorWindowEditor.Subdesch1_2 == (string)aAddItem[SEMSeniorWindowEditor.Subdesch1_2],
                            SEMSeniorWindowEditor.Subpathurl_2 == ((columnValue_Url!=null&&columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Subpathurl_2,out aValue)) ? MyConvert.ToString( aValue):(string)aAddItem[SEMSeniorWindowEditor.Subpathurl_2]),
                            SEMSeniorWindowEditor.Subtitleh1_3 == (string)aAddItem[SEMSeniorWindowEditor.Subtitleh1_3],
                            SEMSeniorWindowEditor.Subdesch1_3 == (string)aAddItem[SEMSeniorWindowEditor.Subdesch1_3],
                            SEMSeniorWindowEditor.Subpathurl_3 == ((columnValue_Url!=null&&columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Subpathurl_3,out aValue)) ? MyConvert.ToString( aValue):(string)aAddItem[SEMSeniorWindowEditor.Subpathurl_3]),
                            SEMSeniorWindowEditor.Subtitleh1_4 == (string)aAddItem[SEMSeniorWindowEditor.Subtitleh1_4],
                            SEMSeniorWindowEditor.Subdesch1_4 == (string)aAddItem[SEMSeniorWindowEditor.Subdesch1_4],
                            SEMSeniorWindowEditor.Subpathurl_4 == ((columnValue_Url!=null&&columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Subpathurl_4,out aValue)) ? MyConvert.ToString( aValue):(string)aAddItem[SEMSeniorWindowEditor.Subpathurl_4]),
                            SEMSeniorWindowEditor.Pic1img == ((columnValue_Url != null && columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Pic1img, out aValue)) ? MyConvert.ToString(aValue) : (string)aAddItem[SEMSeniorWindowEditor.Pic1img]),
                            SEMSeniorWindowEditor.Pic2img == ((columnValue_Url != null && columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Pic2img, out aValue)) ? MyConvert.ToString(aValue) : (string)aAddItem[SEMSeniorWindowEditor.Pic2img]),
                            SEMSeniorWindowEditor.Pic3img == ((columnValue_Url != null && columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Pic3img, out aValue)) ? MyConvert.ToString(aValue) : (string)aAddItem[SEMSeniorWindowEditor.Pic3img]),
                            SEMSeniorWindowEditor.Pic4img == ((columnValue_Url != null && columnValue_Url.TryGetValue(SEMSeniorWindowEditor.Pic4img, out aValue)) ? MyConvert.ToString(aValue) : (string)aAddItem[SEMSeniorWindowEditor.Pic4img]),
                            SEMSeniorWindowEditor.ImageLibRelations == (string)aAddItem[SEMSeniorWindowEditor.ImageLibRelations],
                            SEMSeniorWindowEditor.AppLibRelations == (string)aAddItem[SEMSeniorWindowEditor.AppLibRelations],
                            SEMSeniorWindowEditor.PhoneLibRelation == (string)aAddItem[SEMSeniorWindowEditor.PhoneLibRelation],
                            SEMSeniorWindowEditor.NegativeReason == (string)aAddItem[SEMSeniorWindowEditor.NegativeReason],
                            SEMSeniorWindowEditor.Pause == (string)aAddItem[SEMSeniorWindowEditor.Pause],
                            SEMSeniorWindowEditor.ShowMode == (string)aAddItem[SEMSeniorWindowEditor.ShowMode],
                            SEMSeniorWindowEditor.RepeatTag == (string)aAddItem[SEMSeniorWindowEditor.RepeatTag],
                            SEMSeniorWindowEditor.Repeat == (string)aAddItem[SEMSeniorWindowEditor.Repeat],
                            SEMSeniorWindowEditor.EditorTag == 1,
                            SEMSeniorWindowEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
                            SEMSeniorWindowEditor.LocalStatus == LocalStatus
            };
        }
        /// <summary>
        /// 编辑器表中修改本地添加并修改数据
        /// </summary>
        public static Command CreateUpdateIdeaCommand(DataReaderItem aAddItem, long aIdeaId)
        {
            // Reads through SEMSeniorWindow columns, not editor columns, so aAddItem must come
            // from a query over SEMSeniorWindow. ToString is called on each value, so a null in
            // any text column throws. Pause and State are parsed to short with MyConvert.ToShort
            // and UpdateTime with MyConvert.ToDateTime. EditorTag goes back to 0 and LocalStatus
            // is emptied; ShowMode, RepeatTag and Repeat are not in the list and keep their stored
            // values.
            Command fcw = SEMSeniorWindowEditor.Update(
                SEMSeniorWindowEditor.Title == aAddItem[SEMSeniorWindow.Title].ToString(),
                SEMSeniorWindowEditor.Showurl == aAddItem[SEMSeniorWindow.Showurl].ToString(),
                SEMSeniorWindowEditor.Targeturl == aAddItem[SEMSeniorWindow.Targeturl].ToString(),
                SEMSeniorWindowEditor.Subtitleh1_1 == aAddItem[SEMSeniorWindow.Subtitleh1_1].ToString(),
                SEMSeniorWindowEditor.Subdesch1_1 == aAddItem[SEMSeniorWindow.Subdesch1_1].ToString(),
                SEMSeniorWindowEditor.Subpathurl_1 == aAddItem[SEMSeniorWindow.Subpathurl_1].ToString(),
                SEMSeniorWindowEditor.Subtitleh1_2 == aAddItem[SEMSeniorWindow.Subtitleh1_2].ToString(),
                SEMSeniorWindowEditor.Subdesch1_2 == aAddItem[SEMSeniorWindow.Subdesch1_2].ToString(),
                SEMSeniorWindowEditor.Subpathurl_2 == aAddItem[SEMSeniorWindow.Subpathurl_2].ToString(),
                SEMSeniorWindowEditor.Subtitleh1_3 == aAddItem[SEMSeniorWindow.Subtitleh1_3].ToString(),
                SEMSeniorWindowEditor.Subdesch1_3 == aAddItem[SEMSeniorWindow.Subdesch1_3].ToString(),
                SEMSeniorWindowEditor.Subpathurl_3 == aAddItem[SEMSeniorWindow.Subpathurl_3].ToString(),
                SEMSeniorWindowEditor.Subtitleh1_4 == aAddItem[SEMSeniorWindow.Subtitleh1_4].ToString(),
                SEMSeniorWindowEditor.Subdesch1_4 == aAddItem[SEMSeniorWindow.Subdesch1_4].ToString(),
                SEMSeniorWindowEditor.Subpathurl_4 == aAddItem[SEMSeniorWindow.Subpathurl_4].ToString(),
                SEMSeniorWindowEditor.Pic1img == aAddItem[SEMSeniorWindow.Pic1img].ToString(),
                SEMSeniorWindowEditor.Pic2img == aAddItem[SEMSeniorWindow.Pic2img].ToString(),
                SEMSeniorWindowEditor.Pic3img == aAddItem[SEMSeniorWindow.Pic3img].ToString(),
                SEMSeniorWindowEditor.Pic4img == aAddItem[SEMSeniorWindow.Pic4img].ToString(),
                SEMSeniorWindowEditor.ImageLibRelations == aAddItem[SEMSeniorWindow.ImageLibRelations].ToString(),
                SEMSeniorWindowEditor.AppLibRelations == aAddItem[SEMSeniorWindow.AppLibRelations].ToString(),
                SEMSeniorWindowEditor.PhoneLibRelation == aAddItem[SEMSeniorWindow.PhoneLibRelation].ToString(),
                SEMSeniorWindowEditor.NegativeReason == aAddItem[SEMSeniorWindow.NegativeReason].ToString(),
                SEMSeniorWindowEditor.Pause == MyConvert.ToShort((string)aAddItem[SEMSeniorWindow.Pause], 0),
                SEMSeniorWindowEditor.UpdateTime == MyConvert.ToDateTime((string)aAddItem[SEMSeniorWindow.UpdateTime]),
                SEMSeniorWindowEditor.EditorTag == 0,
                SEMSeniorWindowEditor.LocalStatus == "",
                SEMSeniorWindowEditor.State == MyConvert.ToShort((string)aAddItem[SEMSeniorWindow.State], 0));
            // Limits the update to the single editor row whose IdeaId equals aIdeaId.
            fcw.WhereBuilder = SEMSeniorWindowEditor.IdeaId == aIdeaId;
            return fcw;
        }
        /// <summary>
        /// 更新Editor表（连接表）
        /// </summary>
        public static int UpdateIdeaFromReader(DBIndex aDBIndex, DataReaderItem aItem, long aIdeaId)
        {
            // Same column list and values as CreateUpdateIdeaCommand, but executed immediately; a
            // change to one list needs the same change in the other to keep both paths writing
            // identical rows.
            Command fcw = SEMSeniorWindowEditor.Update(
                 SEMSeniorWindowEditor.Title == aItem[SEMSeniorWindow.Title].ToString(),
                 SEMSeniorWindowEditor.Showurl == aItem[SEMSeniorWindow.Showurl].ToString(),
                 SEMSeniorWindowEditor.Targeturl == aItem[SEMSeniorWindow.Targeturl].ToString(),
                 SEMSeniorWindowEditor.Subtitleh1_1 == aItem[SEMSeniorWindow.Subtitleh1_1].ToString(),
                 SEMSeniorWindowEditor.Subdesch1_1 == aItem[SEMSeniorWindow.Subdesch1_1].ToString(),
                 SEMSeniorWindowEditor.Subpathurl_1 == aItem[SEMSeniorWindow.Subpathurl_1].ToString(),
                 SEMSeniorWindowEditor.Subtitleh1_2 == aItem[SEMSeniorWindow.Subtitleh1_2].ToString(),
                 SEMSeniorWindowEditor.Subdesch1_2 == aItem[SEMSeniorWindow.Subdesch1_2].ToString(),
                 SEMSeniorWindowEditor.Subpathurl_2 == aItem[SEMSeniorWindow.Subpathurl_2].ToString(),
                 SEMSeniorWindowEditor.Subtitleh1_3 == aItem[SEMSeniorWindow.Subtitleh1_3].ToString(),
                 SEMSeniorWindowEditor.Subdesch1_3 == aItem[SEMSeniorWindow.Subdesch1_3].ToString(),
                 SEMSeniorWindowEditor.Subpathurl_3 == aItem[SEMSeniorWindow.Subpathurl_3].ToString(),
                 SEMSeniorWindowEditor.Subtitleh1_4 == aItem[SEMSeniorWindow.Subtitleh1_4].ToString(),
                 SEMSeniorWindowEditor.Subdesch1_4 == aItem[SEMSeniorWindow.Subdesch1_4].ToString(),
                 SEMSeniorWindowEditor.Subpathurl_4 == aItem[SEMSeniorWindow.Subpathurl_4].ToString(),
                 SEMSeniorWindowEditor.Pic1img == aItem[SEMSeniorWindow.Pic1img].ToString(),
                 SEMSeniorWindowEditor.Pic2img == aItem[SEMSeniorWindow.Pic2img].ToString(),
                 SEMSeniorWindowEditor.Pic3img == aItem[SEMSeniorWindow.Pic3img].ToString(),
                 SEMSeniorWindowEditor.Pic4img == aItem[SEMSeniorWindow.Pic4img].ToString(),
                 SEMSeniorWindowEditor.ImageLibRelations == aItem[SEMSeniorWindow.ImageLibRelations].ToString(),
                 SEMSeniorWindowEditor.AppLibRelations == aItem[SEMSeniorWindow.AppLibRelations].ToString(),
                 SEMSeniorWindowEditor.PhoneLibRelation == aItem[SEMSeniorWindow.PhoneLibRelation].ToString(),
                 SEMSeniorWindowEditor.NegativeReason == aItem[SEMSeniorWindow.NegativeReason].ToString(),
                 SEMSeniorWindowEditor.Pause == MyConvert.ToShort((string)aItem[SEMSeniorWindow.Pause], 0),
                 SEMSeniorWindowEditor.UpdateTime == MyConvert.ToDateTime((string)aItem[SEMSeniorWindow.UpdateTime]),
                 SEMSeniorWindowEditor.EditorTag == 0,
                 SEMSeniorWindowEditor.LocalStatus == "",
                 SEMSeniorWindowEditor.State == MyConvert.ToShort((string)aItem[SEMSeniorWindow.State], 0)
                );
            // Restricts the update to the one idea, as in CreateUpdateIdeaCommand.
            fcw.WhereBuilder = SEMSeniorWindowEditor.IdeaId == aIdeaId;
            return fcw.ExecuteNonQuery(aDBIndex);
        }

        /// <summary>
        /// 修改Editor表
        /// </summary>
        public static void UpdateIdeas(DBIndex aDBIndex, WhereBuilder aWhereBuilder, params Parameters[] aParameters)
        {
            // Starts an update with no values and fills in values and filter afterwards. Note that
            // the argument type is Parameters[], not the Parameter used elsewhere in this class.
            Command fcw = SEMSeniorWindowEditor.Update();
            // With null parameters, or null filter below, the Command keeps whatever Update() gave
            // it for that part instead of being assigned.
            if (aParameters != null)
            {
                fcw.Parameters = aParameters;
            }
            if (aWhereBuilder != null)
            {
                fcw.WhereBuilder = aWhereBuilder;
            }
            // The result of ExecuteNonQuery is discarded, so callers cannot learn how many rows
            // changed.
            fcw.ExecuteNonQuery(aDBIndex);
        }



        #region Select
        /// <summary>
        /// Selects only from the editor table; LoadIdeaParameters passes null for aSqlColumns. The
        /// reader is returned without being read.
        /// </summary>
        public static DataReader SelectIdeaReader(DBIndex aDBIndex, SqlColumn[] aSqlColumns, WhereBuilder aWhere = null)
        {
            Command fcw = SEMSeniorWindowEditor.Select(aSqlColumns);
            if (aWhere != null)
            {
                fcw.WhereBuilder = aWhere;
            }
            return fcw.ExecuteDataReader(aDBIndex);
        }


        #endregion
        /// <summary>
        /// Reloads one editor row by aIdeaId and rebuilds its insert parameters under aNewId, in
        /// effect duplicating the idea. No JSON or URL overrides are passed, so LocalStatus and
        /// every URL and picture column come from the stored row. If no row has aIdeaId, First
        /// throws InvalidOperationException.
        /// </summary>
        public static Parameter[] LoadIdeaParameters(DBIndex aDBIndex, long aIdeaId, long aNewId)
        {
            return BuildIdeaParameters(SelectIdeaReader(aDBIndex, null, SEMSeniorWindowEditor.IdeaId == aIdeaId).Read().ToArray().First(), aNewId);
        }
        /// <summary>
        /// 标签参数
        /// </summary>
        public static Parameter[] BuildTagParameters(long aIdeaId, long aOwnId, long aGroupId, ETagType aTag, string aCreateStatus = "", long aRepeatStatus = 0)
        {
            // aOwnId is written to PlanID. The "" and 0 defaults only apply when the arguments are
            // omitted: CreateInsertTagCommand and InsertTagForIdea forward their own null
            // defaults, so LocalStatus receives null on those paths, while RepeatStatus, never
            // passed by either, stays 0.
            return new Parameter[]
            {
                Tag.Id == aIdeaId,
                Tag.PlanID == aOwnId,
                Tag.GroupID == aGroupId,
                Tag.DataTypes == 38,
                Tag.Tags == (int)aTag,
                Tag.LocalStatus == aCreateStatus,
                Tag.RepeatStatus == aRepeatStatus
            };
        }
        /// <summary>
        ///  创意Editor表-添加参数
        /// </summary>
        public static Command InsertIdeaFromReader(long aIdeaId, DataReaderItem aAddItem, string aJson = null)
        {
            // Like CreateInsertIdeaCommand without urlDict, so every URL and picture column comes
            // from aAddItem; aJson, when not null, replaces LocalStatus.
            return SEMSeniorWindowEditor.Insert(BuildIdeaParameters(aAddItem, aIdeaId, aJson));
        }
        /// <summary>
        /// 素材表-添加本地添加参数
        /// </summary>
        public static Command CreateInsertTagCommand(long aIdeaId, DataReaderItem aAddItem, ETagType aTagType, string aLocalStatus = null)
        {
            // PlanId and GroupId are unboxed with (long) casts, so the row must hold boxed long
            // values there or the casts throw; PlanId becomes the tag's PlanID through aOwnId.
            return Tag.Insert(BuildTagParameters(aIdeaId, (long)aAddItem[IdeaList.PlanId], (long)aAddItem[IdeaList.GroupId], aTagType, aLocalStatus));
        }
        /// <summary>
        /// 编辑器表恢复本地添加状态
        /// </summary>
        public static Command UpdateIdeaParameters(long aIdeaId, ParameterArray aParameter)
        {
            // Applies a caller-chosen set of values to the single editor row with aIdeaId; which
            // columns change depends entirely on aParameter.
            Command fcw = SEMSeniorWindowEditor.Update(aParameter.ToArray());
            fcw.WhereBuilder = SEMSeniorWindowEditor.IdeaId == aIdeaId;
            return fcw;
        }
        /// <summary>
        /// 素材表添加一条本地修改数据
        /// </summary>
        public static Command InsertTagForIdea(long aIdeaId, long aGroupId, long aOwnId, ETagType aTag, string aJson = null)
        {
            // This method takes group before owner, while BuildTagParameters takes owner before
            // group; the call swaps them back, so reordering either signature needs this call
            // changed too.
            return Tag.Insert(BuildTagParameters(aIdeaId, aOwnId, aGroupId, aTag, aJson));
        }
        /// <summary>
        /// 多个创意的联合查询插入语句 创意表，窗口表
        /// </summary>
        public static Command CopyIdeaStatusToEditor(long[] aIdeaId)
        {
            // Builds an INSERT ... SELECT that copies idea content from IdeaList joined with
            // SEMSeniorWindow into the editor table. The two column lists pair by position, 30
            // entries each: Column.ToValue(0) in ninth place fills EditorTag with 0, and
            // IdeaList.TemplateId in last place fills StyleType. Adding, removing or moving an
            // entry in one list requires the same change in the other.
            Command fcw = IdeaList.Select(
                IdeaList.IdeaId,
                SEMSeniorWindow.Pause,
                SEMSeniorWindow.State,
                SEMSeniorWindow.UpdateTime,
                SEMSeniorWindow.ImageLibRelations,
                SEMSeniorWindow.AppLibRelations,
                SEMSeniorWindow.PhoneLibRelation,
                SEMSeniorWindow.NegativeReason,
                Column.ToValue(0),
                SEMSeniorWindow.Title,
                SEMSeniorWindow.Pic1img,
                SEMSeniorWindow.Pic2img,
                SEMSeniorWindow.Pic3img,
                SEMSeniorWindow.Pic4img,
                SEMSeniorWindow.Subtitleh1_1,
                SEMSeniorWindow.Subdesch1_1,
                SEMSeniorWindow.Subpathurl_1,
                SEMSeniorWindow.Subtitleh1_2,
                SEMSeniorWindow.Subdesch1_2,
                SEMSeniorWindow.Subpathurl_2,
                SEMSeniorWindow.Subtitleh1_3,
                SEMSeniorWindow.Subdesch1_3,
                SEMSeniorWindow.Subpathurl_3,
                SEMSeniorWindow.Subtitleh1_4,
                SEMSeniorWindow.Subdesch1_4,
                SEMSeniorWindow.Subpathurl_4,
                SEMSeniorWindow.Showurl, SEMSeniorWindow.Targeturl,
                SEMSeniorWindow.ShowMode,
                IdeaList.TemplateId
                );
            // Inner join on IdeaId, so only ideas that have a SEMSeniorWindow row are copied.
            fcw.InnerJoin(IdeaList, SEMSeniorWindow, new ColumnPair(IdeaList.IdeaId, SEMSeniorWindow.IdeaId));
            // With an empty array no id filter is set, so the copy is not limited to particular
            // ideas; a null array throws on Length. Each id is wrapped in a Value before
            // comparison.
            if (aIdeaId.Length > 0)
                fcw.WhereBuilder = IdeaList.IdeaId == aIdeaId.Select(a => new Value(a)).ToArray();
            // Target columns listed in the same order as the select above, so each selected value
            // lands in its matching editor column.
            var res = SEMSeniorWindowEditor.InsertSelect(new SqlColumn[] {
                                              SEMSeniorWindowEditor.IdeaId,
                                              SEMSeniorWindowEditor.Pause,
                                              SEMSeniorWindowEditor.State,
                                              SEMSeniorWindowEditor.UpdateTime,
                                              SEMSeniorWindowEditor.ImageLibRelations,
                                              SEMSeniorWindowEditor.AppLibRelations,
                                              SEMSeniorWindowEditor.PhoneLibRelation,
                                              SEMSeniorWindowEditor.NegativeReason,
                                              SEMSeniorWindowEditor.EditorTag,
                                              SEMSeniorWindowEditor.Title,
                                              SEMSeniorWindowEditor.Pic1img,
                                              SEMSeniorWindowEditor.Pic2img,
                                              SEMSeniorWindowEditor.Pic3img,
                                              SEMSeniorWindowEditor.Pic4img,
                                              SEMSeniorWindowEditor.Subtitleh1_1,
                                              SEMSeniorWindowEditor.Subdesch1_1,
                                              SEMSeniorWindowEditor.Subpathurl_1,
                                              SEMSeniorWindowEditor.Subtitleh1_2,
                                              SEMSeniorWindowEditor.Subdesch1_2,
                                              SEMSeniorWindowEditor.Subpathurl_2,
                                              SEMSeniorWindowEditor.Subtitleh1_3,
                                              SEMSeniorWindowEditor.Subdesch1_3,
                                              SEMSeniorWindowEditor.Subpathurl_3,
                                              SEMSeniorWindowEditor.Subtitleh1_4,
                                              SEMSeniorWindowEditor.Subdesch1_4,
                                              SEMSeniorWindowEditor.Subpathurl_4,
                                              SEMSeniorWindowEditor.Showurl,
                                              SEMSeniorWindowEditor.Targeturl,
                                              SEMSeniorWindowEditor.ShowMode,
                                              SEMSeniorWindowEditor.StyleType
            }, fcw);
            // Returned unexecuted; the caller runs it against the DBIndex it chooses.
            return res;
        }

    }
}
