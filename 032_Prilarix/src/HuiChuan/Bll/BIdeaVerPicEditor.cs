/*
 * Reads, deletes, restores and pastes vertical-picture editing records in IdeaVerPicEditor,
 * together with the plan-level IdeaPubEdit rows they join to. The select command links each editor
 * row to its IdeaList row by idea id and then to IdeaPubEdit by plan id; GetTagParameters expects
 * a reader row carrying columns from that join. Restore copies values from a source row back into
 * both tables and resets the edit tags to Default, while paste inserts a new editor row tagged
 * Add. Methods that take a DBIndex execute at once and return the affected-row count; the
 * Command-returning variants leave execution, and its order, to the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public class BIdeaVerPicEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            // Only the columns in aColumns are selected. Both joins are inner, so an editor row
            // without a matching IdeaList row, or whose plan has no IdeaPubEdit row, is dropped. A
            // plan with several pub-edit rows yields one result row per pub-edit row.
            var c = HuiChuan.IdeaVerPicEditor.Select((aColumns.ToArray()));
            c.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaVerPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            c.InnerJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));
     
            return c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Parameters GetTagParameters(DataReaderItem a, ETagType type)
        {
           
            // Every value except the fixed data type and the tag type comes from the reader row.
            // The row must therefore hold the editor's IdeaId, LocalStatus and Repeat and
            // IdeaList's GroupId and PlanId, as a row from GetJoinSelectCommand does when those
            // columns were requested.
            return new Parameter[]{
                Tag.Id== a[IdeaVerPicEditor.IdeaId],
                Tag.DataTypes  == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.IdeaVerPic,
                Tag.Tags==(Value)(int)type,
                Tag.LocalStatus==a[HuiChuan.IdeaVerPicEditor.LocalStatus],
                 Tag.RepeatStatus==a[IdeaVerPicEditor.Repeat],
                 Tag.GroupID==a[IdeaList.GroupId],
                 Tag.PlanID==a[IdeaList.PlanId]
                };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long>aIds)
        {

            // The IdeaId condition is built from the whole id array, so one statement covers all
            // listed ids. The rows are physically removed, unlike UpdateToDelete.
            return HuiChuan.IdeaVerPicEditor.Delete(HuiChuan.IdeaVerPicEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Only EditorTag is changed to Delete; the rows and all their other values stay in
            // place, so they can later be found by tag.
            var c=HuiChuan.IdeaVerPicEditor.Update(HuiChuan.IdeaVerPicEditor.EditorTag ==(Value)(int)Prilarix.HuiChuan.ETagType.Delete);
            // The filter is attached after the command is built, and it uses the same id-array
            // condition as Delete.
            c.WhereBuilder = (HuiChuan.IdeaVerPicEditor.IdeaId == aIds.ToArray());
            return c.ExecuteNonQuery(aIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aIdeaId,long planId)
        {
            // State and Pause fall back to 0 when the source value cannot be converted.
            // LocalStatus is cleared to an empty string, and both EditorTag and CommonEditorTag
            // return to Default, which marks the row as unedited.
            Command a=HuiChuan.IdeaVerPicEditor.Update(
                    HuiChuan.IdeaVerPicEditor.Title == MyConvert.ToString(_Row[IdeaList.Title]),
                    HuiChuan.IdeaVerPicEditor.Source == MyConvert.ToString(_Row[Idea.Source]),
                    HuiChuan.IdeaVerPicEditor.Pic1Img == MyConvert.ToString(_Row[Idea.Pic1Img]),
                    HuiChuan.IdeaVerPicEditor.State ==MyConvert.ToShort(_Row[Idea.State],(short)0),
                    HuiChuan.IdeaVerPicEditor.Pause ==MyConvert.ToShort(_Row[Idea.Pause],(short)0),
                    HuiChuan.IdeaVerPicEditor.EditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default,
                    HuiChuan.IdeaVerPicEditor.LocalStatus=="",
                    HuiChuan.IdeaVerPicEditor.CommonEditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default
                    );
            // These fields use direct string casts rather than MyConvert. A source value of any
            // other type, including DBNull, makes the cast throw before either update runs.
            var vwf=HuiChuan.IdeaPubEdit.Update(
                   HuiChuan.IdeaPubEdit.LogoId == MyConvert.ToLong(_Row[IdeaPub.LogoId], 0),
                   HuiChuan.IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                   HuiChuan.IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                   HuiChuan.IdeaPubEdit.ShowMode == MyConvert.ToInt(_Row[IdeaPub.ShowMode],0),
                   HuiChuan.IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                   HuiChuan.IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                    HuiChuan.IdeaPubEdit.CommonSource==(string)_Row[IdeaPub.CommonSource]                   
                   );
            a.WhereBuilder = (HuiChuan.IdeaVerPicEditor.IdeaId == aIdeaId);
            // The pub-edit update is scoped by plan, so it rewrites every IdeaPubEdit row of that
            // plan, not only one tied to this idea.
            vwf.WhereBuilder = (HuiChuan.IdeaPubEdit.PlanId == planId);
            // The pub-edit update runs first as its own execution, and its row count is discarded.
            // If the editor update below fails, the pub-edit change has already been applied.
            vwf.ExecuteNonQuery(aIndex);
            vwf.GetSqlText(aIndex);
            return a.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 本地库编辑保存时 面向一条修改记录DataReaderItem 设定竖图的一条未保存记录的执行项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aNewLocal)
        {
            // Only null triggers the fallback to the item's own LocalStatus; an empty string is
            // written as given.
            if (aNewLocal == null)
            {
                aNewLocal = (string)item[HuiChuan.IdeaVerPicEditor.LocalStatus];
            }
            // The item is read by IdeaVerPicEditor columns, so it must be a row from that table,
            // such as the record being copied. The new row gets the supplied id, EditorTag Add and
            // an empty State.
            return new Parameter[] {
                    HuiChuan.IdeaVerPicEditor.IdeaId == (Value)aId,
                    HuiChuan.IdeaVerPicEditor.Title == (string)item[HuiChuan.IdeaVerPicEditor.Title],
                    HuiChuan.IdeaVerPicEditor.Pic1Img == (string)item[HuiChuan.IdeaVerPicEditor.Pic1Img],
                    HuiChuan.IdeaVerPicEditor.Source == (string)item[HuiChuan.IdeaVerPicEditor.Source],
                    HuiChuan.IdeaVerPicEditor.Pause == (string)item[HuiChuan.IdeaVerPicEditor.Pause],
                    HuiChuan.IdeaVerPicEditor.RepeatTag == (string)item[HuiChuan.IdeaVerPicEditor.RepeatTag],
                    HuiChuan.IdeaVerPicEditor.Repeat == (string)item[HuiChuan.IdeaVerPicEditor.Repeat],
                    HuiChuan.IdeaVerPicEditor.Style == (string)item[HuiChuan.IdeaVerPicEditor.Style],
                    HuiChuan.IdeaVerPicEditor.EditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Add,
                    HuiChuan.IdeaVerPicEditor.State == "",
                    HuiChuan.IdeaVerPicEditor.LocalStatus == aNewLocal 
             };
        }

        /// <summary>
        /// Builds the same insert as PasteCommand and executes it immediately, returning the
        /// inserted-row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal)
        {
            return HuiChuan.IdeaVerPicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }




        /// <summary>
        /// Returns the insert unexecuted, so the caller can run it together with other commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PasteCommand(DataReaderItem aItem, long aId, string aNewLocal)
        {
            return HuiChuan.IdeaVerPicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand( DataReaderItem _Row, long aIdeaId)
        {
            
            // Unlike the three-argument overload, this builds a single update command, filtered
            // only by idea id, that also lists IdeaPubEdit columns. It uses direct string casts
            // for Title, Source and Pic1Img, which throw on non-string values.
            var editCmd = HuiChuan.IdeaVerPicEditor.Update(
                   HuiChuan.IdeaVerPicEditor.Title == (string)_Row[IdeaList.Title],
                   HuiChuan.IdeaVerPicEditor.Source == (string)_Row[Idea.Source],                  
                   HuiChuan.IdeaPubEdit.LogoId == MyConvert.ToLong(_Row[IdeaPub.LogoId], 0),
                   HuiChuan.IdeaVerPicEditor.Pic1Img == (string)_Row[Idea.Pic1Img],
                   HuiChuan.IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                   HuiChuan.IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                   HuiChuan.IdeaPubEdit.ShowMode == MyConvert.ToInt(_Row[IdeaPub.ShowMode], 0),
                   HuiChuan.IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                    HuiChuan.IdeaVerPicEditor.State == MyConvert.ToShort(_Row[Idea.State], 0),
                   HuiChuan.IdeaVerPicEditor.Pause == MyConvert.ToShort(_Row[Idea.Pause], 0),
                   HuiChuan.IdeaVerPicEditor.EditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default,
                   HuiChuan.IdeaVerPicEditor.LocalStatus == "",
                   HuiChuan.IdeaVerPicEditor.CommonEditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default,
                   HuiChuan.IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                   HuiChuan.IdeaPubEdit.CommonSource==(string)_Row[IdeaPub.CommonSource]
                   );

            editCmd.WhereBuilder = (HuiChuan.IdeaVerPicEditor.IdeaId == aIdeaId);
            return editCmd;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aIdeaId, long planId)
        {
            // Produces the same two updates as Restore without running them. The editor command
            // comes first and the pub-edit command second, and the caller's execution order
            // decides which change lands first.
            List<Command> commands = new List<Command>();
            var editCmd = HuiChuan.IdeaVerPicEditor.Update(
                    HuiChuan.IdeaVerPicEditor.Title == MyConvert.ToString(_Row[IdeaList.Title]),
                    HuiChuan.IdeaVerPicEditor.Source == MyConvert.ToString(_Row[Idea.Source]),
                    HuiChuan.IdeaVerPicEditor.Pic1Img == MyConvert.ToString(_Row[Idea.Pic1Img]),
                    HuiChuan.IdeaVerPicEditor.State == MyConvert.ToShort(_Row[Idea.State], 0),
                    HuiChuan.IdeaVerPicEditor.Pause == MyConvert.ToShort(_Row[Idea.Pause], 0),
                    HuiChuan.IdeaVerPicEditor.EditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default,
                    HuiChuan.IdeaVerPicEditor.LocalStatus=="",
                    HuiChuan.IdeaVerPicEditor.CommonEditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default
                    );
            var pub = HuiChuan.IdeaPubEdit.Update(
                    HuiChuan.IdeaPubEdit.LogoId == MyConvert.ToLong(_Row[IdeaPub.LogoId], 0),
                    HuiChuan.IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                    HuiChuan.IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                    HuiChuan.IdeaPubEdit.ShowMode == MyConvert.ToInt(_Row[IdeaPub.ShowMode], 0),
                    HuiChuan.IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                    HuiChuan.IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                     HuiChuan.IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                    );
            editCmd.WhereBuilder = (HuiChuan.IdeaVerPicEditor.IdeaId == aIdeaId);
            pub.WhereBuilder = (HuiChuan.IdeaPubEdit.PlanId == planId);
            commands.Add(editCmd);
            commands.Add(pub);
            return commands;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, long pId)
        {
            // Parameter building is delegated to BIdeaBigPicEditor, so pub-edit rows pasted here
            // match those from the big-picture editor. pId is passed through unchanged, and the
            // inserted-row count is returned.
            return HuiChuan.IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);
        }
    }
}
