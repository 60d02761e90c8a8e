/*
 * Builds, and in some cases runs, commands against the SEMSeniorHunterEditor table and the Tag
 * table through the Prilarix.Data.V3 command builder. Methods that return a Command or a Parameter
 * array leave execution to the caller, who can batch them or add a filter; the others run the
 * statement on the given DBIndex and pass back what ExecuteNonQuery reports. BuildEditorParameters
 * is the shared core that turns one editor row into the values for a row under another idea id,
 * and the insert helpers and LoadIdeaValues all go through it. Hunter rows reach the editor table
 * either one at a time through the UpdateIdeaFromReader pair or in bulk through the insert-select
 * built by CopyIdeasToLocal. The class keeps no state, and every method is static, so calls can
 * come in any order.
 */
using global::Prilarix.Common;
using global::Prilarix.Data.V3;
using global::Prilarix.Data.V3.Huichuan;
using global::Prilarix.HuiChuan;
using global::Prilarix.HuiChuan.Bll;
using global::Prilarix.HuiChuan.Model;
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;

namespace DataAccess
{
	/// <summary>
	/// Stateless helper class. Each method either assembles a Command or Parameter array from table
	/// column objects or runs one against a caller-supplied DBIndex. Nothing is cached between
	/// calls.
	/// </summary>
	internal class SemIdeaQueries
	{
		/// <summary>
		/// Builds the seven equality conditions that locate the Tag row for an idea row. They cover
		/// the same seven Tag columns that BuildTagValues writes, so a tag written from the same
		/// ids, tag type and statuses is matched. aRow must carry the editor IdeaId, LocalStatus
		/// and Repeat columns and the IdeaList GroupId and PlanId columns, as a row from the join
		/// built by SelectIdeasWithColumns does. Every method here carries NoInlining, so the JIT
		/// keeps it as its own call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Parameter[] BuildTagFilter(global::Prilarix.Data.V3.DataReaderItem aRow, global::Prilarix.HuiChuan.ETagType aETagType)
		{
			// DataTypes is fixed to the literal 8 here and in BuildTagValues; the two must stay
			// equal or the filter stops matching inserted tags. The tag type enum is written as
			// its int value.
			return new global::Prilarix.Data.V3.Parameter[]
			{
				(global::Prilarix.Data.V3.HuiChuan.Tag.Id == (string)aRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId]),
				(global::Prilarix.Data.V3.HuiChuan.Tag.DataTypes == (global::Prilarix.Data.V3.Value)8),
				(global::Prilarix.Data.V3.HuiChuan.Tag.Tags == (global::Prilarix.Data.V3.Value)(int)aETagType),
				(global::Prilarix.Data.V3.HuiChuan.Tag.LocalStatus == (string)aRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).LocalStatus]),
				(global::Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus == (string)aRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Repeat]),
				(global::Prilarix.Data.V3.HuiChuan.Tag.GroupID == (string)aRow[global::Prilarix.Data.V3.HuiChuan.IdeaList.GroupId]),
				(global::Prilarix.Data.V3.HuiChuan.Tag.PlanID == (string)aRow[global::Prilarix.Data.V3.HuiChuan.IdeaList.PlanId])
			};
		}

		/// <summary>
		/// Starts a select of the given columns from the editor table, inner-joined to IdeaList on
		/// IdeaId, so callers can read IdeaList columns such as PlanId and GroupId beside editor
		/// columns. Editor rows with no IdeaList row are left out by the inner join.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command SelectIdeasWithColumns(List<global::Prilarix.Data.V3.SqlColumn> aSqlColumns)
		{
			// The list is copied to an array because Select takes an array of columns.
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Select(aSqlColumns.ToArray());
			obj.InnerJoin((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.IdeaList, new global::Prilarix.Data.V3.ColumnPair[]
			{
				new global::Prilarix.Data.V3.ColumnPair(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId, global::Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId)
			});
			// The command is returned unexecuted, so the caller can still set a WhereBuilder
			// before running it.
			return obj;
		}

		/// <summary>
		/// Sets EditorTag to the literal 3 on every editor row whose IdeaId is in aIdeaIdList, and
		/// returns the count from ExecuteNonQuery.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int MarkIdeasEditorTagged(global::Prilarix.Data.V3.DBIndex aDBIndex, List<long> aIdeaIdList)
		{
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Update(new global::Prilarix.Data.V3.Parameter[]
			{
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).EditorTag == (global::Prilarix.Data.V3.Value)3)
			});
			// Comparing a column with an array builds a multi-value match on IdeaId rather than a
			// single equality.
			obj.WhereBuilder = (global::Prilarix.Data.V3.WhereBuilder)(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == aIdeaIdList.ToArray());
			return obj.ExecuteNonQuery(aDBIndex);
		}

		/// <summary>
		/// Deletes every editor row whose IdeaId is in aIdeaIdList, using the same multi-value
		/// IdeaId match as MarkIdeasEditorTagged, and returns the count from ExecuteNonQuery.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int DeleteIdeasByIds(global::Prilarix.Data.V3.DBIndex aDBIndex, List<long> aIdeaIdList)
		{
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Delete((global::Prilarix.Data.V3.WhereBuilder)(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == aIdeaIdList.ToArray())).ExecuteNonQuery(aDBIndex);
		}

		/// <summary>
		/// Returns an unexecuted insert of a copy of aSource under aTargetIdeaId. aAppendForTarget
		/// is passed through so that a TargetUrl entry in it can replace the copied URL.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command BuildInsertIdea(global::Prilarix.Data.V3.DataReaderItem aSource, long aTargetIdeaId, string aTargetRepeatStatus, Dictionary<global::Prilarix.Data.V3.SqlColumn, object> aAppendForTarget = null)
		{
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Insert(BuildEditorParameters(aSource, aTargetIdeaId, aTargetRepeatStatus, aAppendForTarget));
		}

		/// <summary>
		/// Same values as BuildInsertIdea without the override dictionary, but the insert is run at
		/// once on aDBIndex and its count is returned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int InsertIdea(global::Prilarix.Data.V3.DBIndex aDBIndex, global::Prilarix.Data.V3.DataReaderItem aSource, long aTargetIdeaId, string aTargetRepeatStatus)
		{
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Insert(BuildEditorParameters(aSource, aTargetIdeaId, aTargetRepeatStatus)).ExecuteNonQuery(aDBIndex);
		}

		/// <summary>
		/// Produces the sixteen column values for a new editor row: the idea id is aTargetIdeaId,
		/// and the content and relation columns are read from aSource. EditorTag and State are
		/// always set here and not copied. If aTargetRepeatStatus is null, LocalStatus is copied
		/// from aSource. For example, a source LocalStatus of "A" with aTargetRepeatStatus "B"
		/// writes "B".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Parameter[] BuildEditorParameters(global::Prilarix.Data.V3.DataReaderItem aSource, long aTargetIdeaId, string aTargetRepeatStatus = null, Dictionary<global::Prilarix.Data.V3.SqlColumn, object> aAppendForTarget = null)
		{
			// The override dictionary is re-keyed from SqlColumn to its underlying Column so it
			// can be looked up with the plain column objects used below.
			Dictionary<global::Prilarix.Data.V3.Column, object> appendByColumn = null;
			if (aAppendForTarget != null)
			{
				// ToDictionary throws ArgumentException if two SqlColumn keys share one Column.
				appendByColumn = aAppendForTarget.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
			}
			// Despite the parameter name, aTargetRepeatStatus replaces the LocalStatus value and
			// not the Repeat column; Repeat is always copied from aSource.
			string value = (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).LocalStatus];
			if (aTargetRepeatStatus != null)
			{
				value = aTargetRepeatStatus;
			}
			// Receives the override value found by TryGetValue. Of all the override entries, only
			// TargetUrl is looked up; every other entry is ignored.
			object value2 = "";
			// For TargetUrl, when the dictionary has an entry for that column, its value goes
			// through MyConvert.ToString. Otherwise the source row's TargetUrl is cast to string,
			// like the other copied columns.
			return new global::Prilarix.Data.V3.Parameter[]
			{
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == (global::Prilarix.Data.V3.Value)aTargetIdeaId),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Title == (string)aSource[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Title]),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.DescText == (string)aSource[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.DescText]),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.H11 == (string)aSource[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.H11]),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.ShowUrl == (string)aSource[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.ShowUrl]),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.TargetUrl == ((appendByColumn != null && appendByColumn.TryGetValue(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.TargetUrl, out value2)) ? MyConvert.ToString(value2) : ((string)aSource[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.TargetUrl]))),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).ImageLibRelations == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).ImageLibRelations]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).AppLibRelations == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).AppLibRelations]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).PhoneLibRelation == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).PhoneLibRelation]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).NegativeReason == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).NegativeReason]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Pause == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Pause]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).ShowMode == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).ShowMode]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).RepeatTag == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).RepeatTag]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Repeat == (string)aSource[((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Repeat]),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).EditorTag == (global::Prilarix.Data.V3.Value)1),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).State == (global::Prilarix.Data.V3.Value)BTag.GetEffectStatus(ELocalMateriayType.Idea)),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).LocalStatus == value)
			};
		}

		/// <summary>
		/// Same insert as BuildInsertIdea with no override dictionary and the idea id as the first
		/// argument; returned unexecuted.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command CreateIdeaInsert(long aTargetIdeaId, global::Prilarix.Data.V3.DataReaderItem aSource, string aTargetRepeatStatus = null)
		{
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Insert(BuildEditorParameters(aSource, aTargetIdeaId, aTargetRepeatStatus));
		}

		/// <summary>
		/// Overwrites the editor row with IdeaId aEditorRowIdeaId using the content, pause, state
		/// and update-time values of a hunter row, then runs it and returns the count. The values
		/// are the same as in BuildUpdateIdeaFromReader, so a change to one list needs the same
		/// change in the other.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int UpdateIdeaFromReader(global::Prilarix.Data.V3.DBIndex aDBIndex, global::Prilarix.Data.V3.DataReaderItem aHunterRow, long aEditorRowIdeaId)
		{
			// Text columns are taken through ToString on the hunter row values. Pause and State
			// are parsed with MyConvert.ToShort, falling back to 0, and UpdateTime with
			// MyConvert.ToDateTime. EditorTag is set to 0 and LocalStatus to an empty string.
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Update(new global::Prilarix.Data.V3.Parameter[]
			{
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Title == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.Title].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.DescText == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.DescText].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.H11 == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.H11].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.ShowUrl == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.ShowUrl].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.TargetUrl == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.TargetUrl].ToString()),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).NegativeReason == aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).NegativeReason].ToString()),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Pause == (global::Prilarix.Data.V3.Value)MyConvert.ToShort((string)aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).Pause], (short)0)),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).UpdateTime == (global::Prilarix.Data.V3.Value)MyConvert.ToDateTime((string)aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).UpdateTime])),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).EditorTag == (global::Prilarix.Data.V3.Value)0),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).LocalStatus == ""),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).State == (global::Prilarix.Data.V3.Value)MyConvert.ToShort((string)aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).State], (short)0))
			});
			// The match is on the editor row's IdeaId, so only the rows with that id change.
			obj.WhereBuilder = (global::Prilarix.Data.V3.WhereBuilder)(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == (global::Prilarix.Data.V3.Value)aEditorRowIdeaId);
			return obj.ExecuteNonQuery(aDBIndex);
		}

		/// <summary>
		/// Same update as UpdateIdeaFromReader, but the command is returned without being run, so
		/// callers can collect several before executing them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command BuildUpdateIdeaFromReader(global::Prilarix.Data.V3.DataReaderItem aHunterRow, long aEditorRowIdeaId)
		{
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Update(new global::Prilarix.Data.V3.Parameter[]
			{
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Title == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.Title].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.DescText == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.DescText].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.H11 == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.H11].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.ShowUrl == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.ShowUrl].ToString()),
				(global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.TargetUrl == aHunterRow[global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.TargetUrl].ToString()),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).NegativeReason == aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).NegativeReason].ToString()),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Pause == (global::Prilarix.Data.V3.Value)MyConvert.ToShort((string)aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).Pause], (short)0)),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).UpdateTime == (global::Prilarix.Data.V3.Value)MyConvert.ToDateTime((string)aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).UpdateTime])),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).EditorTag == (global::Prilarix.Data.V3.Value)0),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).LocalStatus == ""),
				(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).State == (global::Prilarix.Data.V3.Value)MyConvert.ToShort((string)aHunterRow[((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).State], (short)0))
			});
			obj.WhereBuilder = (global::Prilarix.Data.V3.WhereBuilder)(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == (global::Prilarix.Data.V3.Value)aEditorRowIdeaId);
			return obj;
		}

		/// <summary>
		/// Runs an update on the editor table with caller-supplied assignments and filter; the
		/// ExecuteNonQuery result is discarded.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void UpdateIdeas(global::Prilarix.Data.V3.DBIndex aDBIndex, global::Prilarix.Data.V3.WhereBuilder aWhereBuilder, params global::Prilarix.Data.V3.Parameters[] aParameters)
		{
			// The command starts with an empty assignment list, which is then replaced as a whole
			// by aParameters.
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Update(new global::Prilarix.Data.V3.Parameter[0]);
			// With a null aParameters the empty assignment list from Update is kept.
			if (aParameters != null)
			{
				obj.Parameters = aParameters;
			}
			// ReferenceEquals is used rather than == because WhereBuilder's == builds conditions
			// in this library; a null filter leaves the command's default filter untouched.
			if (!ReferenceEquals(aWhereBuilder, null))
			{
				obj.WhereBuilder = aWhereBuilder;
			}
			obj.ExecuteNonQuery(aDBIndex);
		}

		/// <summary>
		/// Selects the given columns from the editor table, optionally filtered, and returns the
		/// open DataReader; the caller reads it and owns it from then on.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.DataReader ReadEditorRows(global::Prilarix.Data.V3.DBIndex aDBIndex, global::Prilarix.Data.V3.SqlColumn[] aSqlColumns, global::Prilarix.Data.V3.WhereBuilder aWhereBuilder = null)
		{
			// The column array is passed through unchanged, including null as LoadIdeaValues
			// passes it.
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Select(aSqlColumns);
			if (!ReferenceEquals(aWhereBuilder, null))
			{
				obj.WhereBuilder = aWhereBuilder;
			}
			return obj.ExecuteDataReader(aDBIndex);
		}

		/// <summary>
		/// Reads the editor row with IdeaId aEditorIdeaId and returns the values for a copy of it
		/// under aTargetIdeaId.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Parameter[] LoadIdeaValues(global::Prilarix.Data.V3.DBIndex aDBIndex, long aEditorIdeaId, long aTargetIdeaId)
		{
			// All matching rows are materialised by ToArray before First picks one; if none match,
			// First throws InvalidOperationException. No repeat status or overrides are passed, so
			// LocalStatus and TargetUrl are copied from the source row.
			return BuildEditorParameters(((IEnumerable<global::Prilarix.Data.V3.DataReaderItem>)ReadEditorRows(aDBIndex, null, (global::Prilarix.Data.V3.WhereBuilder)(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == (global::Prilarix.Data.V3.Value)aEditorIdeaId)).Read()).ToArray().First(), aTargetIdeaId);
		}

		/// <summary>
		/// Produces the seven Tag column values for one tag. LocalStatus defaults to an empty
		/// string and RepeatStatus to 0, and DataTypes is fixed to 8 as in BuildTagFilter.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Parameter[] BuildTagValues(long aId, long aPlanId, long aGroupId, global::Prilarix.HuiChuan.ETagType aETagType, string aLocalStatus = "", long aRepeatStatus = 0L)
		{
			// The enum goes through an int cast, so the stored Tags value is the ETagType member's
			// number.
			return new global::Prilarix.Data.V3.Parameter[]
			{
				(global::Prilarix.Data.V3.HuiChuan.Tag.Id == (global::Prilarix.Data.V3.Value)aId),
				(global::Prilarix.Data.V3.HuiChuan.Tag.PlanID == (global::Prilarix.Data.V3.Value)aPlanId),
				(global::Prilarix.Data.V3.HuiChuan.Tag.GroupID == (global::Prilarix.Data.V3.Value)aGroupId),
				(global::Prilarix.Data.V3.HuiChuan.Tag.DataTypes == (global::Prilarix.Data.V3.Value)8),
				(global::Prilarix.Data.V3.HuiChuan.Tag.Tags == (global::Prilarix.Data.V3.Value)(int)aETagType),
				(global::Prilarix.Data.V3.HuiChuan.Tag.LocalStatus == aLocalStatus),
				(global::Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus == (global::Prilarix.Data.V3.Value)aRepeatStatus)
			};
		}

		/// <summary>
		/// Returns an unexecuted Tag insert whose plan and group ids come from an IdeaList row.
		/// aLocalStatus defaults to null here rather than the empty string BuildTagValues uses, and
		/// that null is passed on as is.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command BuildInsertTag(long aId, global::Prilarix.Data.V3.DataReaderItem aIdeaRow, global::Prilarix.HuiChuan.ETagType aETagType, string aLocalStatus = null)
		{
			// PlanId and GroupId are unboxed with a long cast, unlike the string casts in
			// BuildTagFilter, so aIdeaRow must hold them as long values.
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.Tag).Insert(BuildTagValues(aId, (long)aIdeaRow[global::Prilarix.Data.V3.HuiChuan.IdeaList.PlanId], (long)aIdeaRow[global::Prilarix.Data.V3.HuiChuan.IdeaList.GroupId], aETagType, aLocalStatus));
		}

		/// <summary>
		/// Returns an unexecuted update that writes the given values onto the editor row with
		/// IdeaId aIdeaIdSql.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command BuildUpdateIdeaValues(long aIdeaIdSql, global::Prilarix.Data.V3.ParameterArray aNewLocalRow)
		{
			// The ParameterArray is copied to an array because Update takes an array of
			// parameters.
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Update(aNewLocalRow.ToArray());
			obj.WhereBuilder = (global::Prilarix.Data.V3.WhereBuilder)(((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId == (global::Prilarix.Data.V3.Value)aIdeaIdSql);
			return obj;
		}

		/// <summary>
		/// Returns an unexecuted Tag insert built from explicit ids instead of a reader row.
		/// aLocalStatus defaults to null as in BuildInsertTag.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command CreateTagInsert(long aId, long aPlanId, long aGroupId, global::Prilarix.HuiChuan.ETagType aETagType, string aLocalStatus = null)
		{
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.Tag).Insert(BuildTagValues(aId, aGroupId, aPlanId, aETagType, aLocalStatus));
		}

		/// <summary>
		/// Builds one INSERT ... SELECT that copies hunter data for ideas into the editor table
		/// without bringing rows into memory. The select column list and the target column list
		/// both hold sixteen entries and pair up by position.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::Prilarix.Data.V3.Command CopyIdeasToLocal(long[] aFilterIdeaIds)
		{
			// Source columns come from IdeaList and SEMSeniorHunter. Position nine is the constant
			// 0 and position sixteen is the IdeaList TemplateId; against the target list below
			// they fill EditorTag and StyleType.
			global::Prilarix.Data.V3.Command obj = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.IdeaList).Select(new global::Prilarix.Data.V3.SqlColumn[]
			{
				(global::Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId),
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).Pause,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).State,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).UpdateTime,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).ImageLibRelations,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).AppLibRelations,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).PhoneLibRelation,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).NegativeReason,
				global::Prilarix.Data.V3.Column.ToValue((global::Prilarix.Data.V3.Value)0),
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.Title,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.DescText,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.H11,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.ShowUrl,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter.TargetUrl,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).ShowMode,
				global::Prilarix.Data.V3.HuiChuan.IdeaList.TemplateId
			});
			// This overload names both tables, joining IdeaList to SEMSeniorHunter on IdeaId;
			// ideas without a hunter row are left out.
			obj.InnerJoin((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.IdeaList, (global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter, new global::Prilarix.Data.V3.ColumnPair[]
			{
				new global::Prilarix.Data.V3.ColumnPair(global::Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, ((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunter).IdeaId)
			});
			// An empty array adds no filter, so every joined idea is copied. A null array throws
			// NullReferenceException on Length.
			if (aFilterIdeaIds.Length != 0)
			{
				// Each id is wrapped in a Value so the array comparison builds a multi-value
				// IdeaId match.
				obj.WhereBuilder = (global::Prilarix.Data.V3.WhereBuilder)(global::Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId == aFilterIdeaIds.Select(ideaId => new global::Prilarix.Data.V3.Value(ideaId))
					.ToArray());
			}
			// The target columns must stay in the same order as the select list above. Inserting
			// or moving a column in only one of the two lists shifts every later value into the
			// wrong column.
			return ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).InsertSelect(new global::Prilarix.Data.V3.SqlColumn[]
			{
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).IdeaId,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).Pause,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).State,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).UpdateTime,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).ImageLibRelations,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).AppLibRelations,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).PhoneLibRelation,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).NegativeReason,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).EditorTag,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.Title,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.DescText,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.H11,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.ShowUrl,
				global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor.TargetUrl,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).ShowMode,
				((global::Prilarix.Data.V3.Huichuan.SEMSeniorTable)global::Prilarix.Data.V3.HuiChuan.SEMSeniorHunterEditor).StyleType
			}, obj);
		}
	}
}
