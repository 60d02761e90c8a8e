/*
 * Builds and runs SQL commands through a query builder against an editor copy of title-atlas rows,
 * keyed by idea id, and against a Tag table for the same ideas. Source rows are read from the
 * title-atlas table, from IdeaList or from the editor table itself. BuildTitleParameters and
 * BuildTagParameters map them into Parameter arrays, which are then wrapped in Insert or Update
 * commands. Methods that take a DBIndex execute at once and return the affected count; the others
 * return the Command for the caller to run. BuildCopyIdeasToEditor fills the editor table in bulk
 * with an INSERT ... SELECT. Editor rows carry an EditorTag that is set to Add on insert, Default
 * after a sync, and Delete when flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;

namespace SemTitleAtlas
{
	/// <summary>
	/// 组图 数据库访问类
	/// </summary>
	class SemTitleAtlasQueries
	{		
		/// <summary>
		/// 获取同步所需字段
		/// </summary>
		/// <param name="row">数据行</param>
		/// <param name="tagType">类型</param>
		/// <returns></returns>
		public static Parameter[] BuildTagFilter( DataReaderItem row, ETagType tagType )
		{
			// Values come from a joined row read with direct string casts, so the row must hold
			// the editor's IdeaId, LocalStatus and Repeat columns plus IdeaList.GroupId and
			// PlanId, as SelectIdeaTitles can return. DataTypes is fixed to the
			// SEMSeniorTitleAtlas material type and Tags to tagType.
			return new Parameter[]
			{
				Tag.Id==(string)row[SEMSeniorTitleAtlasEditor.IdeaId],
				Tag.DataTypes==(int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorTitleAtlas, 
				Tag.Tags==(int)tagType,
				Tag.LocalStatus==(string)row[SEMSeniorTitleAtlasEditor.LocalStatus],
				Tag.RepeatStatus==(string)row[SEMSeniorTitleAtlasEditor.Repeat],
				Tag.GroupID == (string)row[IdeaList.GroupId],
				Tag.PlanID == (string)row[IdeaList.PlanId]
			};
		}
		/// <summary>
		/// 搜索
		/// </summary>
		/// <returns>命令</returns>
		public static Command SelectIdeaTitles(List<SqlColumn> columns)
		{
			// The columns may include IdeaList columns because the join on the next line brings
			// that table in.
			Command command = SEMSeniorTitleAtlasEditor.Select( columns.ToArray() );
			// Being an inner join, editor rows whose IdeaId has no IdeaList row are left out of
			// the result.
			command.InnerJoin( IdeaList, new ColumnPair( SEMSeniorTitleAtlasEditor.IdeaId, IdeaList.IdeaId ) );
			// Returned without a WHERE or execution; the caller adds both.
			return command;
		}
		#region Delete
		/// <summary>
		/// 删除 - 仅标记编辑状态
		/// </summary>
		/// <param name="db">数据库对象</param>
		/// <param name="ideaIDs">创意编号</param>
		/// <returns>影响的记录数量</returns>
		public static int UpdateEditorTagByIds( DBIndex db, List<long> ideaIDs )
		{
			// Rows are only flagged (Delete tag, 3) here and stay in the table. DeleteByIdeaIds is the call
			// that removes them.
			Command command = SEMSeniorTitleAtlasEditor.Update( new Parameter[] { SEMSeniorTitleAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete } );
			// Comparing a column with an array yields one multi-value condition covering every id
			// in the list.
			command.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ideaIDs.ToArray();
			// Ids with no editor row add nothing to the returned count.
			return command.ExecuteNonQuery( db );
		}
		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="db">数据库对象</param>
		/// <param name="ideaIDs">创意编号</param>
		/// <returns>影响的记录数量</returns>
		public static int DeleteByIdeaIds( DBIndex db, List<long> ideaIDs )
		{
			// Removes the editor rows of all listed ids in one statement; Tag rows are not touched
			// here.
			return SEMSeniorTitleAtlasEditor.Delete( SEMSeniorTitleAtlasEditor.IdeaId == ideaIDs.ToArray() ).ExecuteNonQuery( db );
		}
		#endregion		
		#region Insert
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="db">数据库对象</param>
		/// <param name="row">数据行</param>
		/// <param name="ideaId">创意编号</param>
		/// <param name="localStatus">本地状态</param>
		/// <returns>影响的记录数量</returns>
		public static int InsertTitleFromRow( DBIndex db, DataReaderItem row, long ideaId, string localStatus, Dictionary<SqlColumn, object> columns = null )
		{
			// Runs at once; BuildInsertTitle builds the same command unexecuted.
			return SEMSeniorTitleAtlasEditor.Insert( BuildTitleParameters( row, ideaId, localStatus, columns ) ).ExecuteNonQuery( db );
		}
		/// <summary>
		/// 获取插入命令
		/// </summary>
		/// <param name="row">数据行</param>
		/// <param name="ideaId">创意编号</param>
		/// <param name="localStatus">本地状态</param>
		/// <returns>插入命令</returns>
		public static Command BuildInsertTitle( DataReaderItem row, long ideaId, string localStatus, Dictionary<SqlColumn, object> columns = null )
		{
			// Same parameters as InsertTitleFromRow, returned for the caller to execute or batch.
			return SEMSeniorTitleAtlasEditor.Insert( BuildTitleParameters( row, ideaId, localStatus, columns ) );
		}
		/// <summary>
		/// 获取插入参数
		/// </summary>
		/// <param name="row">数据行</param>
		/// <param name="ideaId">创意编号</param>
		/// <param name="localStatus">本地状态</param>
		/// <returns>插入参数</returns>
		public static Parameter[] BuildTitleParameters( DataReaderItem row, long ideaId, string localStatus = null, Dictionary<SqlColumn, object> columns = null )
		{
			// Overrides arrive keyed by SqlColumn and are re-keyed by their underlying Column so
			// the TryGetValue lookups below can match; ToDictionary throws if two entries share
			// one Column.
			Dictionary<Column, object> cols = null;
			if ( columns != null )
			{
				cols = columns.ToDictionary( a => a.Key.Column, a => a.Value );
			}
			// The row's own LocalStatus is the default, read with a direct string cast.
			string use = (string)row[SEMSeniorTitleAtlasEditor.LocalStatus];
			// Only null falls back to the row value; an empty string passed in is written as
			// empty.
			if ( localStatus != null )
			{
				use = localStatus;
			}
			// Serves only as the out slot for TryGetValue, which overwrites it before it is read.
			object val = "";
			// Only Targeturl and Pic1img to Pic3img can be overridden from columns; any other key
			// is ignored. For example, with {Pic2img: "x"}, Pic2img becomes "x" while Pic1img and
			// Pic3img come from the row. EditorTag is always Add, and State always comes from
			// BTag.GetEffectStatus for the Idea type, whatever the row holds.
			return new Parameter[]
			{
				SEMSeniorTitleAtlasEditor.IdeaId == ideaId,
				SEMSeniorTitleAtlasEditor.Title == (string)row[SEMSeniorTitleAtlasEditor.Title],
				SEMSeniorTitleAtlasEditor.Desctext == (string)row[SEMSeniorTitleAtlasEditor.Desctext],
				SEMSeniorTitleAtlasEditor.Showurl == (string)row[SEMSeniorTitleAtlasEditor.Showurl],
				SEMSeniorTitleAtlasEditor.Targeturl == ( cols != null && cols.TryGetValue( SEMSeniorTitleAtlasEditor.Targeturl, out val ) ? MyConvert.ToString( val ) : (string)row[SEMSeniorTitleAtlasEditor.Targeturl] ),
				SEMSeniorTitleAtlasEditor.Subtitleh1_1 == (string)row[SEMSeniorTitleAtlasEditor.Subtitleh1_1],
				SEMSeniorTitleAtlasEditor.Subtitleh1_2 == (string)row[SEMSeniorTitleAtlasEditor.Subtitleh1_2],
				SEMSeniorTitleAtlasEditor.Subtitleh1_3 == (string)row[SEMSeniorTitleAtlasEditor.Subtitleh1_3],
				SEMSeniorTitleAtlasEditor.Pic1img == ( cols != null && cols.TryGetValue( SEMSeniorTitleAtlasEditor.Pic1img, out val ) ? MyConvert.ToString( val ) : (string)row[SEMSeniorTitleAtlasEditor.Pic1img] ),
				SEMSeniorTitleAtlasEditor.Pic2img == ( cols != null && cols.TryGetValue( SEMSeniorTitleAtlasEditor.Pic2img, out val ) ? MyConvert.ToString( val ) : (string)row[SEMSeniorTitleAtlasEditor.Pic2img] ),
				SEMSeniorTitleAtlasEditor.Pic3img == ( cols != null && cols.TryGetValue( SEMSeniorTitleAtlasEditor.Pic3img, out val ) ? MyConvert.ToString( val ) : (string)row[SEMSeniorTitleAtlasEditor.Pic3img] ),
				SEMSeniorTitleAtlasEditor.ImageLibRelations == (string)row[SEMSeniorTitleAtlasEditor.ImageLibRelations],
				SEMSeniorTitleAtlasEditor.AppLibRelations == (string)row[SEMSeniorTitleAtlasEditor.AppLibRelations],
				SEMSeniorTitleAtlasEditor.PhoneLibRelation == (string)row[SEMSeniorTitleAtlasEditor.PhoneLibRelation],
				SEMSeniorTitleAtlasEditor.NegativeReason == (string)row[SEMSeniorTitleAtlasEditor.NegativeReason],
				SEMSeniorTitleAtlasEditor.Pause == (string)row[SEMSeniorTitleAtlasEditor.Pause],
				SEMSeniorTitleAtlasEditor.ShowMode == (string)row[SEMSeniorTitleAtlasEditor.ShowMode],
				SEMSeniorTitleAtlasEditor.RepeatTag == (string)row[SEMSeniorTitleAtlasEditor.RepeatTag],
				SEMSeniorTitleAtlasEditor.Repeat == (string)row[SEMSeniorTitleAtlasEditor.Repeat],
				SEMSeniorTitleAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
				SEMSeniorTitleAtlasEditor.State == Prilarix.HuiChuan.Bll.BTag.GetEffectStatus(Prilarix.HuiChuan.Model.ELocalMateriayType.Idea),
				SEMSeniorTitleAtlasEditor.LocalStatus == use,
			};
		}
		/// <summary>
		/// 获取标记参数
		/// </summary>
		/// <param name="ideaId">创意编号</param>
		/// <param name="planId">计划编号</param>
		/// <param name="groupId">组编号</param>
		/// <param name="tagType">标记类型</param>
		/// <param name="localStatus">本地状态</param>
		/// <param name="repeatStatus">重复状态</param>
		/// <returns>参数列表</returns>
		public static Parameter[] BuildTagParameters( long ideaId, long planId, long groupId, ETagType tagType, string localStatus = "", long repeatStatus = 0L )
		{
			// With the defaults, LocalStatus is written as an empty string and RepeatStatus as 0.
			return new Parameter[]
					{
						Tag.Id == ideaId,
						Tag.PlanID == planId,
						Tag.GroupID == groupId,
						Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMSeniorTitleAtlas,
						Tag.Tags == (int)tagType,
						Tag.LocalStatus == localStatus,
						Tag.RepeatStatus == repeatStatus
					};
		}
		/// <summary>
		/// 获取同步命令
		/// </summary>
		/// <param name="row">数据行</param>
		/// <param name="ideaId">创意编号</param>
		/// <returns>更新命令</returns>
		public static Command BuildUpdateTitleCommand( DataReaderItem row, long ideaId )
		{
			// Copies the title-atlas row into the editor row and resets EditorTag to Default and
			// LocalStatus to empty. Text columns go through ToString, Pause and State are parsed
			// to short, and UpdateTime to DateTime. ShowMode, Repeat and RepeatTag are left
			// unchanged.
			Command command = SEMSeniorTitleAtlasEditor.Update( new Parameter[] {
				SEMSeniorTitleAtlasEditor.Title == row[SEMSeniorTitleAtlas.Title].ToString(),
				SEMSeniorTitleAtlasEditor.Desctext == row[SEMSeniorTitleAtlas.Desctext].ToString(),
				SEMSeniorTitleAtlasEditor.Showurl == row[SEMSeniorTitleAtlas.Showurl].ToString(),
				SEMSeniorTitleAtlasEditor.Targeturl == row[SEMSeniorTitleAtlas.Targeturl].ToString(),
				SEMSeniorTitleAtlasEditor.Subtitleh1_1 == row[SEMSeniorTitleAtlas.Subtitleh1_1].ToString(),
				SEMSeniorTitleAtlasEditor.Subtitleh1_2 == row[SEMSeniorTitleAtlas.Subtitleh1_2].ToString(),
				SEMSeniorTitleAtlasEditor.Subtitleh1_3 == row[SEMSeniorTitleAtlas.Subtitleh1_3].ToString(),
				SEMSeniorTitleAtlasEditor.Pic1img == row[SEMSeniorTitleAtlas.Pic1img].ToString(),
				SEMSeniorTitleAtlasEditor.Pic2img == row[SEMSeniorTitleAtlas.Pic2img].ToString(),
				SEMSeniorTitleAtlasEditor.Pic3img == row[SEMSeniorTitleAtlas.Pic3img].ToString(),
				SEMSeniorTitleAtlasEditor.ImageLibRelations == row[SEMSeniorTitleAtlas.ImageLibRelations].ToString(),
				SEMSeniorTitleAtlasEditor.AppLibRelations == row[SEMSeniorTitleAtlas.AppLibRelations].ToString(),
				SEMSeniorTitleAtlasEditor.PhoneLibRelation == row[SEMSeniorTitleAtlas.PhoneLibRelation].ToString(),
				SEMSeniorTitleAtlasEditor.NegativeReason == row[SEMSeniorTitleAtlas.NegativeReason].ToString(),
				SEMSeniorTitleAtlasEditor.Pause == MyConvert.ToShort((string)row[SEMSeniorTitleAtlas.Pause]),
				SEMSeniorTitleAtlasEditor.UpdateTime == MyConvert.ToDateTime((string)row[SEMSeniorTitleAtlas.UpdateTime]),
				SEMSeniorTitleAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
				SEMSeniorTitleAtlasEditor.LocalStatus == String.Empty,
				SEMSeniorTitleAtlasEditor.State == MyConvert.ToShort((string)row[SEMSeniorTitleAtlas.State]),
			} );
			// Limits the update to the editor row or rows of this idea.
			command.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ideaId;
			// Returned unexecuted; UpdateTitleFromRow builds the same assignments, so a change to
			// one list must be made in the other.
			return command;
		}
		/// <summary>
		/// 同步
		/// </summary>
		/// <param name="db">数据库访问对象</param>
		/// <param name="row">数据行</param>
		/// <param name="ideaId">创意编号</param>
		/// <returns>影响的记录数量</returns>
		public static int UpdateTitleFromRow( DBIndex db, DataReaderItem row, long ideaId )
		{
			// Same assignment list as BuildUpdateTitleCommand, but executed here.
			Command command = SEMSeniorTitleAtlasEditor.Update( new Parameter[] {
				SEMSeniorTitleAtlasEditor.Title == row[SEMSeniorTitleAtlas.Title].ToString(),
				SEMSeniorTitleAtlasEditor.Desctext == row[SEMSeniorTitleAtlas.Desctext].ToString(),
				SEMSeniorTitleAtlasEditor.Showurl == row[SEMSeniorTitleAtlas.Showurl].ToString(),
				SEMSeniorTitleAtlasEditor.Targeturl == row[SEMSeniorTitleAtlas.Targeturl].ToString(),
				SEMSeniorTitleAtlasEditor.Subtitleh1_1 == row[SEMSeniorTitleAtlas.Subtitleh1_1].ToString(),
				SEMSeniorTitleAtlasEditor.Subtitleh1_2 == row[SEMSeniorTitleAtlas.Subtitleh1_2].ToString(),
				SEMSeniorTitleAtlasEditor.Subtitleh1_3 == row[SEMSeniorTitleAtlas.Subtitleh1_3].ToString(),
				SEMSeniorTitleAtlasEditor.Pic1img == row[SEMSeniorTitleAtlas.Pic1img].ToString(),
				SEMSeniorTitleAtlasEditor.Pic2img == row[SEMSeniorTitleAtlas.Pic2img].ToString(),
				SEMSeniorTitleAtlasEditor.Pic3img == row[SEMSeniorTitleAtlas.Pic3img].ToString(),
				SEMSeniorTitleAtlasEditor.ImageLibRelations == row[SEMSeniorTitleAtlas.ImageLibRelations].ToString(),
				SEMSeniorTitleAtlasEditor.AppLibRelations == row[SEMSeniorTitleAtlas.AppLibRelations].ToString(),
				SEMSeniorTitleAtlasEditor.PhoneLibRelation == row[SEMSeniorTitleAtlas.PhoneLibRelation].ToString(),
				SEMSeniorTitleAtlasEditor.NegativeReason == row[SEMSeniorTitleAtlas.NegativeReason].ToString(),
				SEMSeniorTitleAtlasEditor.Pause == MyConvert.ToShort((string)row[SEMSeniorTitleAtlas.Pause]),
				SEMSeniorTitleAtlasEditor.UpdateTime == MyConvert.ToDateTime((string)row[SEMSeniorTitleAtlas.UpdateTime]),
				SEMSeniorTitleAtlasEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
				SEMSeniorTitleAtlasEditor.LocalStatus == String.Empty,
				SEMSeniorTitleAtlasEditor.State == MyConvert.ToShort((string)row[SEMSeniorTitleAtlas.State]),
			} );
			command.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ideaId;
			// A result of 0 means the editor table has no row for ideaId.
			return command.ExecuteNonQuery( db );
		}
		#endregion
		#region Update
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="db">数据库对象</param>
		/// <param name="wb">Where条件 - 可以为null</param>
		/// <param name="aParameters">参数</param>
		public static void UpdateWhere( DBIndex db, WhereBuilder wb, params Parameters[] aParameters )
		{
			// Starts with no assignments; the SET list comes only from aParameters.
			Command command = SEMSeniorTitleAtlasEditor.Update();
			// A params array is null only when the caller passes null explicitly; with no
			// arguments it is empty and is still assigned.
			if ( aParameters != null )
			{
				command.Parameters = aParameters;
			}
			// With wb null no WHERE is set, so the update applies to every row of the editor
			// table.
			if ( wb != null )
			{
				command.WhereBuilder = wb;
			}
			// The affected count is discarded.
			command.ExecuteNonQuery( db );
		}
		#endregion
		#region Select
		/// <summary>
		/// 获取
		/// </summary>
		/// <param name="db">数据库访问对象</param>
		/// <param name="keys">获取键列表 - 可以为null获取整行</param>
		/// <param name="where">WHERE条件 - 可以为null</param>
		/// <returns>数据读取对象</returns>
		public static DataReader SelectReader( DBIndex db, SqlColumn[] keys, WhereBuilder where = null )
		{
			// Passing keys as null selects whole rows.
			Command command = SEMSeniorTitleAtlasEditor.Select( keys );
			// With where null, every editor row is read.
			if ( where != null )
			{
				command.WhereBuilder = where;
			}
			// The reader is handed to the caller, who reads it.
			return command.ExecuteDataReader( db );
		}
		#endregion
		/// <summary>
		/// 获取合并记录
		/// </summary>
		/// <param name="db">数据库对象</param>
		/// <param name="ideaId">创意编号</param>
		/// <param name="newIdeaId">新创意编号</param>
		/// <returns>参数列表</returns>
		public static Parameter[] BuildParametersForIdea( DBIndex db, long ideaId, long newIdeaId )
		{
			// Reads every editor row of ideaId into memory.
			var dataRows = SelectReader( db, null, SEMSeniorTitleAtlasEditor.IdeaId == ideaId ).Read().ToArray();

			// First throws InvalidOperationException when the idea has no editor row; when it has
			// several, only the first is copied. The copy keeps the row's LocalStatus, uses
			// newIdeaId and gets EditorTag Add.
			return BuildTitleParameters( dataRows.First(), newIdeaId );
		}
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="ideaId">创意编号</param>
		/// <param name="row">数据行</param>
		/// <param name="localStatus">本地状态</param>
		/// <returns>插入命令</returns>
		public static Command BuildInsertTitleFromRow( long ideaId, DataReaderItem row, string localStatus = null )
		{
			// Same as BuildInsertTitle without column overrides, with ideaId as the first
			// argument.
			return SEMSeniorTitleAtlasEditor.Insert( BuildTitleParameters( row, ideaId, localStatus ) );
		}
		/// <summary>
		/// 获取同步命令
		/// </summary>
		/// <param name="ideaId">创意编号</param>
		/// <param name="newParameters">参数</param>
		/// <returns></returns>
		public static Command BuildUpdateById( long ideaId, ParameterArray newParameters )
		{
			// The given parameters form the whole SET list.
			Command command = SEMSeniorTitleAtlasEditor.Update( newParameters.ToArray() );
			command.WhereBuilder = SEMSeniorTitleAtlasEditor.IdeaId == ideaId;
			return command;
		}
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="ideaId">创意编号</param>
		/// <param name="row">数据行</param>
		/// <param name="type">标记类型</param>
		/// <param name="localStatus">本地状态</param>
		/// <returns>插入命令</returns>
		public static Command BuildInsertTag( long ideaId, DataReaderItem row, ETagType type, string localStatus = null )
		{
			// PlanId and GroupId are read with direct long casts, so the row must carry both
			// IdeaList columns. A null localStatus is passed on explicitly, so Tag.LocalStatus
			// receives null rather than the empty-string default of BuildTagParameters.
			return Tag.Insert( BuildTagParameters( ideaId, (long)row[IdeaList.PlanId], (long)row[IdeaList.GroupId], type, localStatus, 0L ) );
		}
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="ideaId">创意编号</param>
		/// <param name="groupId">组编号</param>
		/// <param name="planId">计划编号</param>
		/// <returns>插入命令</returns>
		public static Command BuildInsertTagRecord( long ideaId, long groupId, long planId, ETagType type, string localStatus = null )
		{
			// The signature takes groupId before planId, while BuildTagParameters takes planId
			// first; the arguments here are reordered to match.
			return Tag.Insert( BuildTagParameters( ideaId, planId, groupId, type, localStatus, 0L ) );
		}
		/// <summary>
		/// 获取创意数据
		/// </summary>
		/// <param name="ideaIDs">创意编号</param>
		/// <returns>搜素命令</returns>
		public static Command BuildCopyIdeasToEditor( long[] ideaIDs )
		{
			// The select list maps by position onto the target list below, and both have 21
			// entries. The constant ETagType.Default fills EditorTag, and IdeaList.TemplateId
			// lands in StyleType.
			Command command = IdeaList.Select( IdeaList.IdeaId,
				SEMSeniorTitleAtlas.Pause,
				SEMSeniorTitleAtlas.State,
				SEMSeniorTitleAtlas.UpdateTime,
				SEMSeniorTitleAtlas.ImageLibRelations,
				SEMSeniorTitleAtlas.AppLibRelations,
				SEMSeniorTitleAtlas.PhoneLibRelation,
				SEMSeniorTitleAtlas.NegativeReason,
				Column.ToValue( (int)Prilarix.HuiChuan.ETagType.Default ),
				SEMSeniorTitleAtlas.Title,
				SEMSeniorTitleAtlas.Desctext,
				SEMSeniorTitleAtlas.Subtitleh1_1,
				SEMSeniorTitleAtlas.Subtitleh1_2,
				SEMSeniorTitleAtlas.Subtitleh1_3,
				SEMSeniorTitleAtlas.Pic1img,
				SEMSeniorTitleAtlas.Pic2img,
				SEMSeniorTitleAtlas.Pic3img,
				SEMSeniorTitleAtlas.Showurl,
				SEMSeniorTitleAtlas.Targeturl,
				SEMSeniorTitleAtlas.ShowMode,
				IdeaList.TemplateId );

			// Ideas without a title-atlas row produce no select row, so they are not copied.
			command.InnerJoin( IdeaList, SEMSeniorTitleAtlas, new ColumnPair( IdeaList.IdeaId, SEMSeniorTitleAtlas.IdeaId ) );

			// An empty id array sets no WHERE, which copies every joined idea.
			if ( ideaIDs.Length > 0 )
			{
				// Each id is wrapped as a Value to form the multi-value condition.
				command.WhereBuilder = IdeaList.IdeaId == ideaIDs.Select( a => new Value( a ) ).ToArray();
			}
			// Builds INSERT ... SELECT without running it. LocalStatus, Repeat and RepeatTag are
			// not in the target list, so their values come from the table itself.
			return SEMSeniorTitleAtlasEditor.InsertSelect( new SqlColumn[] {
				SEMSeniorTitleAtlasEditor.IdeaId,
				SEMSeniorTitleAtlasEditor.Pause,
				SEMSeniorTitleAtlasEditor.State,
				SEMSeniorTitleAtlasEditor.UpdateTime,
				SEMSeniorTitleAtlasEditor.ImageLibRelations,
				SEMSeniorTitleAtlasEditor.AppLibRelations,
				SEMSeniorTitleAtlasEditor.PhoneLibRelation,
				SEMSeniorTitleAtlasEditor.NegativeReason,
				SEMSeniorTitleAtlasEditor.EditorTag,
				SEMSeniorTitleAtlasEditor.Title,
				SEMSeniorTitleAtlasEditor.Desctext,
				SEMSeniorTitleAtlasEditor.Subtitleh1_1,
				SEMSeniorTitleAtlasEditor.Subtitleh1_2,
				SEMSeniorTitleAtlasEditor.Subtitleh1_3,
				SEMSeniorTitleAtlasEditor.Pic1img,
				SEMSeniorTitleAtlasEditor.Pic2img,
				SEMSeniorTitleAtlasEditor.Pic3img,
				SEMSeniorTitleAtlasEditor.Showurl,
				SEMSeniorTitleAtlasEditor.Targeturl,
				SEMSeniorTitleAtlasEditor.ShowMode,
				SEMSeniorTitleAtlasEditor.StyleType },
				command );
		}
	}
}
