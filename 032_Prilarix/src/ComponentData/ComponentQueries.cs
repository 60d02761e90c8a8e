/*
 * Builds and runs command-builder queries against the ComponentIosAppEditor table, plus parameter
 * sets for the Tag table. BuildComponentParameters is the hub. The insert helpers and
 * BuildParametersFromRecord pass a source row through it: it copies the row's editor columns under
 * a new component id, lets an override dictionary replace level and bindings, and sets EditorTag
 * to 1. CopyIosAppToEditor maps ComponentIosApp columns onto an existing editor row instead. The
 * methods share no state. Some return an unexecuted Command or Parameter array, and others execute
 * at once on the given DBIndex.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using static Prilarix.Data.V3.HuiChuan;

namespace ComponentData
{
	internal class ComponentQueries
	{
		/// <summary>
		/// Matches a Tag row to an editor row by reading the row's component id, local status and
		/// repeat values as strings. DataTypes is fixed at 73, Tags takes the enum's integer value,
		/// and GroupID and PlanID are fixed at zero. The string casts need those item values to be
		/// strings or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Parameter[] BuildTagFilter(DataReaderItem dataReaderItem, ETagType type)
		{
			return new Parameter[]
			{
				Tag.Id == (string)dataReaderItem[ComponentIosAppEditor.ComponentID],
				Tag.DataTypes == 73,
				Tag.Tags == (int)type,
				Tag.LocalStatus == (string)dataReaderItem[ComponentIosAppEditor.LocalStatus],
				Tag.RepeatStatus == (string)dataReaderItem[ComponentIosAppEditor.Repeat],
				Tag.GroupID == 0,
				Tag.PlanID == 0
			};
		}

		/// <summary>
		/// The column list is copied to an array when called. The inner join on component id keeps
		/// only editor rows that have a matching ComponentList row. The command comes back
		/// unexecuted, so the caller can add a filter before running it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command SelectJoinedComponents(List<SqlColumn> columns)
		{
			Command command = ComponentIosAppEditor.Select(columns.ToArray<SqlColumn>());
			command.InnerJoin(ComponentList, new ColumnPair[]
			{
				new ColumnPair(ComponentIosAppEditor.ComponentID, ComponentList.ComponentId)
			});
			return command;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int MarkEditorTagByIds(DBIndex connection, List<long> componentIds)
		{
			// Sets EditorTag to 3 on the rows picked by comparing the id column with the array of
			// ids, and returns ExecuteNonQuery's result.
			Command command = ComponentIosAppEditor.Update(new Parameter[]
			{
				ComponentIosAppEditor.EditorTag == 3
			});
			command.WhereBuilder = (ComponentIosAppEditor.ComponentID == componentIds.ToArray());
			return command.ExecuteNonQuery(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteByIds(DBIndex connection, List<long> componentIds)
		{
			// Uses the same id-array filter as MarkEditorTagByIds, but deletes the rows instead of
			// updating them.
			return ComponentIosAppEditor.Delete(ComponentIosAppEditor.ComponentID == componentIds.ToArray()).ExecuteNonQuery(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int InsertComponentWithStatus(DBIndex connection, DataReaderItem dataReaderItem, long componentId, string localStatus, Dictionary<SqlColumn, object> appParameters = null)
		{
			// Inserts a copy of the row under componentId; a non-null localStatus replaces the
			// row's own status.
			return ComponentIosAppEditor.Insert(BuildComponentParameters(dataReaderItem, componentId, localStatus, appParameters)).ExecuteNonQuery(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Parameter[] BuildComponentParameters(DataReaderItem dataReaderItem, long componentId, string localStatus = null, Dictionary<SqlColumn, object> appParameters = null)
		{
			// Re-keys the overrides from SqlColumn to their underlying Column so lookups with
			// ComponentIosAppEditor's columns can match. If two entries share a Column,
			// ToDictionary throws ArgumentException.
			Dictionary<Column, object> appParams = null;
			if (appParameters != null)
			{
				appParams = appParameters.ToDictionary(delegate(KeyValuePair<SqlColumn, object> a)
				{
					return a.Key.Column;
				}, (KeyValuePair<SqlColumn, object> a) => a.Value);
			}
			// Only null keeps the row's status; an empty string passed in still overrides it.
			string strLocalStatus = (string)dataReaderItem[ComponentIosAppEditor.LocalStatus];
			if (localStatus != null)
			{
				strLocalStatus = localStatus;
			}
			// One out variable serves both lookups, and each branch reads it only right after its
			// own successful TryGetValue. For example, with overrides holding only
			// ComponentBindings, level comes from the row and bindings from the override.
			object tempValue = "";
			// The remaining columns are copied verbatim from the row, while EditorTag is forced to
			// 1 whatever the row held.
			return new Parameter[]
			{
				ComponentIosAppEditor.ComponentID == componentId,
				ComponentIosAppEditor.ComponentTemplateId == (string)dataReaderItem[ComponentIosAppEditor.ComponentTemplateId],
				ComponentIosAppEditor.ComponentLevel == ((appParams != null && appParams.TryGetValue(ComponentIosAppEditor.ComponentLevel, out tempValue)) ? MyConvert.ToString(tempValue) : ((string)dataReaderItem[ComponentIosAppEditor.ComponentLevel])),
				ComponentIosAppEditor.ComponentBindings == ((appParams != null && appParams.TryGetValue(ComponentIosAppEditor.ComponentBindings, out tempValue)) ? MyConvert.ToString(tempValue) : ((string)dataReaderItem[ComponentIosAppEditor.ComponentBindings])),
				ComponentIosAppEditor.Appname == (string)dataReaderItem[ComponentIosAppEditor.Appname],
				ComponentIosAppEditor.Desc == (string)dataReaderItem[ComponentIosAppEditor.Desc],
				ComponentIosAppEditor.Tag1 == (string)dataReaderItem[ComponentIosAppEditor.Tag1],
				ComponentIosAppEditor.Tag2 == (string)dataReaderItem[ComponentIosAppEditor.Tag2],
				ComponentIosAppEditor.Appid == (string)dataReaderItem[ComponentIosAppEditor.Appid],
				ComponentIosAppEditor.Apppic == (string)dataReaderItem[ComponentIosAppEditor.Apppic],
				ComponentIosAppEditor.Appdownloadurl == (string)dataReaderItem[ComponentIosAppEditor.Appdownloadurl],
				ComponentIosAppEditor.MaterialLibRelations == (string)dataReaderItem[ComponentIosAppEditor.MaterialLibRelations],
				ComponentIosAppEditor.Pause == (string)dataReaderItem[ComponentIosAppEditor.Pause],
				ComponentIosAppEditor.Status == (string)dataReaderItem[ComponentIosAppEditor.Status],
				ComponentIosAppEditor.EditorTag == 1,
				ComponentIosAppEditor.NegativeReason == (string)dataReaderItem[ComponentIosAppEditor.NegativeReason],
				ComponentIosAppEditor.LocalStatus == strLocalStatus,
				ComponentIosAppEditor.Repeat == (string)dataReaderItem[ComponentIosAppEditor.Repeat]
			};
		}

		/// <summary>
		/// Reads the ComponentIosApp columns and writes them over the editor row whose id is
		/// componentId. Pause and Status are parsed with MyConvert.ToShort using a default of 0,
		/// EditorTag is reset to 0 and LocalStatus is cleared. The SET list also assigns
		/// ComponentID from the source row, so the row takes the source's id. The command is
		/// returned unexecuted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command CopyIosAppToEditor(DataReaderItem dataReaderItem, long componentId)
		{
			Command command = ComponentIosAppEditor.Update(new Parameter[]
			{
				ComponentIosAppEditor.ComponentID == (string)dataReaderItem[ComponentIosApp.ComponentID],
				ComponentIosAppEditor.ComponentTemplateId == (string)dataReaderItem[ComponentIosApp.ComponentTemplateId],
				ComponentIosAppEditor.ComponentLevel == (string)dataReaderItem[ComponentIosApp.ComponentLevel],
				ComponentIosAppEditor.ComponentBindings == (string)dataReaderItem[ComponentIosApp.ComponentBindings],
				ComponentIosAppEditor.Appname == (string)dataReaderItem[ComponentIosApp.Appname],
				ComponentIosAppEditor.Desc == (string)dataReaderItem[ComponentIosApp.Desc],
				ComponentIosAppEditor.Tag1 == (string)dataReaderItem[ComponentIosApp.Tag1],
				ComponentIosAppEditor.Tag2 == (string)dataReaderItem[ComponentIosApp.Tag2],
				ComponentIosAppEditor.Appid == (string)dataReaderItem[ComponentIosApp.Appid],
				ComponentIosAppEditor.Apppic == (string)dataReaderItem[ComponentIosApp.Apppic],
				ComponentIosAppEditor.Appdownloadurl == (string)dataReaderItem[ComponentIosApp.Appdownloadurl],
				ComponentIosAppEditor.MaterialLibRelations == (string)dataReaderItem[ComponentIosApp.MaterialLibRelations],
				ComponentIosAppEditor.NegativeReason == (string)dataReaderItem[ComponentIosApp.NegativeReason],
				ComponentIosAppEditor.Pause == MyConvert.ToShort((string)dataReaderItem[ComponentIosApp.Pause], 0),
				ComponentIosAppEditor.Status == MyConvert.ToShort((string)dataReaderItem[ComponentIosApp.Status], 0),
				ComponentIosAppEditor.EditorTag == 0,
				ComponentIosAppEditor.LocalStatus == ""
			});
			command.WhereBuilder = (ComponentIosAppEditor.ComponentID == componentId);
			return command;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateWhere(DBIndex connection, WhereBuilder where, params Parameters[] aParameters)
		{
			// Starts with an empty update. Parameters are replaced only when supplied, and a null
			// where leaves the builder's default filter untouched.
			Command command = ComponentIosAppEditor.Update(new Parameter[0]);
			if (aParameters != null)
			{
				command.Parameters = aParameters;
			}
			if (where != null)
			{
				command.WhereBuilder = where;
			}
			command.ExecuteNonQuery(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader SelectComponents(DBIndex connection, SqlColumn[] columns, WhereBuilder where = null)
		{
			// The filter is optional, and the open reader goes back to the caller to consume.
			Command command = ComponentIosAppEditor.Select(columns);
			if (where != null)
			{
				command.WhereBuilder = where;
			}
			return command.ExecuteDataReader(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Parameter[] BuildParametersFromRecord(DBIndex connection, long componentId, long componentIDCopy)
		{
			// Loads the editor row with id componentId and builds insert parameters for
			// componentIDCopy. Those parameters keep the row's local status and apply no
			// overrides. First throws InvalidOperationException when no row matches.
			return BuildComponentParameters(SelectComponents(connection, null, ComponentIosAppEditor.ComponentID == componentId).Read().ToArray<DataReaderItem>().First<DataReaderItem>(), componentIDCopy, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Parameter[] BuildTagParameters(long componentId, ETagType type, string strLocalStatus = "")
		{
			// Counterpart to BuildTagFilter for writing a Tag row. It takes a numeric id, fixes
			// RepeatStatus at 0 and defaults the local status to an empty string.
			return new Parameter[]
			{
				Tag.Id == componentId,
				Tag.PlanID == 0,
				Tag.GroupID == 0,
				Tag.DataTypes == 73,
				Tag.Tags == (int)type,
				Tag.LocalStatus == strLocalStatus,
				Tag.RepeatStatus == 0
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int MarkEditorTagByIdList(DBIndex connection, List<long> componentIds)
		{
			// Performs the same EditorTag-to-3 update as MarkEditorTagByIds.
			Command command = ComponentIosAppEditor.Update(new Parameter[]
			{
				ComponentIosAppEditor.EditorTag == 3
			});
			command.WhereBuilder = (ComponentIosAppEditor.ComponentID == componentIds.ToArray());
			return command.ExecuteNonQuery(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int InsertComponentFromReader(DBIndex connection, DataReaderItem dataReaderItem, long componentId, Dictionary<SqlColumn, object> appParameters = null)
		{
			// Inserts a copy of the row under componentId, keeping the row's own local status.
			return ComponentIosAppEditor.Insert(BuildComponentParameters(dataReaderItem, componentId, null, appParameters)).ExecuteNonQuery(connection);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command CreateInsertCommand(DataReaderItem dataReaderItem, long componentId, string localStatus = null, Dictionary<SqlColumn, object> appParameters = null)
		{
			// Builds the same insert as InsertComponentWithStatus but returns it unexecuted, so
			// the caller chooses when and on which connection it runs.
			return ComponentIosAppEditor.Insert(BuildComponentParameters(dataReaderItem, componentId, localStatus, appParameters));
		}
	}
}
