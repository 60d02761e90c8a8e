/*
 * Static helpers that build and run Prilarix V3 commands against the component goods hologram
 * editor table, plus parameter arrays for the tag table. An editor row read as a DataReaderItem
 * goes into BuildInsertParameters, which the insert helpers and LoadEditorParameters all reuse, so
 * the copied columns and the Add editor tag are set in one place. Methods that take a DBIndex run
 * their command there; most return the affected row count, while UpdateEditorRows discards it and
 * SelectEditorRows returns a reader. SelectEditorWithComponents, BuildEditorUpdateFromComponent
 * and CreateInsertCommand return commands that have not been run. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace GoodsHologramEditorData;

/// <summary>
/// Holds only static members, so callers never need an instance.
/// </summary>
internal class ComponentEditorQueries
{
    /// <summary>
    /// Builds tag-table parameters from an editor row. The tag Id, LocalStatus and RepeatStatus
    /// come from the row's ComponentID, LocalStatus and Repeat columns through string casts, so the
    /// cast fails if one of those columns holds a value of another type. GroupID and PlanID are
    /// fixed at 0, and the data type is always ComponentGoodsHologram.
    /// </summary>
    static public Prilarix.Data.V3.Parameter[] BuildTagFilter(Prilarix.Data.V3.DataReaderItem aItem, Prilarix.HuiChuan.ETagType aType)
    {
        return new Prilarix.Data.V3.Parameter[]
        {
            Prilarix.Data.V3.HuiChuan.Tag.Id == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID],
            Prilarix.Data.V3.HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsHologram,
            Prilarix.Data.V3.HuiChuan.Tag.Tags == (int)aType,
            Prilarix.Data.V3.HuiChuan.Tag.LocalStatus == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.LocalStatus],
            Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Repeat],
            Prilarix.Data.V3.HuiChuan.Tag.GroupID == 0,
            Prilarix.Data.V3.HuiChuan.Tag.PlanID == 0,
        };
    }

    /// <summary>
    /// Selects the given columns from the editor table with an inner join to ComponentList on
    /// ComponentID = ComponentId, so editor rows that have no matching component list row drop out.
    /// The command is returned without running, so the caller can still add a where clause.
    /// </summary>
    static public Prilarix.Data.V3.Command SelectEditorWithComponents(List<Prilarix.Data.V3.SqlColumn> aSqlColumns)
    {
        var aCommand = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Select(aSqlColumns.ToArray());
        aCommand.InnerJoin(Prilarix.Data.V3.HuiChuan.ComponentList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
        return aCommand;
    }

    /// <summary>
    /// Sets EditorTag to ETagType.Update on the editor rows whose ComponentID is matched against
    /// the given ids, and returns the affected row count.
    /// </summary>
    static public int MarkEditorsRemoved(Prilarix.Data.V3.DBIndex aDBIndex, List<long> aComponentID)
    {
        var aCommand = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Update(new Prilarix.Data.V3.Parameter[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Update
        });
        // ToArray takes a snapshot of the list, so later changes to the caller's list do not reach
        // this command.
        aCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == aComponentID.ToArray();
        return aCommand.ExecuteNonQuery(aDBIndex);
    }

    /// <summary>
    /// Deletes the editor rows whose ComponentID is matched against the given ids, and returns the
    /// affected row count.
    /// </summary>
    static public int DeleteEditorsByIds(Prilarix.Data.V3.DBIndex aDBIndex, List<long> aComponentID)
    {
        return Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Delete(Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == aComponentID.ToArray()).ExecuteNonQuery(aDBIndex);
    }

    /// <summary>
    /// Inserts one editor row built by BuildInsertParameters. A null aLocalStatus keeps the source
    /// row's LocalStatus, and aColumnValue can override the level, bindings and first picture URL.
    /// </summary>
    static public int InsertEditorRecord(Prilarix.Data.V3.DBIndex aDBIndex, Prilarix.Data.V3.DataReaderItem aItem, long aComponentID, string? aLocalStatus, Dictionary<Prilarix.Data.V3.SqlColumn, object>? aColumnValue = null)
    {
        return Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Insert(BuildInsertParameters(aItem, aComponentID, aLocalStatus, aColumnValue)).ExecuteNonQuery(aDBIndex);
    }

    /// <summary>
    /// Copies an editor row into insert parameters under a new ComponentID. The ComponentID comes
    /// from aComponentID and EditorTag is always set to Add. Only ComponentLevel, ComponentBindings
    /// and Image_url_picture_1 read aColumnValue; any other key is ignored. For example, an
    /// override of ComponentLevel to "3" on a row whose level is 1 gives level 3 through
    /// MyConvert.ToInt.
    /// </summary>
    static public Prilarix.Data.V3.Parameter[] BuildInsertParameters(Prilarix.Data.V3.DataReaderItem aItem, long aComponentID, string? aLocalStatus = null, Dictionary<Prilarix.Data.V3.SqlColumn, object>? aColumnValue = null)
    {
        Dictionary<Prilarix.Data.V3.Column, object>? dicColumnValue = null;
        if (aColumnValue != null)
        {
            // The keys are turned from SqlColumn into their Column, because the lookups below use
            // editor-table Column values. ToDictionary throws if two SqlColumns map to the same
            // Column.
            dicColumnValue = aColumnValue.ToDictionary(v => v.Key.Column, v => v.Value);
        }

        // The LocalStatus defaults to the source row's value. Any non-null argument, including an
        // empty string, replaces it.
        string aflocalStatus = (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.LocalStatus];
        if (aLocalStatus != null) 
        {
            aflocalStatus = aLocalStatus;
        }
        // aTemp is the shared out target for the three TryGetValue calls below. It is read only
        // after a successful lookup, so this initial value never reaches a parameter.
        object aTemp = "";
        return new Prilarix.Data.V3.Parameter[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == aComponentID,
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentTemplateId == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentTemplateId],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentLevel == ( dicColumnValue != null && dicColumnValue.TryGetValue(Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentLevel, out aTemp) ? Prilarix.Common.MyConvert.ToInt(aTemp) : (int)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentLevel]),
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentBindings == ( dicColumnValue != null && dicColumnValue.TryGetValue(Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentBindings, out aTemp) ? Prilarix.Common.MyConvert.ToString(aTemp) : (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentBindings]),
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Image_url_picture_1 == ( dicColumnValue != null && dicColumnValue.TryGetValue(Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Image_url_picture_1, out aTemp) ? Prilarix.Common.MyConvert.ToString(aTemp) : (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Image_url_picture_1]),
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_1 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_1],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_2 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_2],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_3 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_3],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_4 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_4],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_5 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_5],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Url_link_1 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Url_link_1],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Pause == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Pause],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Status == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Status],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Add,
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.NegativeReason == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.NegativeReason],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.LocalStatus == aflocalStatus,
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Repeat == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Repeat],
        };
    }

    /// <summary>
    /// Builds an update that overwrites the editor row keyed by aComponentID with the columns of a
    /// ComponentGoodsHologram row. EditorTag is reset to Default and LocalStatus to an empty
    /// string. Pause and Status are read as strings and turned into shorts by MyConvert.ToShort.
    /// ComponentLevel is written as a string here, while BuildInsertParameters writes it as an int.
    /// </summary>
    static public Prilarix.Data.V3.Command BuildEditorUpdateFromComponent(Prilarix.Data.V3.DataReaderItem aItem, long aComponentID)
    {
        var aCommand = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Update(new Prilarix.Data.V3.Parameter[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.ComponentID],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentTemplateId == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.ComponentTemplateId],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentLevel == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.ComponentLevel],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentBindings == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.ComponentBindings],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Image_url_picture_1 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Image_url_picture_1],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Image_id_picture_1 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Image_id_picture_1],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_1 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Text_text_1],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_2 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Text_text_2],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_3 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Text_text_3],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_4 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Text_text_4],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Text_text_5 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Text_text_5],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Url_link_1 == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Url_link_1],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.NegativeReason == (string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.NegativeReason],
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Pause == Prilarix.Common.MyConvert.ToShort((string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Pause]),
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Status == Prilarix.Common.MyConvert.ToShort((string)aItem[Prilarix.Data.V3.HuiChuan.ComponentGoodsHologram.Status]),
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Default,
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.LocalStatus == "",
        });
        // The filter uses the aComponentID argument, while the ComponentID value set above comes
        // from the source row. When the two differ, the matched editor row takes the source row's
        // ID.
        aCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == aComponentID;

        return aCommand;
    }

    /// <summary>
    /// Starts from an update with no parameters and applies only what is supplied. A null aWhere
    /// leaves the command's own where clause in place. Because of params, a call with no parameter
    /// arguments passes an empty array, not null, so Parameters is still assigned. The affected row
    /// count is dropped.
    /// </summary>
    static public void UpdateEditorRows(Prilarix.Data.V3.DBIndex aDBIndex, Prilarix.Data.V3.WhereBuilder? aWhere, params Prilarix.Data.V3.Parameters[]? aParameters)
    {
        var aCommand = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Update();
        if (aParameters != null)
        {
            aCommand.Parameters = aParameters;
        }
        if (aWhere != null)
        {
            aCommand.WhereBuilder = aWhere;
        }
        aCommand.ExecuteNonQuery(aDBIndex);
    }

    /// <summary>
    /// Runs a select of the given columns on the editor table and returns the reader. A null aWhere
    /// leaves the command unfiltered by this method.
    /// </summary>
    static public Prilarix.Data.V3.DataReader SelectEditorRows(Prilarix.Data.V3.DBIndex aDBIndex, Prilarix.Data.V3.SqlColumn[] aSqlColumns, Prilarix.Data.V3.WhereBuilder? aWhere = null)
    {
        var aCommand = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Select(aSqlColumns);
        if (aWhere != null)
        {
            aCommand.WhereBuilder = aWhere;
        }
        return aCommand.ExecuteDataReader(aDBIndex);
    }

    static public Prilarix.Data.V3.Parameter[] LoadEditorParameters(Prilarix.Data.V3.DBIndex aDBIndex, long aSrcComponentID, long aComponentID)
    {
        // Reads every editor row for the source ID into an array. First throws
        // InvalidOperationException when there is none, and when there are several, only the first
        // is used.
        var aDataReader = SelectEditorRows(aDBIndex, null, Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == aSrcComponentID ).Read().ToArray();
        // Passes no LocalStatus and no overrides, so the result is the source row's values under
        // aComponentID with EditorTag set to Add.
        return BuildInsertParameters(aDataReader.First(), aComponentID);
    }

    #region OLD

    /// <summary>
    /// Tag parameters keyed by a long ID instead of a row. LocalStatus comes from the argument,
    /// defaulting to an empty string, and RepeatStatus is fixed at 0 instead of being read from a
    /// Repeat column.
    /// </summary>
    static public Prilarix.Data.V3.Parameter[] BuildTagParametersById(long aComponentID, Prilarix.HuiChuan.ETagType aType, string aLocalStatus = "")
    {
        return new Prilarix.Data.V3.Parameter[]
        {
            Prilarix.Data.V3.HuiChuan.Tag.Id == aComponentID,
            Prilarix.Data.V3.HuiChuan.Tag.PlanID == 0,
            Prilarix.Data.V3.HuiChuan.Tag.GroupID == 0,
            Prilarix.Data.V3.HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentGoodsHologram,
            Prilarix.Data.V3.HuiChuan.Tag.Tags == (int)aType,
            Prilarix.Data.V3.HuiChuan.Tag.LocalStatus == aLocalStatus,
            Prilarix.Data.V3.HuiChuan.Tag.RepeatStatus == 0,
        };
    }

    /// <summary>
    /// Builds the same EditorTag = Update command as MarkEditorsRemoved and returns the affected
    /// row count.
    /// </summary>
    static public int MarkEditorsRemovedByIds(Prilarix.Data.V3.DBIndex aDBIndex, List<long> aComponentID)
    {
        var aCommand = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Update(new Prilarix.Data.V3.Parameter[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.EditorTag == (short)Prilarix.HuiChuan.ETagType.Update
        });
        aCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.ComponentID == aComponentID.ToArray();
        return aCommand.ExecuteNonQuery(aDBIndex);
    }

    /// <summary>
    /// Passes null as the local status, so the inserted row keeps the source row's LocalStatus.
    /// </summary>
    static public int InsertEditorRecordWithoutLocal(Prilarix.Data.V3.DBIndex aDBIndex, Prilarix.Data.V3.DataReaderItem aItem, long aComponentID, Dictionary<Prilarix.Data.V3.SqlColumn, object>? aColumnValue = null)
    {
        return Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Insert(BuildInsertParameters(aItem, aComponentID, null, aColumnValue)).ExecuteNonQuery(aDBIndex);
    }

    /// <summary>
    /// Returns the insert command without running it, so the caller chooses when to run it and on
    /// which DBIndex.
    /// </summary>
    static public Prilarix.Data.V3.Command CreateInsertCommand(Prilarix.Data.V3.DataReaderItem aItem, long aComponentID, string? aLocalStatus = null, Dictionary<Prilarix.Data.V3.SqlColumn, object>? aColumnValue = null)
    {
        return Prilarix.Data.V3.HuiChuan.ComponentGoodsHologramEditor.Insert(BuildInsertParameters(aItem, aComponentID, aLocalStatus, aColumnValue));
    }

    #endregion
}
