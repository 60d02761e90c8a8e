/*
 * Builds and runs database commands over the IdeaBigPicEditor table and its linked IdeaPubEdit
 * rows: physical deletes, mark-for-delete updates, restoring edited rows from a source row,
 * pasting copies as new rows, and replacing one image URL. Several operations come in pairs: one
 * executes against a DBIndex and returns the affected-row count, the other only returns the
 * unexecuted Command so the caller can run or batch it. All input values are read from
 * DataReaderItem rows as strings. EditorTag is written as 0 on restore, 1 on paste and 3 on
 * mark-for-delete.
 */
namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.HuiChuan.Helper;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Stateless helper; every member is static and takes its rows, ids and database index from the
    /// caller.
    /// </summary>
    public class BIdeaBigPicEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            // Mixes editor columns with IdeaList's GroupId and PlanId, so aItem must be a joined
            // row such as one read through GetJoinSelectCommand. DataTypes is fixed and the tag
            // kind comes from aType.
            return new Parameter[] { Tag.Id == ((string) aItem[IdeaBigPicEditor.IdeaId]), Tag.DataTypes == 4, Tag.Tags == ((int) aType), Tag.LocalStatus == ((string) aItem[IdeaBigPicEditor.LocalStatus]), Tag.RepeatStatus == ((string) aItem[IdeaBigPicEditor.Repeat]), Tag.GroupID == ((string) aItem[IdeaList.GroupId]), Tag.PlanID == ((string) aItem[IdeaList.PlanId]) };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            Command aCommand = IdeaBigPicEditor.Select(aColumns.ToArray());
            // First join links each editor row to its IdeaList row by idea id.
            aCommand.InnerJoin(IdeaList, new ColumnPair[] { new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaList.IdeaId) });
            // Second join reaches IdeaPubEdit through IdeaList.PlanId, so it depends on the first
            // join. Editor rows whose plan has no pub-edit row are dropped by the inner join.
            aCommand.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair[] { new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId) });
            return aCommand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds) => IdeaBigPicEditor.Delete(IdeaBigPicEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command Delete(List<long> aIds) => IdeaBigPicEditor.Delete(IdeaBigPicEditor.IdeaId == aIds.ToArray());

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Marks rows instead of deleting them: the rows stay and only EditorTag becomes 3,
            // unlike Delete above.
            Command command = IdeaBigPicEditor.Update(new Parameter[] { IdeaBigPicEditor.EditorTag == 3 });
            command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIds.ToArray();
            return command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aIdeaId, long planId)
        {
            // Copies title, source and image back from the source row. State and Pause are parsed
            // to short with 0 as the given default. LocalStatus is cleared to an empty string and
            // both editor tags are reset to 0.
            Command command = IdeaBigPicEditor.Update(new Parameter[] { 
                IdeaBigPicEditor.Title == ((string) _Row[IdeaList.Title]), IdeaBigPicEditor.Source == ((string) _Row[Idea.Source]), IdeaBigPicEditor.Pic1Img == ((string) _Row[Idea.Pic1Img]), IdeaBigPicEditor.State == MyConvert.ToShort((string) _Row[Idea.State],  0), IdeaBigPicEditor.Pause == MyConvert.ToShort((string) _Row[Idea.Pause],  0), IdeaBigPicEditor.EditorTag == 0, IdeaBigPicEditor.LocalStatus == "", IdeaBigPicEditor.CommonEditorTag == 0
             });
            Command command2 = IdeaPubEdit.Update(new Parameter[] { IdeaPubEdit.LogoId == MyConvert.ToLong((string) _Row[IdeaPub.LogoId], 0), IdeaPubEdit.Industry == ((string) _Row[IdeaPub.Industry]), IdeaPubEdit.Label == ((string) _Row[IdeaPub.Label]), IdeaPubEdit.ShowMode == MyConvert.ToInt((string) _Row[IdeaPub.ShowMode], 0), IdeaPubEdit.ClickMonitorUrl == ((string) _Row[IdeaPub.ClickMonitorUrl]), IdeaPubEdit.ExposureMonitorUrl == ((string) _Row[IdeaPub.ExposureMonitorUrl]), IdeaPubEdit.CommonSource == ((string) _Row[IdeaPub.CommonSource]) });
            // The editor row is keyed by idea id while the pub-edit row is keyed by plan id, so
            // the two updates can touch different sets of rows.
            command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaId;
            command2.WhereBuilder = IdeaPubEdit.PlanId == planId;
            // The pub-edit update runs first and its count is discarded.
            command2.ExecuteNonQuery(aIndex);
            command2.GetSqlText(aIndex);
            // Only the editor-row count is returned.
            return command.ExecuteNonQuery(aIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aIdeaId, long planId)
        {
            // Same two updates as Restore, but returned unexecuted, with the editor update first
            // in the list, the reverse of Restore's execution order.
            List<Command> list = new List<Command>();
            Command c1 = IdeaBigPicEditor.Update(new Parameter[] { 
                IdeaBigPicEditor.Title == ((string) _Row[IdeaList.Title]), IdeaBigPicEditor.Source == ((string) _Row[Idea.Source]), IdeaBigPicEditor.Pic1Img == ((string) _Row[Idea.Pic1Img]), IdeaBigPicEditor.State == MyConvert.ToShort((string) _Row[Idea.State],  0), IdeaBigPicEditor.Pause == MyConvert.ToShort((string) _Row[Idea.Pause],  0), IdeaBigPicEditor.EditorTag == 0, IdeaBigPicEditor.LocalStatus == "", IdeaBigPicEditor.CommonEditorTag == 0
             });
            Command c2 = IdeaPubEdit.Update(new Parameter[] { IdeaPubEdit.LogoId == MyConvert.ToLong((string) _Row[IdeaPub.LogoId], 0), IdeaPubEdit.Industry == ((string) _Row[IdeaPub.Industry]), IdeaPubEdit.Label == ((string) _Row[IdeaPub.Label]), IdeaPubEdit.ShowMode == MyConvert.ToInt((string) _Row[IdeaPub.ShowMode], 0), IdeaPubEdit.ClickMonitorUrl == ((string) _Row[IdeaPub.ClickMonitorUrl]), IdeaPubEdit.ExposureMonitorUrl == ((string) _Row[IdeaPub.ExposureMonitorUrl]), IdeaPubEdit.CommonSource == ((string) _Row[IdeaPub.CommonSource]) });
            c1.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaId;
            c2.WhereBuilder = IdeaPubEdit.PlanId == planId;
            list.Add(c1);
            list.Add(c2);
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReaderItem _Row, long aIdeaId)
        {
            // Single-command variant without a plan id: all restored values, including the
            // IdeaPubEdit ones, go into one update filtered only by idea id.
            Command command = IdeaBigPicEditor.Update(new Parameter[] { 
                IdeaBigPicEditor.Title == ((string) _Row[IdeaList.Title]), IdeaBigPicEditor.Source == ((string) _Row[Idea.Source]), IdeaPubEdit.LogoId == MyConvert.ToLong((string) _Row[IdeaPub.LogoId],  0), IdeaBigPicEditor.Pic1Img == ((string) _Row[Idea.Pic1Img]), IdeaPubEdit.Label == ((string) _Row[IdeaPub.Label]), IdeaPubEdit.Industry == ((string) _Row[IdeaPub.Industry]), IdeaPubEdit.ShowMode == MyConvert.ToInt((string) _Row[IdeaPub.ShowMode], 0), IdeaPubEdit.ClickMonitorUrl == ((string) _Row[IdeaPub.ClickMonitorUrl]), IdeaBigPicEditor.State == MyConvert.ToShort((string) _Row[Idea.State],  0), IdeaBigPicEditor.Pause == MyConvert.ToShort((string) _Row[Idea.Pause],  0), IdeaBigPicEditor.EditorTag == 0, IdeaBigPicEditor.LocalStatus == "", IdeaBigPicEditor.CommonEditorTag == 0, IdeaPubEdit.ExposureMonitorUrl == ((string) _Row[IdeaPub.ExposureMonitorUrl]), IdeaPubEdit.CommonSource == ((string) _Row[IdeaPub.CommonSource]) });
            command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaId;
            return command;
        }

        /// <summary>
        /// Inserts a copy of aItem under the new id aId. A null aNewLocal keeps the source row's
        /// local status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal) => IdeaBigPicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PasteCommand(DataReaderItem aItem, long aId, string aNewLocal) => IdeaBigPicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));

        /// <summary>
        /// Inserts a copy of the pub-edit settings in aItem under plan pId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, long pId) => IdeaPubEdit.Insert(GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PastePubCommand(DataReaderItem aItem, long pId) => IdeaPubEdit.Insert(GetPubEditorInsertParameter(aItem, pId));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateHcImageUrl(long accid, long ideaid, string iamgUrl)
        {
            // The update runs in the database chosen for accid, so ideaid is only matched within
            // that account's database.
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accid);
            Command command = IdeaBigPicEditor.Update(new Parameter[] { IdeaBigPicEditor.Pic1Img == iamgUrl });
            command.WhereBuilder = IdeaBigPicEditor.IdeaId == ideaid;
            command.GetSqlText(dBIndex);
            return command.ExecuteNonQuery(dBIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aNewLocal)
        {
            // Only null falls back to the source row's status; an empty string is kept as given.
            if (aNewLocal == null)
            {
                aNewLocal = (string) item[IdeaBigPicEditor.LocalStatus];
            }
            // Copies the editor fields from item verbatim as strings and replaces only IdeaId.
            // EditorTag 1 tags the row as pasted and State starts empty. For example, item with
            // LocalStatus "x" and aNewLocal null yields a row with LocalStatus "x".
            return new Parameter[] { 
                IdeaBigPicEditor.IdeaId == aId, IdeaBigPicEditor.Title == ((string) item[IdeaBigPicEditor.Title]), IdeaBigPicEditor.Pic1Img == ((string) item[IdeaBigPicEditor.Pic1Img]), IdeaBigPicEditor.Source == ((string) item[IdeaBigPicEditor.Source]), IdeaBigPicEditor.ClickMonitorUrl == ((string) item[IdeaBigPicEditor.ClickMonitorUrl]), IdeaBigPicEditor.ShowMode == ((string) item[IdeaBigPicEditor.ShowMode]), IdeaBigPicEditor.LogoId == ((string) item[IdeaBigPicEditor.LogoId]), IdeaBigPicEditor.Pause == ((string) item[IdeaBigPicEditor.Pause]), IdeaBigPicEditor.RepeatTag == ((string) item[IdeaBigPicEditor.RepeatTag]), IdeaBigPicEditor.Repeat == ((string) item[IdeaBigPicEditor.Repeat]), IdeaBigPicEditor.Style == ((string) item[IdeaBigPicEditor.Style]), IdeaBigPicEditor.EditorTag == 1, IdeaBigPicEditor.State == "", IdeaBigPicEditor.LocalStatus == aNewLocal
             };
        }

        /// <summary>
        /// Copies the pub-edit fields as strings and replaces only PlanId with pId. LogoId and
        /// ShowMode are passed through unconverted here, unlike the parsed values written by
        /// Restore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetPubEditorInsertParameter(DataReaderItem item, long pId) => new Parameter[] { IdeaPubEdit.PlanId == pId, IdeaPubEdit.ShowMode == ((string) item[IdeaPubEdit.ShowMode]), IdeaPubEdit.ClickMonitorUrl == ((string) item[IdeaPubEdit.ClickMonitorUrl]), IdeaPubEdit.Label == ((string) item[IdeaPubEdit.Label]), IdeaPubEdit.ExposureMonitorUrl == ((string) item[IdeaPubEdit.ExposureMonitorUrl]), IdeaPubEdit.Industry == ((string) item[IdeaPubEdit.Industry]), IdeaPubEdit.LogoId == ((string) item[IdeaPubEdit.LogoId]), IdeaPubEdit.CommonSource == ((string) item[IdeaPubEdit.CommonSource]) };
    }
}
