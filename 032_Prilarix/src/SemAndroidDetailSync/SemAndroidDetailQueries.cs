/*
 * Builds, and in some cases runs, data-layer statements that put Android detail rows into the
 * SEMSeniorAndroidDetailEditor table, refresh or flag them there, and write matching Tag rows.
 * Field values come from DataReaderItem rows read elsewhere: rows of the editor table itself, rows
 * of SEMSeniorAndroidDetail, or rows joined with IdeaList. BuildDetailParameters turns one editor
 * row into insert values, and every row-based insert helper goes through it. Only the methods that
 * take a DBIndex touch the database; the rest build Parameter arrays or unexecuted Command objects
 * for the caller to run. The class keeps no state, so no call depends on another having run first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace SemAndroidDetailSync;

/// <summary>
/// Holds static helpers only, with no fields. Every method carries NoInlining, which stops the JIT
/// from inlining it, so each one keeps its own stack frame.
/// </summary>
internal class SemAndroidDetailQueries
{
    /// <summary>
    /// Builds the value list for a Tag row from a joined reader row. The id, local status and
    /// repeat flag come from editor columns, and the group and plan ids come from IdeaList columns,
    /// so the item must come from a query that carries both, such as one built by
    /// SelectIdeasJoined. The reader values are all cast to string here, whereas BuildTagValues
    /// passes the same Tag columns as longs. DataTypes is fixed at 19 in both builders, so tag rows
    /// made either way share that value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildTagParameters(DataReaderItem                                       item,
                                                 Prilarix.HuiChuan.ETagType                                 tagType)
    {
        // The tag type enum is stored as its int value, and the editor row's Repeat value goes
        // into Tag.RepeatStatus.
        return new Parameter[]
        {
            Tag.Id == (string)item[SEMSeniorAndroidDetailEditor.IdeaId],
            Tag.DataTypes == 19,
            Tag.Tags == (int)tagType,
            Tag.LocalStatus == (string)item[SEMSeniorAndroidDetailEditor.LocalStatus],
            Tag.RepeatStatus == (string)item[SEMSeniorAndroidDetailEditor.Repeat],
            Tag.GroupID == (string)item[IdeaList.GroupId],
            Tag.PlanID == (string)item[IdeaList.PlanId]
        };
    }

    /// <summary>
    /// Returns, without running it, a select of the given columns from the editor table
    /// inner-joined to IdeaList on IdeaId. An editor row with no matching IdeaList row drops out of
    /// the result, and so does an IdeaList row with no editor row. The list is turned into an array
    /// at call time, and a null list fails at that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command SelectIdeasJoined(List<SqlColumn>                                 columns)
    {
        // The caller's columns may mix editor and IdeaList columns, because the join below makes
        // both tables available to the select.
        Command command = SEMSeniorAndroidDetailEditor.Select(columns.ToArray());
        command.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(SEMSeniorAndroidDetailEditor.IdeaId, IdeaList.IdeaId) });
        // The command goes back unexecuted, so the caller can set a WhereBuilder before running
        // it.
        return command;
    }

    /// <summary>
    /// Sets EditorTag to 3 on every editor row whose IdeaId is in ideaIds and returns
    /// ExecuteNonQuery's result. Elsewhere in this class, BuildDetailParameters writes EditorTag as
    /// 1, and both the refresh-from-source updates and the insert-select copy write it as 0. Within
    /// this class, only this method writes 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int UpdateEditorTagByIds(DBIndex                                          dbIndex,
                                           List<long>                                       ideaIds)
    {
        // EditorTag is the only column in the SET list, so all other columns keep their stored
        // values.
        Command command =
            SEMSeniorAndroidDetailEditor.Update(new Parameter[]
            {
                SEMSeniorAndroidDetailEditor.EditorTag == 3
            });
        // Comparing the column with an array of ids filters on membership. For example, ids {5, 9}
        // touch only the rows whose IdeaId is 5 or 9.
        command.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ideaIds.ToArray();
        return command.ExecuteNonQuery(dbIndex);
    }

    /// <summary>
    /// Deletes every editor row whose IdeaId is in ideaIds, using the same array filter as
    /// UpdateEditorTagByIds, and returns ExecuteNonQuery's result. Tag rows are left as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int DeleteByIds(DBIndex                                                   dbIndex,
                                  List<long>                                                ideaIds)
    {
        // Delete takes its filter as an argument, so no separate WhereBuilder step is needed
        // before running it.
        return SEMSeniorAndroidDetailEditor
               .Delete(SEMSeniorAndroidDetailEditor.IdeaId == ideaIds.ToArray())
               .ExecuteNonQuery(dbIndex);
    }

    /// <summary>
    /// Inserts one editor row built by BuildDetailParameters and runs the insert at once. The item
    /// is an editor-table row, ideaId becomes the new row's IdeaId, and a non-null localStatus
    /// replaces the row's own status. CreateInsertDetailCommand builds the same statement without
    /// running it, so the two take the same arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int InsertDetail(DBIndex                                                  dbIndex,
                                   DataReaderItem                                           item,
                                   long                                                     ideaId,
                                   string                                                   localStatus,
                                   Dictionary<SqlColumn, object>                            overrides = null)
    {
        // Parameters are built before the insert runs, so an exception while building them, such
        // as from duplicate override columns, stops before anything is written.
        return SEMSeniorAndroidDetailEditor
               .Insert(BuildDetailParameters(item, ideaId, localStatus, overrides))
               .ExecuteNonQuery(dbIndex);
    }

    /// <summary>
    /// Builds the same insert as InsertDetail but returns it unexecuted, so the caller picks the
    /// DBIndex and the moment it runs. The reader row is read during this call, while the
    /// parameters are built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command CreateInsertDetailCommand(DataReaderItem                                  item,
                                                    long                                            ideaId,
                                                    string                                          localStatus,
                                                    Dictionary<SqlColumn, object>                   overrides = null)
    {
        return SEMSeniorAndroidDetailEditor
               .Insert(BuildDetailParameters(item, ideaId, localStatus, overrides));
    }

    /// <summary>
    /// Turns one editor-table row into the full value list for inserting it under ideaId. Nineteen
    /// fields can be replaced through overrides: Targeturl, the six Pic images, Appid, Channelid,
    /// Appname, Packagename, Apppic, Appdownloadurl, Appdetailurl, Appversionname, Appdeveloper,
    /// Appprivacy, Apppermission and MaterialLibRelations. All other fields come straight from the
    /// item, and overrides for any other column are never looked up. EditorTag is fixed at 1, and
    /// State comes from BTag.GetEffectStatus for ideas, whatever the source row held.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildDetailParameters(DataReaderItem                                  item,
                                                    long                                            ideaId,
                                                    string                                          localStatus = null,
                                                    Dictionary<SqlColumn, object>                   overrides = null)
    {
        // Overrides arrive keyed by SqlColumn and are rekeyed by their Column for lookup. If two
        // keys share one Column, ToDictionary throws. With null overrides, overrideValues stays
        // null, and each field below checks for that before any lookup.
        Dictionary<Column, object> overrideValues = null;
        if (overrides != null)
            overrideValues = overrides.ToDictionary(pair => pair.Key.Column, pair => pair.Value);
        // The status starts as the row's own LocalStatus, and only a non-null localStatus replaces
        // it. For example, a row with status A keeps A when localStatus is null, but gets an empty
        // status when localStatus is "".
        string status = (string)item[SEMSeniorAndroidDetailEditor.LocalStatus];
        if (localStatus != null)
            status = localStatus;
        // One variable serves every TryGetValue below. Each lookup sets it before the ternary
        // reads it, so this initial value never reaches a parameter.
        object value = "";
        // Each overridable field uses the override when one is present, passed through
        // MyConvert.ToString; otherwise it uses the item's value cast to string. For example,
        // overrides holding only Appname replace Appname, while Packagename and the other
        // overridable fields keep the values read from the row.
        return new Parameter[]
        {
            SEMSeniorAndroidDetailEditor.IdeaId == ideaId,
            SEMSeniorAndroidDetailEditor.Title == (string)item[SEMSeniorAndroidDetailEditor.Title],
            SEMSeniorAndroidDetailEditor.Showurl == (string)item[SEMSeniorAndroidDetailEditor.Showurl],
            SEMSeniorAndroidDetailEditor.Targeturl == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Targeturl, out value) ?
                                                           MyConvert.ToString(value) :
                                                           (string)item[SEMSeniorAndroidDetailEditor.Targeturl]),
            SEMSeniorAndroidDetailEditor.Pic1img == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Pic1img, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Pic1img]),
            SEMSeniorAndroidDetailEditor.Pic2img == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Pic2img, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Pic2img]),
            SEMSeniorAndroidDetailEditor.Pic3img == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Pic3img, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Pic3img]),
            SEMSeniorAndroidDetailEditor.Pic4img == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Pic4img, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Pic4img]),
            SEMSeniorAndroidDetailEditor.Pic5img == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Pic5img, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Pic5img]),
            SEMSeniorAndroidDetailEditor.Pic6img == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Pic6img, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Pic6img]),
            SEMSeniorAndroidDetailEditor.Appdesc == (string)item[SEMSeniorAndroidDetailEditor.Appdesc],
            SEMSeniorAndroidDetailEditor.Apptag1 == (string)item[SEMSeniorAndroidDetailEditor.Apptag1],
            SEMSeniorAndroidDetailEditor.Apptag2 == (string)item[SEMSeniorAndroidDetailEditor.Apptag2],
            SEMSeniorAndroidDetailEditor.Applongdesc == (string)item[SEMSeniorAndroidDetailEditor.Applongdesc],
            SEMSeniorAndroidDetailEditor.Appid == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appid, out value) ?
                                                       MyConvert.ToString(value) :
                                                       (string)item[SEMSeniorAndroidDetailEditor.Appid]),
            SEMSeniorAndroidDetailEditor.Channelid == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Channelid, out value) ?
                                                           MyConvert.ToString(value) :
                                                           (string)item[SEMSeniorAndroidDetailEditor.Channelid]),
            SEMSeniorAndroidDetailEditor.Appname == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appname, out value) ?
                                                         MyConvert.ToString(value) :
                                                         (string)item[SEMSeniorAndroidDetailEditor.Appname]),
            SEMSeniorAndroidDetailEditor.Packagename == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Packagename, out value) ?
                                                             MyConvert.ToString(value) :
                                                             (string)item[SEMSeniorAndroidDetailEditor.Packagename]),
            SEMSeniorAndroidDetailEditor.Apppic == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Apppic, out value) ?
                                                        MyConvert.ToString(value) :
                                                        (string)item[SEMSeniorAndroidDetailEditor.Apppic]),
            SEMSeniorAndroidDetailEditor.Appdownloadurl == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appdownloadurl, out value) ?
                                                                MyConvert.ToString(value) :
                                                                (string)item[SEMSeniorAndroidDetailEditor.Appdownloadurl]),
            SEMSeniorAndroidDetailEditor.Appdetailurl == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appdetailurl, out value) ?
                                                              MyConvert.ToString(value) :
                                                              (string)item[SEMSeniorAndroidDetailEditor.Appdetailurl]),
            SEMSeniorAndroidDetailEditor.Appversionname == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appversionname, out value) ?
                                                                MyConvert.ToString(value) :
                                                                (string)item[SEMSeniorAndroidDetailEditor.Appversionname]),
            SEMSeniorAndroidDetailEditor.Appdeveloper == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appdeveloper, out value) ?
                                                              MyConvert.ToString(value) :
                                                              (string)item[SEMSeniorAndroidDetailEditor.Appdeveloper]),
            SEMSeniorAndroidDetailEditor.Appprivacy == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Appprivacy, out value) ?
                                                            MyConvert.ToString(value) :
                                                            (string)item[SEMSeniorAndroidDetailEditor.Appprivacy]),
            SEMSeniorAndroidDetailEditor.Apppermission == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.Apppermission, out value) ?
                                                               MyConvert.ToString(value) :
                                                               (string)item[SEMSeniorAndroidDetailEditor.Apppermission]),
            SEMSeniorAndroidDetailEditor.MaterialLibRelations == (overrideValues != null && overrideValues.TryGetValue(SEMSeniorAndroidDetailEditor.MaterialLibRelations, out value) ?
                                                                      MyConvert.ToString(value) :
                                                                      (string)item[SEMSeniorAndroidDetailEditor.MaterialLibRelations]),
            SEMSeniorAndroidDetailEditor.ImageLibRelations == (string)item[SEMSeniorAndroidDetailEditor.ImageLibRelations],
            SEMSeniorAndroidDetailEditor.AppLibRelations == (string)item[SEMSeniorAndroidDetailEditor.AppLibRelations],
            SEMSeniorAndroidDetailEditor.PhoneLibRelation == (string)item[SEMSeniorAndroidDetailEditor.PhoneLibRelation],
            SEMSeniorAndroidDetailEditor.NegativeReason == (string)item[SEMSeniorAndroidDetailEditor.NegativeReason],
            SEMSeniorAndroidDetailEditor.Pause == (string)item[SEMSeniorAndroidDetailEditor.Pause],
            SEMSeniorAndroidDetailEditor.ShowMode == (string)item[SEMSeniorAndroidDetailEditor.ShowMode],
            SEMSeniorAndroidDetailEditor.RepeatTag == (string)item[SEMSeniorAndroidDetailEditor.RepeatTag],
            SEMSeniorAndroidDetailEditor.Repeat == (string)item[SEMSeniorAndroidDetailEditor.Repeat],
            SEMSeniorAndroidDetailEditor.EditorTag == 1,
            SEMSeniorAndroidDetailEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
            SEMSeniorAndroidDetailEditor.LocalStatus == status
        };
    }

    /// <summary>
    /// Refreshes the editor row for ideaId from a row whose columns belong to
    /// SEMSeniorAndroidDetail, not to the editor table, and returns ExecuteNonQuery's result. It
    /// resets EditorTag to 0 and LocalStatus to an empty string. It converts Pause and State to
    /// short and UpdateTime to a DateTime through MyConvert. ShowMode, RepeatTag and Repeat are not
    /// in the SET list, so they keep their stored values. CreateUpdateDetailCommand builds the same
    /// list, so a change to one list needs the same change in the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int UpdateDetailFromReader(DBIndex                                        dbIndex,
                                             DataReaderItem                                 item,
                                             long                                           ideaId)
    {
        // Title and NegativeReason are taken with ToString(), while the other text fields are cast
        // to string. Pause, UpdateTime and State are cast to string first and then converted.
        Command command = SEMSeniorAndroidDetailEditor.Update(new Parameter[]
                                                              {
                                                                  SEMSeniorAndroidDetailEditor.Title ==
                                                                  item[SEMSeniorAndroidDetail
                                                                       .Title].ToString(),
                                                                  SEMSeniorAndroidDetailEditor.Showurl ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Showurl],
                                                                  SEMSeniorAndroidDetailEditor.Targeturl ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Targeturl],
                                                                  SEMSeniorAndroidDetailEditor.Pic1img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic1img],
                                                                  SEMSeniorAndroidDetailEditor.Pic2img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic2img],
                                                                  SEMSeniorAndroidDetailEditor.Pic3img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic3img],
                                                                  SEMSeniorAndroidDetailEditor.Pic4img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic4img],
                                                                  SEMSeniorAndroidDetailEditor.Pic5img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic5img],
                                                                  SEMSeniorAndroidDetailEditor.Pic6img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic6img],
                                                                  SEMSeniorAndroidDetailEditor.Appdesc ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdesc],
                                                                  SEMSeniorAndroidDetailEditor.Apptag1 ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Apptag1],
                                                                  SEMSeniorAndroidDetailEditor.Apptag2 ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Apptag2],
                                                                  SEMSeniorAndroidDetailEditor.Applongdesc ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Applongdesc],
                                                                  SEMSeniorAndroidDetailEditor.Appid ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Appid],
                                                                  SEMSeniorAndroidDetailEditor.Channelid ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Channelid],
                                                                  SEMSeniorAndroidDetailEditor.Appname ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appname],
                                                                  SEMSeniorAndroidDetailEditor.Packagename ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Packagename],
                                                                  SEMSeniorAndroidDetailEditor.Apppic ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Apppic],
                                                                  SEMSeniorAndroidDetailEditor.Appdownloadurl ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdownloadurl],
                                                                  SEMSeniorAndroidDetailEditor.Appdetailurl ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdetailurl],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .Appversionname ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Appversionname],
                                                                  SEMSeniorAndroidDetailEditor.Appdeveloper ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdeveloper],
                                                                  SEMSeniorAndroidDetailEditor.Appprivacy ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appprivacy],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .Apppermission ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Apppermission],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .MaterialLibRelations ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .MaterialLibRelations],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .ImageLibRelations ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .ImageLibRelations],
                                                                  SEMSeniorAndroidDetailEditor.AppLibRelations ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .AppLibRelations],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .PhoneLibRelation ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .PhoneLibRelation],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .NegativeReason ==
                                                                  item[SEMSeniorAndroidDetail
                                                                           .NegativeReason].ToString(),
                                                                  SEMSeniorAndroidDetailEditor.Pause ==
                                                                  MyConvert
                                                                      .ToShort((string)item
                                                                                   [SEMSeniorAndroidDetail
                                                                                        .Pause]),
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .UpdateTime ==
                                                                  MyConvert
                                                                      .ToDateTime((string)item
                                                                                      [SEMSeniorAndroidDetail
                                                                                           .UpdateTime]),
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .EditorTag == 0,
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .LocalStatus == "",
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .State ==
                                                                  MyConvert
                                                                      .ToShort((string)item
                                                                                   [SEMSeniorAndroidDetail
                                                                                        .State])
                                                              });
        // The filter limits the update to this ideaId. If no editor row has that IdeaId, the
        // update matches nothing and no row is created; creating rows is left to the insert
        // helpers.
        command.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ideaId;
        return command.ExecuteNonQuery(dbIndex);
    }

    /// <summary>
    /// Builds the same refresh-from-source update as UpdateDetailFromReader, scoped to ideaId, but
    /// returns it unexecuted so the caller chooses the DBIndex and when to run it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command CreateUpdateDetailCommand(DataReaderItem                                  item,
                                                    long                                            ideaId)
    {
        Command command = SEMSeniorAndroidDetailEditor.Update(new Parameter[]
                                                              {
                                                                  SEMSeniorAndroidDetailEditor.Title ==
                                                                  item[SEMSeniorAndroidDetail
                                                                       .Title].ToString(),
                                                                  SEMSeniorAndroidDetailEditor.Showurl ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Showurl],
                                                                  SEMSeniorAndroidDetailEditor.Targeturl ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Targeturl],
                                                                  SEMSeniorAndroidDetailEditor.Pic1img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic1img],
                                                                  SEMSeniorAndroidDetailEditor.Pic2img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic2img],
                                                                  SEMSeniorAndroidDetailEditor.Pic3img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic3img],
                                                                  SEMSeniorAndroidDetailEditor.Pic4img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic4img],
                                                                  SEMSeniorAndroidDetailEditor.Pic5img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic5img],
                                                                  SEMSeniorAndroidDetailEditor.Pic6img ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Pic6img],
                                                                  SEMSeniorAndroidDetailEditor.Appdesc ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdesc],
                                                                  SEMSeniorAndroidDetailEditor.Apptag1 ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Apptag1],
                                                                  SEMSeniorAndroidDetailEditor.Apptag2 ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Apptag2],
                                                                  SEMSeniorAndroidDetailEditor.Applongdesc ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Applongdesc],
                                                                  SEMSeniorAndroidDetailEditor.Appid ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Appid],
                                                                  SEMSeniorAndroidDetailEditor.Channelid ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Channelid],
                                                                  SEMSeniorAndroidDetailEditor.Appname ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appname],
                                                                  SEMSeniorAndroidDetailEditor.Packagename ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Packagename],
                                                                  SEMSeniorAndroidDetailEditor.Apppic ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Apppic],
                                                                  SEMSeniorAndroidDetailEditor.Appdownloadurl ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdownloadurl],
                                                                  SEMSeniorAndroidDetailEditor.Appdetailurl ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdetailurl],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .Appversionname ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Appversionname],
                                                                  SEMSeniorAndroidDetailEditor.Appdeveloper ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appdeveloper],
                                                                  SEMSeniorAndroidDetailEditor.Appprivacy ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .Appprivacy],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .Apppermission ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .Apppermission],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .MaterialLibRelations ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .MaterialLibRelations],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .ImageLibRelations ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .ImageLibRelations],
                                                                  SEMSeniorAndroidDetailEditor.AppLibRelations ==
                                                                  (string)item
                                                                      [SEMSeniorAndroidDetail
                                                                           .AppLibRelations],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .PhoneLibRelation ==
                                                                  (string)item[SEMSeniorAndroidDetail
                                                                                   .PhoneLibRelation],
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .NegativeReason ==
                                                                  item[SEMSeniorAndroidDetail
                                                                           .NegativeReason].ToString(),
                                                                  SEMSeniorAndroidDetailEditor.Pause ==
                                                                  MyConvert
                                                                      .ToShort((string)item
                                                                                   [SEMSeniorAndroidDetail
                                                                                        .Pause]),
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .UpdateTime ==
                                                                  MyConvert
                                                                      .ToDateTime((string)item
                                                                                      [SEMSeniorAndroidDetail
                                                                                           .UpdateTime]),
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .EditorTag == 0,
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .LocalStatus == "",
                                                                  SEMSeniorAndroidDetailEditor
                                                                      .State ==
                                                                  MyConvert
                                                                      .ToShort((string)item
                                                                                   [SEMSeniorAndroidDetail
                                                                                        .State])
                                                              });
        // The filter is attached before returning, so the command already touches only this idea's
        // editor row.
        command.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ideaId;
        return command;
    }

    /// <summary>
    /// Runs an editor-table update whose SET list and filter come whole from the caller, and
    /// discards ExecuteNonQuery's result. Because aParameters is a params array, a call with no
    /// extra arguments passes an empty array, not null, and that empty array is still assigned.
    /// Only an explicit null leaves the parameters as Update() set them up. A null where attaches
    /// no filter at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateWhere(DBIndex                                                  dbIndex,
                                   WhereBuilder                                             where,
                                   params Parameters[]                                      aParameters)
    {
        // Update() is called without a SET list so that the whole list can come from aParameters.
        Command command = SEMSeniorAndroidDetailEditor.Update();
        if (aParameters != null)
            command.Parameters = aParameters;
        if (where != null)
            command.WhereBuilder = where;
        // The count from ExecuteNonQuery is dropped, so callers of this method cannot see how many
        // rows changed.
        command.ExecuteNonQuery(dbIndex);
    }

    /// <summary>
    /// Runs a select of the given columns from the editor table, with an optional filter, and
    /// returns the reader to the caller. BuildParametersFromIdea calls it with null columns and a
    /// filter on one IdeaId.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DataReader SelectDetails(DBIndex                                          dbIndex,
                                           SqlColumn[]                                      columns,
                                           WhereBuilder                                     where = null)
    {
        Command command =
            SEMSeniorAndroidDetailEditor.Select(columns);
        if (where != null)
            command.WhereBuilder = where;
        // The reader goes back to the caller, who reads the rows, as BuildParametersFromIdea does
        // with Read().
        return command.ExecuteDataReader(dbIndex);
    }

    /// <summary>
    /// Reads the editor row of sourceIdeaId and builds insert values that clone it under ideaId,
    /// keeping the source's LocalStatus and applying no overrides. All matching rows are gathered
    /// by ToArray and First takes the first one, so First throws when no source row exists and any
    /// extra rows are ignored. For example, source 100 and target 200 yield row 100's fields with
    /// IdeaId 200 and EditorTag 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildParametersFromIdea(DBIndex                                       dbIndex,
                                                      long                                          sourceIdeaId,
                                                      long                                          ideaId)
    {
        // The filter uses sourceIdeaId only; ideaId is used only as the IdeaId value of the
        // returned parameters.
        return BuildDetailParameters(SelectDetails(dbIndex, null,
                                                   SEMSeniorAndroidDetailEditor.IdeaId == sourceIdeaId).Read().ToArray()
                                         .First(), ideaId);
    }

    /// <summary>
    /// Builds Tag insert values from plain numbers: DataTypes is fixed at 19 and the tag type is
    /// stored as its int. The defaults give an empty LocalStatus and a RepeatStatus of 0, but a
    /// caller that passes null for localStatus writes null, not the default. The parameter order is
    /// id, planId, groupId, which differs from CreateTagInsertCommand's id, groupId, planId.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildTagValues(long                                           id,
                                             long                                           planId,
                                             long                                           groupId,
                                             Prilarix.HuiChuan.ETagType                           tagType,
                                             string                                         localStatus = "",
                                             long                                           repeatStatus = 0L)
    {
        // RepeatStatus is written as a long here, whereas BuildTagParameters writes the editor
        // row's Repeat value cast to string.
        return new Parameter[]
        {
            Tag.Id == id,
            Tag.PlanID == planId,
            Tag.GroupID == groupId,
            Tag.DataTypes == 19,
            Tag.Tags == (int)tagType,
            Tag.LocalStatus == localStatus,
            Tag.RepeatStatus == repeatStatus
        };
    }

    /// <summary>
    /// Returns, unexecuted, the same insert as CreateInsertDetailCommand without overrides, with
    /// ideaId placed first in the signature. A null localStatus keeps the item's own status.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command CreateInsertDetailFromIdea(long              ideaId,
                                                     DataReaderItem    item,
                                                     string            localStatus = null)
    {
        return
            SEMSeniorAndroidDetailEditor.Insert(BuildDetailParameters(item, ideaId, localStatus));
    }

    /// <summary>
    /// Builds a Tag insert for id from a reader row that carries IdeaList's PlanId and GroupId,
    /// each cast to long, so the item must come from a query joined with IdeaList. RepeatStatus is
    /// always 0 here. The default null localStatus is passed on, so the tag gets a null LocalStatus
    /// rather than BuildTagValues' empty-string default.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command CreateTagInsertFromReader(long                                    id,
                                                    DataReaderItem                          item,
                                                    Prilarix.HuiChuan.ETagType                    tagType,
                                                    string                                  localStatus = null)
    {
        // PlanId is passed before GroupId, matching BuildTagValues' parameter order.
        return
            Tag.Insert(BuildTagValues(id, (long)item[IdeaList.PlanId], (long)item[IdeaList.GroupId], tagType, localStatus));
    }

    /// <summary>
    /// Wraps caller-built SET values in an unexecuted editor update limited to ideaId. Unlike
    /// UpdateWhere, the result always carries an IdeaId filter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command CreateUpdateByIdeaCommand(long            ideaId,
                                                    ParameterArray  parameters)
    {
        // ParameterArray is turned into a plain array because Update takes its SET list that way.
        Command command = SEMSeniorAndroidDetailEditor.Update(parameters.ToArray());
        command.WhereBuilder = SEMSeniorAndroidDetailEditor.IdeaId == ideaId;
        return command;
    }

    /// <summary>
    /// Builds a Tag insert from explicit ids. As in CreateTagInsertFromReader, RepeatStatus is 0,
    /// and a null localStatus is written as null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command CreateTagInsertCommand(long                                       id,
                                                 long                                       groupId,
                                                 long                                       planId,
                                                 Prilarix.HuiChuan.ETagType                       tagType,
                                                 string                                     localStatus = null)
    {
        // groupId and planId arrive in the opposite order to BuildTagValues and are swapped back
        // here, so each id reaches its own Tag column.
        return Tag.Insert(BuildTagValues(id, planId, groupId, tagType, localStatus));
    }

    /// <summary>
    /// Returns, unexecuted, an insert-select that copies SEMSeniorAndroidDetail rows joined to
    /// IdeaList into the editor table, not a plain select. The select list and the target list pair
    /// up by position, 35 items each, so adding or moving a column in one list needs the same
    /// change in the other. Editor columns named in neither list, such as Appdetailurl,
    /// LocalStatus, Repeat and RepeatTag, are not set by this statement.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command SelectIdeaDetailsForIds(long[]                                    ideaIds)
    {
        // The ninth selected item is the constant 0, which lands in EditorTag, and the last item,
        // IdeaList.TemplateId, lands in StyleType. So every copied row gets EditorTag 0, and its
        // first column, IdeaList.IdeaId, fills the editor's IdeaId.
        Command command =
            IdeaList.Select(IdeaList.IdeaId, SEMSeniorAndroidDetail.Pause, SEMSeniorAndroidDetail.State,
                            SEMSeniorAndroidDetail.UpdateTime,
                            SEMSeniorAndroidDetail.ImageLibRelations,
                            SEMSeniorAndroidDetail.AppLibRelations,
                            SEMSeniorAndroidDetail.PhoneLibRelation,
                            SEMSeniorAndroidDetail.NegativeReason,
                            Column.ToValue(0),
                            SEMSeniorAndroidDetail.Title, SEMSeniorAndroidDetail.Appdesc,
                            SEMSeniorAndroidDetail.Showurl,
                            SEMSeniorAndroidDetail.Targeturl, SEMSeniorAndroidDetail.Pic1img,
                            SEMSeniorAndroidDetail.Pic2img,
                            SEMSeniorAndroidDetail.Pic3img, SEMSeniorAndroidDetail.Pic4img,
                            SEMSeniorAndroidDetail.Pic5img,
                            SEMSeniorAndroidDetail.Pic6img, SEMSeniorAndroidDetail.Apptag1,
                            SEMSeniorAndroidDetail.Apptag2,
                            SEMSeniorAndroidDetail.Applongdesc, SEMSeniorAndroidDetail.Appname,
                            SEMSeniorAndroidDetail.Packagename,
                            SEMSeniorAndroidDetail.Apppic, SEMSeniorAndroidDetail.Appdownloadurl,
                            SEMSeniorAndroidDetail.Appversionname,
                            SEMSeniorAndroidDetail.Appdeveloper, SEMSeniorAndroidDetail.Appprivacy,
                            SEMSeniorAndroidDetail.Apppermission,
                            SEMSeniorAndroidDetail.Appid, SEMSeniorAndroidDetail.Channelid,
                            SEMSeniorAndroidDetail.MaterialLibRelations,
                            SEMSeniorAndroidDetail.ShowMode, IdeaList.TemplateId);
        // The join pairs IdeaList and SEMSeniorAndroidDetail on IdeaId, so an idea without a
        // detail row is not copied.
        command.InnerJoin(IdeaList, SEMSeniorAndroidDetail,
                          new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroidDetail.IdeaId) });
        // An empty ideaIds adds no filter, so the statement copies every joined row rather than
        // none. When ids are given, each one is wrapped in a Value for the membership filter.
        if (ideaIds.Length != 0)
            command.WhereBuilder = IdeaList.IdeaId == ideaIds.Select(id => new Value(id)).ToArray();
        // Each target column here takes the select item at the same position above; EditorTag sits
        // ninth and StyleType last to match the constant 0 and TemplateId.
        return SEMSeniorAndroidDetailEditor
               .InsertSelect(new SqlColumn[]
                             {
                             SEMSeniorAndroidDetailEditor.IdeaId,
                             SEMSeniorAndroidDetailEditor
                                 .Pause, SEMSeniorAndroidDetailEditor.State,
                             SEMSeniorAndroidDetailEditor
                                 .UpdateTime, SEMSeniorAndroidDetailEditor.ImageLibRelations,
                             SEMSeniorAndroidDetailEditor
                                 .AppLibRelations, SEMSeniorAndroidDetailEditor.PhoneLibRelation,
                             SEMSeniorAndroidDetailEditor
                                 .NegativeReason, SEMSeniorAndroidDetailEditor.EditorTag,
                             SEMSeniorAndroidDetailEditor
                                 .Title, SEMSeniorAndroidDetailEditor.Appdesc,
                             SEMSeniorAndroidDetailEditor.Showurl,
                             SEMSeniorAndroidDetailEditor.Targeturl,
                             SEMSeniorAndroidDetailEditor.Pic1img,
                             SEMSeniorAndroidDetailEditor.Pic2img,
                             SEMSeniorAndroidDetailEditor.Pic3img,
                             SEMSeniorAndroidDetailEditor.Pic4img,
                             SEMSeniorAndroidDetailEditor.Pic5img,
                             SEMSeniorAndroidDetailEditor.Pic6img,
                             SEMSeniorAndroidDetailEditor.Apptag1,
                             SEMSeniorAndroidDetailEditor.Apptag2,
                             SEMSeniorAndroidDetailEditor.Applongdesc,
                             SEMSeniorAndroidDetailEditor.Appname,
                             SEMSeniorAndroidDetailEditor.Packagename,
                             SEMSeniorAndroidDetailEditor.Apppic,
                             SEMSeniorAndroidDetailEditor.Appdownloadurl,
                             SEMSeniorAndroidDetailEditor.Appversionname,
                             SEMSeniorAndroidDetailEditor.Appdeveloper,
                             SEMSeniorAndroidDetailEditor.Appprivacy,
                             SEMSeniorAndroidDetailEditor.Apppermission,
                             SEMSeniorAndroidDetailEditor.Appid,
                             SEMSeniorAndroidDetailEditor.Channelid,
                             SEMSeniorAndroidDetailEditor.MaterialLibRelations,
                             SEMSeniorAndroidDetailEditor.ShowMode,
                             SEMSeniorAndroidDetailEditor.StyleType
                             }, command);
    }
}
