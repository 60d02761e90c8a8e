/*
 * Builds and runs commands against the ComponentAndroidAppEditor table, and builds parameter sets
 * for Tag rows. Rows read from the editor table feed BuildComponentValues, which copies each
 * column into insert values and lets an overrides map replace a fixed subset of them; the insert
 * helpers wrap it and either run the insert or hand it back. Other methods mark or delete editor
 * rows by id list, copy a ComponentAndroidApp row over an editor row, and select with an optional
 * filter. Every method that executes a command takes the DBIndex to run it on, and the rest return
 * an unexecuted Command or parameter array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan;
using static Prilarix.Data.V3.HuiChuan;

namespace ComponentData2
{
	internal class ComponentQueries
	{
		/// <summary>
		/// Builds a filter locating the Tag row for an editor row: id, local status and repeat
		/// status come from the row, tag kind from tagType, with data type fixed at 71 and group
		/// and plan fixed at zero.
		/// </summary>
		public static Parameter[] BuildTagFilter(DataReaderItem item, ETagType tagType)
		{
			return new Parameter[]
			{
				Tag.Id == (string)item[ComponentAndroidAppEditor.ComponentID],
				Tag.DataTypes == 71,
				Tag.Tags == (int)tagType,
				Tag.LocalStatus == (string)item[ComponentAndroidAppEditor.LocalStatus],
				Tag.RepeatStatus == (string)item[ComponentAndroidAppEditor.Repeat],
				Tag.GroupID == 0,
				Tag.PlanID == 0
			};
		}

		/// <summary>
		/// Selects the given columns from the editor table with an inner join to ComponentList on
		/// component id, so editor rows lacking a ComponentList entry are left out; columns must
		/// not be null, because ToArray throws on a null list.
		/// </summary>
		public static Command BuildSelectWithComponentListJoin(List<SqlColumn> columns)
		{
			Command command = ComponentAndroidAppEditor.Select(columns.ToArray<SqlColumn>());
			command.InnerJoin(ComponentList, new ColumnPair[]
			{
				new ColumnPair(ComponentAndroidAppEditor.ComponentID, ComponentList.ComponentId)
			});
			return command;
		}

		/// <summary>
		/// Sets EditorTag to 3 on editor rows whose ComponentID matches the id array and returns
		/// the affected row count reported by ExecuteNonQuery.
		/// </summary>
		public static int SetEditorTagForIds(DBIndex db, List<long> ids)
		{
			Command command = ComponentAndroidAppEditor.Update(new Parameter[]
			{
				ComponentAndroidAppEditor.EditorTag == 3
			});
			command.WhereBuilder = (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == ids.ToArray());
			return command.ExecuteNonQuery(db);
		}

		/// <summary>
		/// Deletes editor rows whose ComponentID matches the id array, returning the affected row
		/// count.
		/// </summary>
		public static int DeleteComponentsByIds(DBIndex db, List<long> ids)
		{
			return ComponentAndroidAppEditor.Delete((WhereBuilder)(ComponentAndroidAppEditor.ComponentID == ids.ToArray())).ExecuteNonQuery(db);
		}

		/// <summary>
		/// Inserts a copy of an editor row under componentId; a null localStatus keeps the row's
		/// own local status.
		/// </summary>
		public static int InsertComponent(DBIndex db, DataReaderItem item, long componentId, string localStatus, Dictionary<SqlColumn, object> overrides = null)
		{
			return ComponentAndroidAppEditor.Insert(BuildComponentValues(item, componentId, localStatus, overrides)).ExecuteNonQuery(db);
		}

		/// <summary>
		/// Produces insert values for the editor table from an editor reader row, giving it
		/// componentId and always setting EditorTag to 1.
		/// </summary>
		public static Parameter[] BuildComponentValues(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
		{
			// Re-keys the overrides by their underlying Column so lookups use the editor table's
			// own columns; two SqlColumns sharing one Column make ToDictionary throw, and keys for
			// any column not looked up below are ignored.
			Dictionary<Column, object> dictionary = (overrides == null) ? null : overrides.ToDictionary((KeyValuePair<SqlColumn, object> pair) => pair.Key.Column, (KeyValuePair<SqlColumn, object> pair) => pair.Value);
			// The row's LocalStatus is the default, replaced only when the caller passes a
			// non-null localStatus; an empty string still counts as a replacement.
			string text = (string)item[ComponentAndroidAppEditor.LocalStatus];
			if (localStatus != null)
			{
				text = localStatus;
			}
			// Each TryGetValue overwrites obj, so every overridden column reads the value from its
			// own successful lookup.
			object obj = "";
			// Only ComponentLevel, ComponentBindings, Appid, Channelid, Apppackagename, Apppic and
			// MaterialLibRelations consult the overrides, passing the value through
			// MyConvert.ToString; for example an Appid override replaces the row's Appid while
			// Appname is always copied from the row.
			return new Parameter[]
			{
				ComponentAndroidAppEditor.ComponentID == componentId,
				ComponentAndroidAppEditor.ComponentTemplateId == (string)item[ComponentAndroidAppEditor.ComponentTemplateId],
				ComponentAndroidAppEditor.ComponentLevel == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.ComponentLevel, out obj)) ? MyConvert.ToString(obj) : (string)item[ComponentAndroidAppEditor.ComponentLevel]),
				ComponentAndroidAppEditor.ComponentBindings == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.ComponentBindings, out obj)) ? MyConvert.ToString(obj) : (string)item[ComponentAndroidAppEditor.ComponentBindings]),
				ComponentAndroidAppEditor.Desc == (string)item[ComponentAndroidAppEditor.Desc],
				ComponentAndroidAppEditor.Tag1 == (string)item[ComponentAndroidAppEditor.Tag1],
				ComponentAndroidAppEditor.Tag2 == (string)item[ComponentAndroidAppEditor.Tag2],
				ComponentAndroidAppEditor.Appid == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.Appid, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppEditor.Appid])),
				ComponentAndroidAppEditor.Channelid == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.Channelid, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppEditor.Channelid])),
				ComponentAndroidAppEditor.Apppackagename == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.Apppackagename, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppEditor.Apppackagename])),
				ComponentAndroidAppEditor.Appname == (string)item[ComponentAndroidAppEditor.Appname],
				ComponentAndroidAppEditor.Apppic == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.Apppic, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppEditor.Apppic])),
				ComponentAndroidAppEditor.Appdownloadurl == (string)item[ComponentAndroidAppEditor.Appdownloadurl],
				ComponentAndroidAppEditor.Appversionname == (string)item[ComponentAndroidAppEditor.Appversionname],
				ComponentAndroidAppEditor.Appdeveloper == (string)item[ComponentAndroidAppEditor.Appdeveloper],
				ComponentAndroidAppEditor.Appprivacy == (string)item[ComponentAndroidAppEditor.Appprivacy],
				ComponentAndroidAppEditor.Apppermission == (string)item[ComponentAndroidAppEditor.Apppermission],
				ComponentAndroidAppEditor.MaterialLibRelations == ((dictionary != null && dictionary.TryGetValue(ComponentAndroidAppEditor.MaterialLibRelations, out obj)) ? MyConvert.ToString(obj) : ((string)item[ComponentAndroidAppEditor.MaterialLibRelations])),
				ComponentAndroidAppEditor.Pause == (string)item[ComponentAndroidAppEditor.Pause],
				ComponentAndroidAppEditor.Status == (string)item[ComponentAndroidAppEditor.Status],
				ComponentAndroidAppEditor.EditorTag == 1,
				ComponentAndroidAppEditor.NegativeReason == (string)item[ComponentAndroidAppEditor.NegativeReason],
				ComponentAndroidAppEditor.LocalStatus == text,
				ComponentAndroidAppEditor.Repeat == (string)item[ComponentAndroidAppEditor.Repeat]
			};
		}

		/// <summary>
		/// Builds an unexecuted update that overwrites the editor row with id componentId using a
		/// ComponentAndroidApp row's values. ComponentID itself is also set from the app row, so
		/// the editor row takes the app row's id. Pause and Status are parsed to short with 0 as
		/// fallback, EditorTag is reset to 0 and LocalStatus is cleared.
		/// </summary>
		public static Command BuildComponentUpdateFromApp(DataReaderItem item, long componentId)
		{
			Command command = ComponentAndroidAppEditor.Update(new Parameter[]
			{
				ComponentAndroidAppEditor.ComponentID == (string)item[ComponentAndroidApp.ComponentID],
				ComponentAndroidAppEditor.ComponentTemplateId == (string)item[ComponentAndroidApp.ComponentTemplateId],
				ComponentAndroidAppEditor.ComponentLevel == (string)item[ComponentAndroidApp.ComponentLevel],
				ComponentAndroidAppEditor.ComponentBindings == (string)item[ComponentAndroidApp.ComponentBindings],
				ComponentAndroidAppEditor.Desc == (string)item[ComponentAndroidApp.Desc],
				ComponentAndroidAppEditor.Tag1 == (string)item[ComponentAndroidApp.Tag1],
				ComponentAndroidAppEditor.Tag2 == (string)item[ComponentAndroidApp.Tag2],
				ComponentAndroidAppEditor.Appid == (string)item[ComponentAndroidApp.Appid],
				ComponentAndroidAppEditor.Channelid == (string)item[ComponentAndroidApp.Channelid],
				ComponentAndroidAppEditor.Apppackagename == (string)item[ComponentAndroidApp.Apppackagename],
				ComponentAndroidAppEditor.Appname == (string)item[ComponentAndroidApp.Appname],
				ComponentAndroidAppEditor.Apppic == (string)item[ComponentAndroidApp.Apppic],
				ComponentAndroidAppEditor.Appdownloadurl == (string)item[ComponentAndroidApp.Appdownloadurl],
				ComponentAndroidAppEditor.Appversionname == (string)item[ComponentAndroidApp.Appversionname],
				ComponentAndroidAppEditor.Appdeveloper == (string)item[ComponentAndroidApp.Appdeveloper],
				ComponentAndroidAppEditor.Appprivacy == (string)item[ComponentAndroidApp.Appprivacy],
				ComponentAndroidAppEditor.Apppermission == (string)item[ComponentAndroidApp.Apppermission],
				ComponentAndroidAppEditor.MaterialLibRelations == (string)item[ComponentAndroidApp.MaterialLibRelations],
				ComponentAndroidAppEditor.NegativeReason == (string)item[ComponentAndroidApp.NegativeReason],
				ComponentAndroidAppEditor.Pause == MyConvert.ToShort((string)item[ComponentAndroidApp.Pause], 0),
				ComponentAndroidAppEditor.Status == MyConvert.ToShort((string)item[ComponentAndroidApp.Status], 0),
				ComponentAndroidAppEditor.EditorTag == 0,
				ComponentAndroidAppEditor.LocalStatus == ""
			});
			command.WhereBuilder = (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == componentId);
			return command;
		}

		/// <summary>
		/// Runs an update whose parameters and filter come entirely from the caller; the command
		/// starts with no parameters and keeps them only if parameters is null, and the affected
		/// row count is discarded.
		/// </summary>
		public static void UpdateComponents(DBIndex db, WhereBuilder where, params Parameters[] parameters)
		{
			Command command = ComponentAndroidAppEditor.Update(Array.Empty<Parameter>());
			if (parameters != null)
			{
				command.Parameters = parameters;
			}
			if (where != null)
			{
				command.WhereBuilder = where;
			}
			command.ExecuteNonQuery(db);
		}

		/// <summary>
		/// Selects the given columns from the editor table, adding the filter only when one is
		/// supplied.
		/// </summary>
		public static DataReader SelectComponents(DBIndex db, SqlColumn[] columns, WhereBuilder where = null)
		{
			Command command = ComponentAndroidAppEditor.Select(columns);
			if (where != null)
			{
				command.WhereBuilder = where;
			}
			return command.ExecuteDataReader(db);
		}

		/// <summary>
		/// Reads the editor row with ComponentID sourceId and builds insert values for copying it
		/// under componentId, keeping its local status and applying no overrides; First throws
		/// InvalidOperationException when no such row exists.
		/// </summary>
		public static Parameter[] BuildComponentValuesById(DBIndex db, long sourceId, long componentId)
		{
			return BuildComponentValues(SelectComponents(db, null, (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == sourceId)).Read().ToArray<DataReaderItem>().First<DataReaderItem>(), componentId, null, null);
		}

		/// <summary>
		/// Builds values for a new Tag row with RepeatStatus 0, unlike BuildTagFilter, which takes
		/// the repeat status from the editor row; localStatus defaults to an empty string.
		/// </summary>
		public static Parameter[] BuildTagValues(long id, ETagType tagType, string localStatus = "")
		{
			return new Parameter[]
			{
				Tag.Id == id,
				Tag.PlanID == 0,
				Tag.GroupID == 0,
				Tag.DataTypes == 71,
				Tag.Tags == (int)tagType,
				Tag.LocalStatus == localStatus,
				Tag.RepeatStatus == 0
			};
		}

		/// <summary>
		/// Performs the same update as SetEditorTagForIds, EditorTag set to 3 for the matching ids,
		/// returning the affected count.
		/// </summary>
		public static int SetEditorTagForIdList(DBIndex db, List<long> ids)
		{
			Command command = ComponentAndroidAppEditor.Update(new Parameter[]
			{
				ComponentAndroidAppEditor.EditorTag == 3
			});
			command.WhereBuilder = (WhereBuilder)(ComponentAndroidAppEditor.ComponentID == ids.ToArray());
			return command.ExecuteNonQuery(db);
		}

		/// <summary>
		/// Inserts a copy of the reader row under componentId, always keeping the row's own local
		/// status while still applying overrides.
		/// </summary>
		public static int InsertComponentFromReader(DBIndex db, DataReaderItem item, long componentId, Dictionary<SqlColumn, object> overrides = null)
		{
			return ComponentAndroidAppEditor.Insert(BuildComponentValues(item, componentId, null, overrides)).ExecuteNonQuery(db);
		}

		/// <summary>
		/// Returns the insert command without running it, so the caller decides when and on which
		/// DBIndex it executes.
		/// </summary>
		public static Command CreateInsertComponentCommand(DataReaderItem item, long componentId, string localStatus = null, Dictionary<SqlColumn, object> overrides = null)
		{
			return ComponentAndroidAppEditor.Insert(BuildComponentValues(item, componentId, localStatus, overrides));
		}
	}
}
