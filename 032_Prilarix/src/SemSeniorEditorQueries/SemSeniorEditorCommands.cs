/*
 * Static helpers build and run commands against the SEMSeniorSubChainEditor table and the Tag
 * table through the Prilarix.Data.V3 query layer. Some methods execute at once against a DBIndex
 * and return the row count from ExecuteNonQuery, while the Build and Insert methods return an
 * unexecuted Command or Parameter array for the caller to run or combine. Row values come from
 * DataReaderItem rows holding editor-table columns, SEMSeniorSubChain columns, or IdeaList
 * columns, depending on the method. BuildInsertParameters is shared by every single-row insert
 * path. EditorTag is written as 1 on single inserts, 3 by MarkEditorTagByIds, and 0 by the
 * sub-chain updates and the insert-select.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SemSeniorEditorQueries;

/// <summary>
/// Holds no fields or state; every member is a static method that only composes or runs a command.
/// </summary>
internal class SemSeniorEditorCommands
{

    /// <summary>
    /// Builds Tag equality parameters from a row that carries both editor columns and the IdeaList
    /// GroupId and PlanId columns, such as a row selected through BuildIdeaSelect. DataTypes is
    /// fixed at 9, the same value BuildTagParameters writes. RepeatStatus is filled from the
    /// editor's Repeat column.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildTagFilterParameters(DataReaderItem dataItem, ETagType eTagType)
    {
        return new Parameter[]
        {
            Tag.Id == (string)dataItem[SEMSeniorSubChainEditor.IdeaId],
            Tag.DataTypes == 9,
            Tag.Tags == (int)eTagType,
            Tag.LocalStatus == (string)dataItem[SEMSeniorSubChainEditor.LocalStatus],
            Tag.RepeatStatus == (string)dataItem[SEMSeniorSubChainEditor.Repeat],
            Tag.GroupID == (string)dataItem[IdeaList.GroupId],
            Tag.PlanID == (string)dataItem[IdeaList.PlanId]
        };
    }

    /// <summary>
    /// Selects the given editor columns inner-joined to IdeaList on IdeaId, so editor rows with no
    /// matching IdeaList row are dropped. Include the IdeaList columns in lSqlColumn when the rows
    /// go on to BuildTagFilterParameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command BuildIdeaSelect(List<SqlColumn> lSqlColumn)
    {
        Command command = SEMSeniorSubChainEditor.Select(lSqlColumn.ToArray());
        command.InnerJoin(IdeaList, [new ColumnPair(SEMSeniorSubChainEditor.IdeaId, IdeaList.IdeaId)]);
        return command;
    }

    /// <summary>
    /// Sets EditorTag to 3 on the editor rows whose IdeaId is in lIdeaIds, comparing IdeaId against
    /// the id array, and runs the update at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int MarkEditorTagByIds(DBIndex index, List<long> lIdeaIds)
    {
        Command command = SEMSeniorSubChainEditor.Update([SEMSeniorSubChainEditor.EditorTag == 3]);
        command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == lIdeaIds.ToArray();
        return command.ExecuteNonQuery(index);
    }

    /// <summary>
    /// Deletes the editor rows for every listed id immediately and returns the affected-row count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int DeleteByIds(DBIndex index, List<long> lIdeaIds)
    {
        return SEMSeniorSubChainEditor.Delete(SEMSeniorSubChainEditor.IdeaId == lIdeaIds.ToArray()).ExecuteNonQuery(index);
    }

    /// <summary>
    /// Executes a single-row insert at once with no column overrides; BuildInsertCommand builds the
    /// same insert without running it and accepts overrides.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int InsertSubChain(DBIndex index, DataReaderItem drItem, long ideaId, string localStatus)
    {
        return SEMSeniorSubChainEditor.Insert(BuildInsertParameters(drItem, ideaId, localStatus)).ExecuteNonQuery(index);
    }

    /// <summary>
    /// Returns the insert unexecuted so the caller can batch it, optionally replacing link columns
    /// through diOverride.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command BuildInsertCommand(DataReaderItem drItem, long ideaId, string localStatus, Dictionary<SqlColumn, object> diOverride = null)
    {
        return SEMSeniorSubChainEditor.Insert(BuildInsertParameters(drItem, ideaId, localStatus, diOverride));
    }

    /// <summary>
    /// drItem must carry SEMSeniorSubChainEditor columns, since every copied value is read by
    /// editor column, so this fits rows read back from the editor table itself. UpdateTime and
    /// StyleType are not set, EditorTag is always 1, and State comes from BTag.GetEffectStatus
    /// rather than from the source row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildInsertParameters(DataReaderItem drItem, long ideaId, string localStatus = null, Dictionary<SqlColumn, object> diOverride = null)
    {
        Dictionary<Column, object> diOverride2 = null;
        if (diOverride != null)
        {
            // Re-keys the overrides by Column so the editor's column fields can be looked up
            // directly. Two SqlColumns that share one Column make ToDictionary throw an
            // ArgumentException.
            diOverride2 = diOverride.ToDictionary(x => x.Key.Column, x => x.Value);
        }
        // One out variable is shared by the four lookups below; each TryGetValue writes it before
        // the true branch reads it, so the initial value is never used.
        object overrideValue = "";
        // A null localStatus keeps the source row's LocalStatus, but any non-null value replaces
        // it, so passing "" stores an empty status instead of copying the row's status.
        string localEditorStatus = (string)drItem[SEMSeniorSubChainEditor.LocalStatus];
        if (localStatus != null)
        {
            localEditorStatus = localStatus;
        }
        // Only TargetUrl, Target1, Target2 and Target3 consult the overrides; keys for any other
        // column are ignored. For example, an override of Target2 to a new link changes that
        // column alone, and the rest are still copied from drItem.
        return
        [
            SEMSeniorSubChainEditor.IdeaId == ideaId,
            SEMSeniorSubChainEditor.Title == (string)drItem[SEMSeniorSubChainEditor.Title],
            SEMSeniorSubChainEditor.DescText == (string)drItem[SEMSeniorSubChainEditor.DescText],
            SEMSeniorSubChainEditor.ShowUrl == (string)drItem[SEMSeniorSubChainEditor.ShowUrl],
            SEMSeniorSubChainEditor.TargetUrl == (diOverride2 != null && diOverride2.TryGetValue(SEMSeniorSubChainEditor.TargetUrl, out overrideValue) ? MyConvert.ToString(overrideValue) : ((string)drItem[SEMSeniorSubChainEditor.TargetUrl])),
            SEMSeniorSubChainEditor.H11 == (string)drItem[SEMSeniorSubChainEditor.H11],
            SEMSeniorSubChainEditor.Text1 == (string)drItem[SEMSeniorSubChainEditor.Text1],
            SEMSeniorSubChainEditor.Target1 == (diOverride2 != null && diOverride2.TryGetValue(SEMSeniorSubChainEditor.Target1, out overrideValue) ? MyConvert.ToString(overrideValue) : ((string)drItem[SEMSeniorSubChainEditor.Target1])),
            SEMSeniorSubChainEditor.H21 == (string)drItem[SEMSeniorSubChainEditor.H21],
            SEMSeniorSubChainEditor.Text2 == (string)drItem[SEMSeniorSubChainEditor.Text2],
            SEMSeniorSubChainEditor.Target2 == (diOverride2 != null && diOverride2.TryGetValue(SEMSeniorSubChainEditor.Target2, out overrideValue) ? MyConvert.ToString(overrideValue) : ((string)drItem[SEMSeniorSubChainEditor.Target2])),
            SEMSeniorSubChainEditor.H31 == (string)drItem[SEMSeniorSubChainEditor.H31],
            SEMSeniorSubChainEditor.Text3 == (string)drItem[SEMSeniorSubChainEditor.Text3],
            SEMSeniorSubChainEditor.Target3 == (diOverride2 != null && diOverride2.TryGetValue(SEMSeniorSubChainEditor.Target3, out overrideValue) ? MyConvert.ToString(overrideValue) : ((string)drItem[SEMSeniorSubChainEditor.Target3])),
            SEMSeniorSubChainEditor.ImageLibRelations == (string)drItem[SEMSeniorSubChainEditor.ImageLibRelations],
            SEMSeniorSubChainEditor.AppLibRelations == (string)drItem[SEMSeniorSubChainEditor.AppLibRelations],
            SEMSeniorSubChainEditor.PhoneLibRelation == (string)drItem[SEMSeniorSubChainEditor.PhoneLibRelation],
            SEMSeniorSubChainEditor.NegativeReason == (string)drItem[SEMSeniorSubChainEditor.NegativeReason],
            SEMSeniorSubChainEditor.Pause == (string)drItem[SEMSeniorSubChainEditor.Pause],
            SEMSeniorSubChainEditor.ShowMode == (string)drItem[SEMSeniorSubChainEditor.ShowMode],
            SEMSeniorSubChainEditor.RepeatTag == (string)drItem[SEMSeniorSubChainEditor.RepeatTag],
            SEMSeniorSubChainEditor.Repeat == (string)drItem[SEMSeniorSubChainEditor.Repeat],
            SEMSeniorSubChainEditor.EditorTag == 1,
            SEMSeniorSubChainEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea),
            SEMSeniorSubChainEditor.LocalStatus == localEditorStatus
        ];
    }

    /// <summary>
    /// Copies content from a SEMSeniorSubChain row onto the editor row for ideaId and runs it at
    /// once. EditorTag is reset to 0 and LocalStatus to an empty string, while Pause and State pass
    /// through MyConvert.ToShort and UpdateTime through MyConvert.ToDateTime. The image, app and
    /// phone relations, ShowMode and Repeat are left unchanged. Any change here must also be made
    /// in BuildUpdateCommand, which sets the same list of values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int UpdateSubChainFromReader(DBIndex index, DataReaderItem drItem, long ideaId)
    {
        Command command = SEMSeniorSubChainEditor.Update([SEMSeniorSubChainEditor.Title == drItem[SEMSeniorSubChain.Title].ToString(), SEMSeniorSubChainEditor.DescText == drItem[SEMSeniorSubChain.DescText].ToString(), SEMSeniorSubChainEditor.ShowUrl == drItem[SEMSeniorSubChain.ShowUrl].ToString(), SEMSeniorSubChainEditor.TargetUrl == drItem[SEMSeniorSubChain.TargetUrl].ToString(), SEMSeniorSubChainEditor.H11 == (string)drItem[SEMSeniorSubChain.H11], SEMSeniorSubChainEditor.Text1 == (string)drItem[SEMSeniorSubChain.Text1], SEMSeniorSubChainEditor.Target1 == (string)drItem[SEMSeniorSubChain.Target1], SEMSeniorSubChainEditor.H21 == (string)drItem[SEMSeniorSubChain.H21], SEMSeniorSubChainEditor.Text2 == (string)drItem[SEMSeniorSubChain.Text2], SEMSeniorSubChainEditor.Target2 == (string)drItem[SEMSeniorSubChain.Target2], SEMSeniorSubChainEditor.H31 == (string)drItem[SEMSeniorSubChain.H31], SEMSeniorSubChainEditor.Text3 == (string)drItem[SEMSeniorSubChain.Text3], SEMSeniorSubChainEditor.Target3 == (string)drItem[SEMSeniorSubChain.Target3], SEMSeniorSubChainEditor.NegativeReason == drItem[SEMSeniorSubChain.NegativeReason].ToString(), SEMSeniorSubChainEditor.Pause == MyConvert.ToShort((string)drItem[SEMSeniorSubChain.Pause]), SEMSeniorSubChainEditor.UpdateTime == MyConvert.ToDateTime((string)drItem[SEMSeniorSubChain.UpdateTime]), SEMSeniorSubChainEditor.EditorTag == 0, SEMSeniorSubChainEditor.LocalStatus == "", SEMSeniorSubChainEditor.State == MyConvert.ToShort((string)drItem[SEMSeniorSubChain.State])]);
        command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == ideaId;
        return command.ExecuteNonQuery(index);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command BuildUpdateCommand(DataReaderItem drItem, long ideaId)
    {
        // Same assignments and filter as UpdateSubChainFromReader, but the command is returned
        // unexecuted.
        Command command = SEMSeniorSubChainEditor.Update([SEMSeniorSubChainEditor.Title == drItem[SEMSeniorSubChain.Title].ToString(), SEMSeniorSubChainEditor.DescText == drItem[SEMSeniorSubChain.DescText].ToString(), SEMSeniorSubChainEditor.ShowUrl == drItem[SEMSeniorSubChain.ShowUrl].ToString(), SEMSeniorSubChainEditor.TargetUrl == drItem[SEMSeniorSubChain.TargetUrl].ToString(), SEMSeniorSubChainEditor.H11 == (string)drItem[SEMSeniorSubChain.H11], SEMSeniorSubChainEditor.Text1 == (string)drItem[SEMSeniorSubChain.Text1], SEMSeniorSubChainEditor.Target1 == (string)drItem[SEMSeniorSubChain.Target1], SEMSeniorSubChainEditor.H21 == (string)drItem[SEMSeniorSubChain.H21], SEMSeniorSubChainEditor.Text2 == (string)drItem[SEMSeniorSubChain.Text2], SEMSeniorSubChainEditor.Target2 == (string)drItem[SEMSeniorSubChain.Target2], SEMSeniorSubChainEditor.H31 == (string)drItem[SEMSeniorSubChain.H31], SEMSeniorSubChainEditor.Text3 == (string)drItem[SEMSeniorSubChain.Text3], SEMSeniorSubChainEditor.Target3 == (string)drItem[SEMSeniorSubChain.Target3], SEMSeniorSubChainEditor.NegativeReason == drItem[SEMSeniorSubChain.NegativeReason].ToString(), SEMSeniorSubChainEditor.Pause == MyConvert.ToShort((string)drItem[SEMSeniorSubChain.Pause]), SEMSeniorSubChainEditor.UpdateTime == MyConvert.ToDateTime((string)drItem[SEMSeniorSubChain.UpdateTime]), SEMSeniorSubChainEditor.EditorTag == 0, SEMSeniorSubChainEditor.LocalStatus == "", SEMSeniorSubChainEditor.State == MyConvert.ToShort((string)drItem[SEMSeniorSubChain.State])]);
        command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == ideaId;
        return command;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateWhere(DBIndex index, WhereBuilder wb, params Parameters[] aParameters)
    {
        // Starts from an empty parameter list, which aParameters then replaces. Because
        // aParameters is a params array, a call with no extra arguments passes an empty array
        // rather than null, so the replacement still happens.
        Command command = SEMSeniorSubChainEditor.Update(new Parameter[0]);
        if (aParameters != null)
        {
            command.Parameters = aParameters;
        }
        // With a null wb no WhereBuilder is assigned, and the command runs with whatever the query
        // layer does by default.
        if (wb != null)
        {
            command.WhereBuilder = wb;
        }
        // The affected-row count is discarded, so callers cannot see how many rows changed.
        command.ExecuteNonQuery(index);
    }

    /// <summary>
    /// A null wb leaves the select unfiltered; aSqlColumn is passed straight to Select, including
    /// null from BuildIdeaParameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DataReader SelectReader(DBIndex index, SqlColumn[] aSqlColumn, WhereBuilder wb = null)
    {
        Command command = SEMSeniorSubChainEditor.Select(aSqlColumn);
        if (wb != null)
        {
            command.WhereBuilder = wb;
        }
        return command.ExecuteDataReader(index);
    }

    /// <summary>
    /// Produces insert parameters that clone the editor row of ideaId under newIdeaId, keeping its
    /// LocalStatus because no status is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildIdeaParameters(DBIndex index, long ideaId, long newIdeaId)
    {
        // Every matching row is materialised, though only the first is used below.
        DataReaderItem[] array = SelectReader(index, null, SEMSeniorSubChainEditor.IdeaId == ideaId).Read().ToArray<DataReaderItem>();
        // First throws InvalidOperationException when ideaId has no editor row.
        DataReaderItem firstItem = array.First();
        return BuildInsertParameters(firstItem, newIdeaId);
    }

    /// <summary>
    /// The arguments are ordered id, plan id, then group id, and lDataType is stored in
    /// RepeatStatus. The "" default applies only when localStatus is omitted; InsertTag and
    /// InsertTagFromReader pass theirs explicitly, so a null from them reaches Tag.LocalStatus as
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Parameter[] BuildTagParameters(long id, long pid, long gid, ETagType eTagType, string localStatus = "", long lDataType = 0L)
    {
        return
        [
            Tag.Id == id,
            Tag.PlanID == pid,
            Tag.GroupID == gid,
            Tag.DataTypes == 9,
            Tag.Tags == (int)eTagType,
            Tag.LocalStatus == localStatus,
            Tag.RepeatStatus == lDataType
        ];
    }

    /// <summary>
    /// Equivalent to BuildInsertCommand without overrides, with the id given first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command BuildInsertForIdea(long ideaId, DataReaderItem drItem, string status = null)
    {
        return SEMSeniorSubChainEditor.Insert(BuildInsertParameters(drItem, ideaId, status));
    }

    /// <summary>
    /// Reads PlanId and GroupId from the row as long values and leaves lDataType at its default, so
    /// RepeatStatus becomes 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command InsertTagFromReader(long id, DataReaderItem drItem, ETagType eTagType, string localStatus = null)
    {
        return Tag.Insert(BuildTagParameters(id, (long)drItem[IdeaList.PlanId], (long)drItem[IdeaList.GroupId], eTagType, localStatus));
    }

    /// <summary>
    /// Updates the single editor row for ideaId with whatever assignments the caller collected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command BuildUpdateById(long ideaId, ParameterArray parameterArray)
    {
        Command command = SEMSeniorSubChainEditor.Update(parameterArray.ToArray());
        command.WhereBuilder = SEMSeniorSubChainEditor.IdeaId == ideaId;
        return command;
    }

    /// <summary>
    /// Takes groupId before planId but passes them in the plan-then-group order that
    /// BuildTagParameters expects, so keep the swap if either signature changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command InsertTag(long ideaId, long groupId, long planId, ETagType eTagType, string localStatus = null)
    {
        return Tag.Insert(BuildTagParameters(ideaId, planId, groupId, eTagType, localStatus));
    }

    /// <summary>
    /// Builds an INSERT ... SELECT that copies sub-chain content for the listed ideas into the
    /// editor table and returns it unexecuted. The selected expressions map to the target columns
    /// by position, 24 on each side. For example, the ninth select, Column.ToValue(0), lands in
    /// EditorTag, and the last, IdeaList.TemplateId, lands in StyleType. Adding or moving a column
    /// requires the same change in both lists, and LocalStatus is not written here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Command BuildInsertSelectByIds(long[] lIdeaId)
    {
        Command command = IdeaList.Select(
        [
            IdeaList.IdeaId,
            SEMSeniorSubChain.Pause,
            SEMSeniorSubChain.State,
            SEMSeniorSubChain.UpdateTime,
            SEMSeniorSubChain.ImageLibRelations,
            SEMSeniorSubChain.AppLibRelations,
            SEMSeniorSubChain.PhoneLibRelation,
            SEMSeniorSubChain.NegativeReason,
            Column.ToValue(0),
            SEMSeniorSubChain.Title,
            SEMSeniorSubChain.DescText,
            SEMSeniorSubChain.H11,
            SEMSeniorSubChain.Text1,
            SEMSeniorSubChain.Target1,
            SEMSeniorSubChain.H21,
            SEMSeniorSubChain.Text2,
            SEMSeniorSubChain.Target2,
            SEMSeniorSubChain.H31,
            SEMSeniorSubChain.Text3,
            SEMSeniorSubChain.Target3,
            SEMSeniorSubChain.ShowUrl,
            SEMSeniorSubChain.TargetUrl,
            SEMSeniorSubChain.ShowMode,
            IdeaList.TemplateId
        ]);
        // Because this is an inner join, an id with no SEMSeniorSubChain row yields no row to
        // insert.
        command.InnerJoin(IdeaList, SEMSeniorSubChain, [new ColumnPair(IdeaList.IdeaId, SEMSeniorSubChain.IdeaId)]);
        // An empty id array still gets an empty set match, so no creative is copied into the
        // editing table.
        command.WhereBuilder = IdeaList.IdeaId == lIdeaId.Select((long x) => new Value(x)).ToArray();
        // The target list must stay in step position by position with the select list built above.
        return SEMSeniorSubChainEditor.InsertSelect([SEMSeniorSubChainEditor.IdeaId, SEMSeniorSubChainEditor.Pause, SEMSeniorSubChainEditor.State, SEMSeniorSubChainEditor.UpdateTime, SEMSeniorSubChainEditor.ImageLibRelations, SEMSeniorSubChainEditor.AppLibRelations, SEMSeniorSubChainEditor.PhoneLibRelation, SEMSeniorSubChainEditor.NegativeReason, SEMSeniorSubChainEditor.EditorTag, SEMSeniorSubChainEditor.Title, SEMSeniorSubChainEditor.DescText, SEMSeniorSubChainEditor.H11, SEMSeniorSubChainEditor.Text1, SEMSeniorSubChainEditor.Target1, SEMSeniorSubChainEditor.H21, SEMSeniorSubChainEditor.Text2, SEMSeniorSubChainEditor.Target2, SEMSeniorSubChainEditor.H31, SEMSeniorSubChainEditor.Text3, SEMSeniorSubChainEditor.Target3, SEMSeniorSubChainEditor.ShowUrl, SEMSeniorSubChainEditor.TargetUrl, SEMSeniorSubChainEditor.ShowMode, SEMSeniorSubChainEditor.StyleType], command);
    }
}
