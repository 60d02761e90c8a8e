/*
 * Builds and runs SQL against the editor copy of creatives (SEMSenitorLabeltextEditor) and against
 * the Tag table, through the project's Command builder. Methods that return a Command leave
 * execution to the caller, who can run or batch it later. The others execute at once on the given
 * DBIndex and, except UpdateIdeas, return the ExecuteNonQuery result. Inserts built from a row
 * stamp EditorTag as Add, while updates copied from the SEMSenitorLabeltext source row reset
 * EditorTag to Default and clear LocalStatus. CopyIdeasByIds does a bulk copy as one
 * insert-from-select. All members are static and share no state.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;

namespace SemIdeaSync
{
    /// <summary>
	/// Bll
	/// </summary>
    internal class IdeaQueryBuilder
    {
        #region Bll
        /// <summary>
        /// 获取Tag表的Where参数
        /// </summary>
        public static Parameter[] BuildTagFilter(DataReaderItem dataitem, ETagType type)
		{
			// Reads the idea id, local status and repeat status from editor columns and the group
			// and plan ids from IdeaList columns, so the row has to carry both tables' columns, as
			// rows read through SelectIdeasWithJoin can. Each value is cast to string before it is
			// compared.
			return new Parameter[]{ 
			Tag.Id == (string)dataitem[SEMSenitorLabeltextEditor.IdeaId],
			Tag.DataTypes == 34,
			Tag.Tags == (int)type,
			Tag.LocalStatus == (string)dataitem[SEMSenitorLabeltextEditor.LocalStatus],
			Tag.RepeatStatus == (string)dataitem[SEMSenitorLabeltextEditor.Repeat],
			Tag.GroupID == (string)dataitem[IdeaList.GroupId],
			Tag.PlanID == (string)dataitem[IdeaList.PlanId]
			};
		}
        /// <summary>
        /// Returns the joined select unexecuted so the caller can add a filter before running it.
        /// </summary>
        public static Command SelectIdeasWithJoin(List<SqlColumn> aColumns)
		{
			var command = SEMSenitorLabeltextEditor.Select(aColumns.ToArray());
			// An inner join keeps only editor rows that have a matching IdeaList row on IdeaId;
			// editor rows without one drop out of the result.
			command.InnerJoin(IdeaList, new ColumnPair[]{ new ColumnPair(SEMSenitorLabeltextEditor.IdeaId, IdeaList.IdeaId)});
			return command;
		}
		/// <summary>
		/// 同步正常状态为待同步状态
		/// </summary>
		/// <param name="dbIndex"></param>
		/// <param name="aIdeaIds"></param>
		/// <returns></returns>
        public static int MarkIdeasAsEdited(DBIndex dbIndex, List<long> aIdeaIds)
		{
			// This marks the given creatives deleted (tag 3), as the other editors do, so a later sync removes them.
			// The rest of each row stays as it is.
			var command = SEMSenitorLabeltextEditor.Update(
				SEMSenitorLabeltextEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete
				);
			// Comparing the column with an array builds one multi-id filter, so every listed
			// creative is updated by a single statement.
			command.WhereBuilder = SEMSenitorLabeltextEditor.IdeaId == aIdeaIds.ToArray();
			// Returns the ExecuteNonQuery result for the caller to check.
			return command.ExecuteNonQuery(dbIndex);
		}
		/// <summary>
		/// 删除内部表的数据
		/// </summary>
		/// <param name="dbIndex"></param>
		/// <param name="aIdeaIds"></param>
		/// <returns></returns>
        public static int DeleteIdeas(DBIndex dbIndex, List<long> aIdeaIds)
		{
			// Removes the editor rows for all listed ids in one statement; the Tag table is not
			// touched here.
			var command = SEMSenitorLabeltextEditor.Delete(
				SEMSenitorLabeltextEditor.IdeaId == aIdeaIds.ToArray()
				);
			return command.ExecuteNonQuery(dbIndex);
		}

		/// <summary>
		/// 插入单个内部数据
		/// </summary>
		/// <param name="dbIndex"></param>
		/// <param name="dataitem"></param>
		/// <param name="aIdeaId"></param>
		/// <param name="aLocalStatus"></param>
		/// <param name="outparameters">可以传出参数,实现其他关联表的插入</param>
		/// <returns></returns>
        public static int InsertIdea(DBIndex dbIndex, DataReaderItem dataitem, long aIdeaId, string aLocalStatus, Dictionary<SqlColumn, object> outparameters = null)
		{
			// Builds the same parameters as CreateInsertIdeaCommand but runs the insert
			// immediately and returns the ExecuteNonQuery result.
			return SEMSenitorLabeltextEditor.Insert(BuildIdeaParameters(dataitem, aIdeaId, aLocalStatus, outparameters)).ExecuteNonQuery(dbIndex);
		}
        public static Command CreateInsertIdeaCommand(DataReaderItem dataitem, long aIdeaId, string aLocalStatus, Dictionary<SqlColumn, object> outparameters = null)
		{
			// Returns the insert unexecuted, so the caller decides when, or in which batch, it
			// runs.
			return SEMSenitorLabeltextEditor.Insert(BuildIdeaParameters(dataitem, aIdeaId, aLocalStatus, outparameters));
		}
		
		/// <summary>
		/// 获取插入参数(配合插入函数使用)
		/// </summary>
		/// <param name="dataitem"></param>
		/// <param name="aIdeaId"></param>
		/// <param name="outparameters"></param>
		/// <returns></returns>
        public static Parameter[] BuildIdeaParameters(DataReaderItem dataitem, long aIdeaId, string aLocalStatus = null, Dictionary<SqlColumn, object> outparameters = null)
		{
			// Stays null when no overrides are passed, and the null checks below then fall back to
			// the row's own values.
			Dictionary<Column, object> outputs = null;
			if (outparameters != null)
			{
				// Re-keys the overrides from SqlColumn to its underlying Column, so they can be
				// looked up by the editor's columns. If two keys map to the same Column,
				// ToDictionary throws ArgumentException.
				outputs = outparameters.ToDictionary(p => p.Key.Column, p => p.Value);
			}
			var LocalStatus = (string)dataitem[SEMSenitorLabeltextEditor.LocalStatus];
			// Only null falls back to the row's status. An empty string is a real value and
			// replaces it.
			if (aLocalStatus != null)
			{
				LocalStatus = aLocalStatus;
			}

			// Shared as the out target of every TryGetValue below. Each lookup overwrites it, so
			// it is read only straight after a successful lookup.
			object outputValue = "";
			
			// Only Targeturl, Subpathurl_1 to _3 and Picimg can be overridden; any other key in
			// the overrides is ignored. For example, overrides holding just Picimg = "a.png" give
			// Picimg "a.png", and every other column is copied from the row. The override values
			// pass through MyConvert.ToString, while row values are cast straight to string.
			return new Parameter[]{ 
			SEMSenitorLabeltextEditor.IdeaId == aIdeaId,
			SEMSenitorLabeltextEditor.Title == (string)dataitem[SEMSenitorLabeltextEditor.Title],
			SEMSenitorLabeltextEditor.Desctext == (string)dataitem[SEMSenitorLabeltextEditor.Desctext],
			SEMSenitorLabeltextEditor.Showurl == (string)dataitem[SEMSenitorLabeltextEditor.Showurl],
			SEMSenitorLabeltextEditor.Targeturl == (outputs!=null&& outputs.TryGetValue(SEMSenitorLabeltextEditor.Targeturl, out outputValue) ? MyConvert.ToString(outputValue) : (string)dataitem[SEMSenitorLabeltextEditor.Targeturl]) ,
			SEMSenitorLabeltextEditor.Tag1h1 == (string)dataitem[SEMSenitorLabeltextEditor.Tag1h1],
			SEMSenitorLabeltextEditor.Subpathtext_1 == (string)dataitem[SEMSenitorLabeltextEditor.Subpathtext_1],
			SEMSenitorLabeltextEditor.Subpathurl_1 == (outputs!=null&& outputs.TryGetValue(SEMSenitorLabeltextEditor.Subpathurl_1, out outputValue)  ? MyConvert.ToString(outputValue) : (string)dataitem[SEMSenitorLabeltextEditor.Subpathurl_1]),
			SEMSenitorLabeltextEditor.Tag2h1 == (string)dataitem[SEMSenitorLabeltextEditor.Tag2h1],
			SEMSenitorLabeltextEditor.Subpathtext_2 == (string)dataitem[SEMSenitorLabeltextEditor.Subpathtext_2],
			SEMSenitorLabeltextEditor.Subpathurl_2 == (outputs!=null&& outputs.TryGetValue(SEMSenitorLabeltextEditor.Subpathurl_2, out outputValue)  ? MyConvert.ToString(outputValue) : (string)dataitem[SEMSenitorLabeltextEditor.Subpathurl_2]),
			SEMSenitorLabeltextEditor.Tag3h1 == (string)dataitem[SEMSenitorLabeltextEditor.Tag3h1],
			SEMSenitorLabeltextEditor.Subpathtext_3 == (string)dataitem[SEMSenitorLabeltextEditor.Subpathtext_3],
			SEMSenitorLabeltextEditor.Subpathurl_3 == (outputs!=null&& outputs.TryGetValue(SEMSenitorLabeltextEditor.Subpathurl_3, out outputValue)  ? MyConvert.ToString(outputValue) : (string)dataitem[SEMSenitorLabeltextEditor.Subpathurl_3]),
			//图片特殊处理         
			SEMSenitorLabeltextEditor.Picimg == (outputs!=null&& outputs.TryGetValue(SEMSenitorLabeltextEditor.Picimg, out outputValue) ? MyConvert.ToString(outputValue) : (string)dataitem[SEMSenitorLabeltextEditor.Picimg]),
			SEMSenitorLabeltextEditor.ImageLibRelations==(string)dataitem[SEMSenitorLabeltextEditor.ImageLibRelations],
			SEMSenitorLabeltextEditor.AppLibRelations==(string)dataitem[SEMSenitorLabeltextEditor.AppLibRelations],
			SEMSenitorLabeltextEditor.PhoneLibRelation==(string)dataitem[SEMSenitorLabeltextEditor.PhoneLibRelation],
			SEMSenitorLabeltextEditor.NegativeReason==(string)dataitem[SEMSenitorLabeltextEditor.NegativeReason],
			SEMSenitorLabeltextEditor.Pause==(string)dataitem[SEMSenitorLabeltextEditor.Pause],

			SEMSenitorLabeltextEditor.ShowMode==(string)dataitem[SEMSenitorLabeltextEditor.ShowMode],
			SEMSenitorLabeltextEditor.RepeatTag==(string)dataitem[SEMSenitorLabeltextEditor.RepeatTag],
			SEMSenitorLabeltextEditor.Repeat ==(string)dataitem[SEMSenitorLabeltextEditor.Repeat],
			SEMSenitorLabeltextEditor.EditorTag==(int)Prilarix.HuiChuan.ETagType.Add, 
			SEMSenitorLabeltextEditor.State==BTag.GetEffectStatus(ELocalMateriayType.Idea),
			SEMSenitorLabeltextEditor.LocalStatus ==LocalStatus,
			};
		}
        /// <summary>
        /// Copies content from a SEMSenitorLabeltext row onto the editor row with the given id.
        /// Pause and State are parsed as short with 0 when parsing fails, and UpdateTime is parsed
        /// as a date. Unlike UpdateIdeaFromReader, this update does not write ShowMode, so the
        /// stored value is kept. The command is returned unexecuted.
        /// </summary>
        public static Command CreateUpdateIdeaCommand(DataReaderItem BaiduItem, long aIdeaId)
		{
			// Setting EditorTag to Default and LocalStatus to an empty string marks the editor row
			// as matching the source row again.
			var command = SEMSenitorLabeltextEditor.Update(
			SEMSenitorLabeltextEditor.Title == BaiduItem[SEMSenitorLabeltext.Title].ToString(),
			SEMSenitorLabeltextEditor.Desctext == BaiduItem[SEMSenitorLabeltext.Desctext].ToString(),
			SEMSenitorLabeltextEditor.Showurl == BaiduItem[SEMSenitorLabeltext.Showurl].ToString(),
			SEMSenitorLabeltextEditor.Targeturl == BaiduItem[SEMSenitorLabeltext.Targeturl].ToString(),

			SEMSenitorLabeltextEditor.Tag1h1 == BaiduItem[SEMSenitorLabeltext.Tag1h1].ToString(),
			SEMSenitorLabeltextEditor.Subpathtext_1 == BaiduItem[SEMSenitorLabeltext.Subpathtext_1].ToString(),
			SEMSenitorLabeltextEditor.Subpathurl_1 == BaiduItem[SEMSenitorLabeltext.Subpathurl_1].ToString(),
			
			SEMSenitorLabeltextEditor.Tag2h1 == BaiduItem[SEMSenitorLabeltext.Tag2h1].ToString(),
			SEMSenitorLabeltextEditor.Subpathtext_2 == BaiduItem[SEMSenitorLabeltext.Subpathtext_2].ToString(),
			SEMSenitorLabeltextEditor.Subpathurl_2 == BaiduItem[SEMSenitorLabeltext.Subpathurl_2].ToString(),
			
			SEMSenitorLabeltextEditor.Tag3h1 == BaiduItem[SEMSenitorLabeltext.Tag3h1].ToString(),
			SEMSenitorLabeltextEditor.Subpathtext_3 == BaiduItem[SEMSenitorLabeltext.Subpathtext_3].ToString(),
			SEMSenitorLabeltextEditor.Subpathurl_3 == BaiduItem[SEMSenitorLabeltext.Subpathurl_3].ToString(),
			
			SEMSenitorLabeltextEditor.Picimg == BaiduItem[SEMSenitorLabeltext.Picimg].ToString(),
			SEMSenitorLabeltextEditor.ImageLibRelations == BaiduItem[SEMSenitorLabeltext.ImageLibRelations].ToString(),
			SEMSenitorLabeltextEditor.AppLibRelations == BaiduItem[SEMSenitorLabeltext.AppLibRelations].ToString(),
			SEMSenitorLabeltextEditor.PhoneLibRelation == BaiduItem[SEMSenitorLabeltext.PhoneLibRelation].ToString(),
			SEMSenitorLabeltextEditor.NegativeReason == BaiduItem[SEMSenitorLabeltext.NegativeReason].ToString(),

			SEMSenitorLabeltextEditor.Pause == (Value)MyConvert.ToShort((string)BaiduItem[SEMSenitorLabeltext.Pause], 0),
			SEMSenitorLabeltextEditor.UpdateTime == (Value)MyConvert.ToDateTime((string)BaiduItem[SEMSenitorLabeltext.UpdateTime]),
			SEMSenitorLabeltextEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
			SEMSenitorLabeltextEditor.LocalStatus == "",
			SEMSenitorLabeltextEditor.State == (Value)MyConvert.ToShort((string)BaiduItem[SEMSenitorLabeltext.State],0)
			);
			// The id filter is set after the SET list. Without it, the command would carry no
			// IdeaId restriction.
			command.WhereBuilder = SEMSenitorLabeltextEditor.IdeaId == aIdeaId;
			return command;
		}
        /// <summary>
        /// Writes the same columns as CreateUpdateIdeaCommand plus ShowMode, parsed as int with 0
        /// on failure, and runs the update at once, returning the ExecuteNonQuery result.
        /// </summary>
        public static int UpdateIdeaFromReader(DBIndex dbIndex, DataReaderItem BaiduItem, long aIdeaId)
		{
			var command = SEMSenitorLabeltextEditor.Update(
			SEMSenitorLabeltextEditor.Title == BaiduItem[SEMSenitorLabeltext.Title].ToString(),
			SEMSenitorLabeltextEditor.Desctext == BaiduItem[SEMSenitorLabeltext.Desctext].ToString(),
			SEMSenitorLabeltextEditor.Showurl == BaiduItem[SEMSenitorLabeltext.Showurl].ToString(),
			SEMSenitorLabeltextEditor.Targeturl == BaiduItem[SEMSenitorLabeltext.Targeturl].ToString(),

			SEMSenitorLabeltextEditor.Tag1h1 == BaiduItem[SEMSenitorLabeltext.Tag1h1].ToString(),
			SEMSenitorLabeltextEditor.Subpathtext_1 == BaiduItem[SEMSenitorLabeltext.Subpathtext_1].ToString(),
			SEMSenitorLabeltextEditor.Subpathurl_1 == BaiduItem[SEMSenitorLabeltext.Subpathurl_1].ToString(),

			SEMSenitorLabeltextEditor.Tag2h1 == BaiduItem[SEMSenitorLabeltext.Tag2h1].ToString(),
			SEMSenitorLabeltextEditor.Subpathtext_2 == BaiduItem[SEMSenitorLabeltext.Subpathtext_2].ToString(),
			SEMSenitorLabeltextEditor.Subpathurl_2 == BaiduItem[SEMSenitorLabeltext.Subpathurl_2].ToString(),

			SEMSenitorLabeltextEditor.Tag3h1 == BaiduItem[SEMSenitorLabeltext.Tag3h1].ToString(),
			SEMSenitorLabeltextEditor.Subpathtext_3 == BaiduItem[SEMSenitorLabeltext.Subpathtext_3].ToString(),
			SEMSenitorLabeltextEditor.Subpathurl_3 == BaiduItem[SEMSenitorLabeltext.Subpathurl_3].ToString(),

			SEMSenitorLabeltextEditor.Picimg == BaiduItem[SEMSenitorLabeltext.Picimg].ToString(),
			SEMSenitorLabeltextEditor.ShowMode == (Value)MyConvert.ToInt((string)BaiduItem[SEMSenitorLabeltext.ShowMode], 0),
			SEMSenitorLabeltextEditor.ImageLibRelations == BaiduItem[SEMSenitorLabeltext.ImageLibRelations].ToString(),
			SEMSenitorLabeltextEditor.AppLibRelations == BaiduItem[SEMSenitorLabeltext.AppLibRelations].ToString(),
			SEMSenitorLabeltextEditor.PhoneLibRelation == BaiduItem[SEMSenitorLabeltext.PhoneLibRelation].ToString(),
			SEMSenitorLabeltextEditor.NegativeReason == BaiduItem[SEMSenitorLabeltext.NegativeReason].ToString(),

			SEMSenitorLabeltextEditor.Pause == (Value)MyConvert.ToShort((string)BaiduItem[SEMSenitorLabeltext.Pause], 0),
			SEMSenitorLabeltextEditor.UpdateTime == (Value)MyConvert.ToDateTime((string)BaiduItem[SEMSenitorLabeltext.UpdateTime]),
			SEMSenitorLabeltextEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
			SEMSenitorLabeltextEditor.LocalStatus == "",
			SEMSenitorLabeltextEditor.State == (Value)MyConvert.ToShort((string)BaiduItem[SEMSenitorLabeltext.State], 0)
			);
			command.WhereBuilder = SEMSenitorLabeltextEditor.IdeaId == aIdeaId;
			return command.ExecuteNonQuery(dbIndex);
		}
        /// <summary>
        /// Runs a caller-built update. The ExecuteNonQuery result is discarded, so the caller
        /// cannot see how many rows changed.
        /// </summary>
        public static void UpdateIdeas(DBIndex dbIndex, WhereBuilder wb, params Parameters[] aParameters)
		{
			var command = SEMSenitorLabeltextEditor.Update();
			// Because of params, a call with no parameter arguments passes an empty array, not
			// null, and that empty array replaces the command's parameters. The null branch is
			// skipped only when null is passed explicitly.
			if (aParameters != null)
			{
                command.Parameters = aParameters;
			}
			// With a null filter, the command keeps whatever filter Update() gave it.
			if (wb != null)
			{
				command.WhereBuilder = wb;
			}
			command.ExecuteNonQuery(dbIndex);
		}
        /// <summary>
        /// Passes aColumns straight to Select, including null, as BuildIdeaParametersById does. The
        /// returned reader is handed to the caller.
        /// </summary>
        public static DataReader SelectIdeas(DBIndex dbIndex, SqlColumn[] aColumns, WhereBuilder wb = null)
		{
			var command = SEMSenitorLabeltextEditor.Select(aColumns);
			if (wb != null)
			{
				command.WhereBuilder = wb;
			}
			return command.ExecuteDataReader(dbIndex);
		}
		/// <summary>
		/// 根据创意ID读取数据并获取插入参数
		/// </summary>
		/// <param name="dbIndex"></param>
		/// <param name="aIdeaId"></param>
		/// <returns></returns>
        public static Parameter[] BuildIdeaParametersById(DBIndex dbIndex, long aIdeaId,long aPlanId)
		{
			// Read().ToArray() materialises all matching rows, and First() takes the first one. It
			// throws InvalidOperationException when no editor row has this id.
			var dataItem = SelectIdeas(dbIndex,null, SEMSenitorLabeltextEditor.IdeaId == aIdeaId).Read().ToArray().First();
			// aIdeaId only selects the source row. The row and aPlanId go on to
			// BuildIdeaParameters with no overrides, so the row's LocalStatus is kept.
			return BuildIdeaParameters(dataItem, aPlanId);
		}

		/// <summary>
		/// 获取NLP_TAG表的基础where参数
		/// </summary>
		/// <param name="aId">创意ID</param>
		/// <param name="aPlanId">推广计划ID</param>
		/// <param name="aGroupId">推广单元ID</param>
		/// <param name="aTagtype">Tag类型</param>
		/// <param name="aLocalstatus">指定本地状态,为空则查询全部</param>
		/// <param name="aRepeatstatus">指定重复化状态,为空则查询全部</param>
		/// <returns></returns>
        public static Parameter[] BuildTagParameters(long aId, long aPlanId, long aGroupId, ETagType aTagtype, string aLocalstatus = "", long aRepeatstatus = 0)
		{
			// Every argument becomes an equality parameter, the defaults included: with no status
			// given, LocalStatus is compared with an empty string and RepeatStatus with 0.
			return new Parameter[]{ 
			Tag.Id == aId,
			Tag.PlanID == aPlanId,
			Tag.GroupID == aGroupId,
			Tag.DataTypes == 34,
			Tag.Tags == (int)aTagtype,
			Tag.LocalStatus == aLocalstatus,
			Tag.RepeatStatus == aRepeatstatus,
			};
		}
        public static Command CreateIdeaInsertFromReader(long aIdeaId, DataReaderItem tagItem, string aLocalstatus = null)
		{
			// Equivalent to CreateInsertIdeaCommand with no URL or image overrides.
			return SEMSenitorLabeltextEditor.Insert(BuildIdeaParameters(tagItem, aIdeaId, aLocalstatus));
		}
        public static Command InsertTagForPlan(long aIdeaId, DataReaderItem kirinItem, ETagType type, string aLocalstatus = null)
		{
			// The plan and group ids are unboxed with (long), which throws InvalidCastException
			// unless the row holds boxed long values. A null aLocalstatus is passed on as null; it
			// does not fall back to the empty-string default of BuildTagParameters.
			return Tag.Insert(BuildTagParameters(aIdeaId, (long)kirinItem[IdeaList.PlanId], (long)kirinItem[IdeaList.GroupId], type, aLocalstatus));
		}
        public static Command CreateIdeaUpdate(long aIdeaId, ParameterArray parameterArray)
		{
			// The caller's parameters become the whole SET list, and the update is limited to the
			// one idea id.
			var command = SEMSenitorLabeltextEditor.Update(parameterArray.ToArray());
			command.WhereBuilder = SEMSenitorLabeltextEditor.IdeaId == aIdeaId;
			return command;
		}
        /// <summary>
        /// The signature takes the group id before the plan id, but BuildTagParameters expects plan
        /// before group; the call below reorders them.
        /// </summary>
        public static Command InsertTagWithValues(long aIdeaId, long aGroupId, long aPlanId, ETagType type, string aLocalstatus = null)
		{
			return Tag.Insert(BuildTagParameters(aIdeaId, aPlanId, aGroupId, type, aLocalstatus));
		}
        /// <summary>
        /// Builds one insert-from-select that copies source creatives, joined to IdeaList, into the
        /// editor table. The command is returned unexecuted.
        /// </summary>
        public static Command CopyIdeasByIds(long[] aIdeaIds)
		{
			var command = IdeaList.Select(
			IdeaList.IdeaId,
			SEMSenitorLabeltext.Pause,
			SEMSenitorLabeltext.State,
			SEMSenitorLabeltext.UpdateTime,
			SEMSenitorLabeltext.ImageLibRelations,
			SEMSenitorLabeltext.AppLibRelations,
			SEMSenitorLabeltext.PhoneLibRelation,
			SEMSenitorLabeltext.NegativeReason,//这里去掉了Repeat
			Column.ToValue((int)Prilarix.HuiChuan.ETagType.Default),
			SEMSenitorLabeltext.Title,
			SEMSenitorLabeltext.Desctext,
			SEMSenitorLabeltext.Tag1h1,
			SEMSenitorLabeltext.Subpathtext_1,
			SEMSenitorLabeltext.Subpathurl_1,
			SEMSenitorLabeltext.Tag2h1,
			SEMSenitorLabeltext.Subpathtext_2,
			SEMSenitorLabeltext.Subpathurl_2,
			SEMSenitorLabeltext.Tag3h1,
			SEMSenitorLabeltext.Subpathtext_3,
			SEMSenitorLabeltext.Subpathurl_3,
			SEMSenitorLabeltext.Picimg,
			SEMSenitorLabeltext.Showurl,
			SEMSenitorLabeltext.Targeturl,
			SEMSenitorLabeltext.ShowMode,
			IdeaList.TemplateId
			);
			// The joined select feeds the insert below by position, not by name, so the columns
			// here must stay in the same order and count as the target list in the InsertSelect
			// call. Column.ToValue((int)Prilarix.HuiChuan.ETagType.Default) lands in EditorTag, and IdeaList.TemplateId lands
			// in StyleType.
			command.InnerJoin(IdeaList, SEMSenitorLabeltext, new ColumnPair[]{
			new ColumnPair(IdeaList.IdeaId,SEMSenitorLabeltext.IdeaId)});
			//这里实现了where参数的限定
			if (aIdeaIds.Length > 0)
			{
				// An empty id array skips this block, so no IdeaId filter is set and the select is
				// not limited by id. Each id is cast to Value so the array can form a multi-id
				// filter.
				command.WhereBuilder = IdeaList.IdeaId == aIdeaIds.Select(p => (Value)p).ToArray();
			}
			//插入的变量是定死的
			return SEMSenitorLabeltextEditor.InsertSelect(
			SEMSenitorLabeltextEditor.IdeaId,
			SEMSenitorLabeltextEditor.Pause,
			SEMSenitorLabeltextEditor.State,
			SEMSenitorLabeltextEditor.UpdateTime,
			SEMSenitorLabeltextEditor.ImageLibRelations,
			SEMSenitorLabeltextEditor.AppLibRelations,
			SEMSenitorLabeltextEditor.PhoneLibRelation,
			SEMSenitorLabeltextEditor.NegativeReason,
			SEMSenitorLabeltextEditor.EditorTag,
			SEMSenitorLabeltextEditor.Title,
			SEMSenitorLabeltextEditor.Desctext,
			SEMSenitorLabeltextEditor.Tag1h1,
			SEMSenitorLabeltextEditor.Subpathtext_1,
			SEMSenitorLabeltextEditor.Subpathurl_1,
			SEMSenitorLabeltextEditor.Tag2h1,
			SEMSenitorLabeltextEditor.Subpathtext_2,
			SEMSenitorLabeltextEditor.Subpathurl_2,
			SEMSenitorLabeltextEditor.Tag3h1,
			SEMSenitorLabeltextEditor.Subpathtext_3,
			SEMSenitorLabeltextEditor.Subpathurl_3,
			SEMSenitorLabeltextEditor.Picimg,
			SEMSenitorLabeltextEditor.Showurl,
			SEMSenitorLabeltextEditor.Targeturl,
			SEMSenitorLabeltextEditor.ShowMode,
			SEMSenitorLabeltextEditor.StyleType
			, command);
		}
		#endregion

	}
}
