/*
 * Builds and runs database commands for one editor table (IdeaHorVideoEditor) and its plan-level
 * companion table (IdeaPubEdit). Reads go through a select that joins each editor row to IdeaList
 * and then to IdeaPubEdit, and rows from that join also feed BuildTagParameters. Restore copies
 * values from a row of Idea, IdeaList and IdeaPub columns back into the editor tables, paste
 * copies an editor row under a new id, and delete either removes rows or only marks them. Most
 * operations come in two forms: one executes at once against a DBIndex and returns the affected
 * count, the other returns unexecuted Command objects so the caller can run them later.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// All members are static and the class holds no fields, so calls share no state beyond the
    /// database.
    /// </summary>
    public class BIdeaHorVideoEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {

            // Only the requested columns are selected, but the joins below still decide which rows
            // come back.
            var Command = IdeaHorVideoEditor.Select(aColumns.ToArray());
            // An inner join, so editor rows with no matching IdeaList row by IdeaId are left out
            // of the result.
            Command.InnerJoin(IdeaList, new ColumnPair[] {
                new ColumnPair(IdeaHorVideoEditor.IdeaId, IdeaList.IdeaId),
             });

            // This join starts from IdeaList, not the editor table, and matches on PlanId, so each
            // row carries the IdeaPubEdit columns of its idea's plan; if several IdeaPubEdit rows
            // share a plan, editor rows are repeated once per match.
            Command.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair[] {
                new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId)
             });

            return Command;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Parameters BuildTagParameters(DataReaderItem item, ETagType tagType)
        {
            // The item must hold IdeaHorVideoEditor and IdeaList columns, such as a row from the
            // join select above. DataTypes is always the IdeaHorVideo material type; only Tags
            // varies, taken from tagType.
            return new Parameter[]
            {
                Tag.Id                  == (string)item[IdeaHorVideoEditor.IdeaId],
                Tag.DataTypes           == (Value)(int)Prilarix.HuiChuan.Model.ELocalMateriayType.IdeaHorVideo,
                Tag.Tags                == (Value)(int)tagType,
                Tag.LocalStatus         == (string)item[IdeaHorVideoEditor.LocalStatus],
                Tag.RepeatStatus        == (string)item[IdeaHorVideoEditor.Repeat],
                Tag.GroupID             == (string)item[IdeaList.GroupId],
                Tag.PlanID              == (string)item[IdeaList.PlanId]
            };
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aIndex">区间</param>
        /// <param name="aIds">要删除的ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<Int64> aIds)
        {      
            // A hard delete of every row whose IdeaId is in the list; the return value is the
            // affected row count from ExecuteNonQuery.
            return IdeaHorVideoEditor.Delete(IdeaHorVideoEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aIndex">区间</param>
        /// <param name="aIds">要删除的ID</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<Int64> aIds)
        {
            // A soft delete: rows stay in the table and only EditorTag is set to the Delete tag
            // value.
            var Command = IdeaHorVideoEditor.Update(IdeaHorVideoEditor.EditorTag == (int)ETagType.Delete);
            // The filter is attached after the Update is built and limits the change to the given
            // ids.
            Command.WhereBuilder = IdeaHorVideoEditor.IdeaId == aIds.ToArray();
            return Command.ExecuteNonQuery(aIndex);

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex , DataReaderItem _Row, Int64 aIdeaId, Int64 planId)
        {

            // _Row must contain IdeaList, Idea and IdeaPub columns. Numeric fields are converted
            // with MyConvert using 0 as the second argument. Both EditorTag and CommonEditorTag
            // return to Default, and LocalStatus becomes the empty string.
            var Command = IdeaHorVideoEditor.Update(
                   IdeaHorVideoEditor.Title == (string)_Row[IdeaList.Title],
                   IdeaHorVideoEditor.Source == (string)_Row[Idea.Source],
                   IdeaHorVideoEditor.SubTitle == (string)_Row[Idea.SubTitle],
                   IdeaHorVideoEditor.Pic1Img == (string)_Row[Idea.Pic1Img],
                   IdeaHorVideoEditor.Pic2Img == (string)_Row[Idea.Pic1Img],
                   IdeaHorVideoEditor.VideoId == (string)_Row[Idea.VideoId],
                   IdeaHorVideoEditor.State == MyConvert.ToShort((string)_Row[Idea.State], 0),
                   IdeaHorVideoEditor.Pause == MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                   IdeaHorVideoEditor.EditorTag == (int)ETagType.Default,
                   IdeaHorVideoEditor.LocalStatus == "",
                   IdeaHorVideoEditor.CommonEditorTag == (int)ETagType.Default
                   );

            // This update is filtered by PlanId, so it rewrites every IdeaPubEdit row of that
            // plan, not just one tied to aIdeaId.
            var ommand2 = IdeaPubEdit.Update(
                  IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0),
                  IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                  IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                  IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                  IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                  IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                  IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]);


            Command.WhereBuilder = IdeaHorVideoEditor.IdeaId == aIdeaId;
            ommand2.WhereBuilder = IdeaPubEdit.PlanId == planId;
            // The plan update runs first and its affected count is discarded, so the method's
            // result reflects only the editor-table update.
            ommand2.ExecuteNonQuery(aIndex);            
            ommand2.GetSqlText(aIndex );

            // If this update matches no row, the method returns 0 even though the IdeaPubEdit
            // update has already run.
            return Command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same two updates as Restore without executing them. The list holds the editor
        /// update first and the IdeaPubEdit update second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> RestoreCommand(DataReaderItem _Row, Int64 aIdeaId, Int64 planId)
        {
            List<Command> mList = new  List<Command>();

            var mCommand = IdeaHorVideoEditor.Update(
                   IdeaHorVideoEditor.Title == (string)_Row[IdeaList.Title],
                   IdeaHorVideoEditor.Source == (string)_Row[Idea.Source],
                   IdeaHorVideoEditor.SubTitle == (string)_Row[Idea.SubTitle],
                   IdeaHorVideoEditor.Pic1Img == (string)_Row[Idea.Pic1Img],
                   IdeaHorVideoEditor.Pic2Img == (string)_Row[Idea.Pic1Img],
                   IdeaHorVideoEditor.VideoId == (string)_Row[Idea.VideoId],
                   IdeaHorVideoEditor.State == MyConvert.ToShort((string)_Row[Idea.State], 0),
                   IdeaHorVideoEditor.Pause == MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                   IdeaHorVideoEditor.EditorTag == (int)ETagType.Default,
                   IdeaHorVideoEditor.LocalStatus == "",
                   IdeaHorVideoEditor.CommonEditorTag == (int)ETagType.Default
                   );

            var ommand2 = IdeaPubEdit.Update(
                  IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0),
                  IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                  IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                  IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                  IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                  IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                  IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]);


            mCommand.WhereBuilder = IdeaHorVideoEditor.IdeaId == aIdeaId;
            ommand2.WhereBuilder = IdeaPubEdit.PlanId == planId;
            mList.Add( mCommand);
            mList.Add (ommand2);

            return mList;
        }

        /// <summary>
        /// Copies the editor fields from an existing editor row into a new row keyed by aId. Only a
        /// null aNewLocal keeps the source LocalStatus; any other value, including an empty string,
        /// is stored as given. EditorTag is set to Add and State to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter( DataReaderItem item, Int64 aId ,string aNewLocal)
        {
            if (aNewLocal == null)
                aNewLocal = (string)item[IdeaHorVideoEditor.LocalStatus];
            return new Parameter[]{                    
                        IdeaHorVideoEditor.IdeaId == aId,
                        IdeaHorVideoEditor.Title == (string)item[IdeaHorVideoEditor.Title],
                        IdeaHorVideoEditor.SubTitle ==(string)item[IdeaHorVideoEditor.SubTitle],
                        IdeaHorVideoEditor.Pic1Img == (string)item[IdeaHorVideoEditor.Pic1Img],
                        IdeaHorVideoEditor.Pic2Img == (string)item[IdeaHorVideoEditor.Pic2Img],
                        IdeaHorVideoEditor.VideoId == (string)item[IdeaHorVideoEditor.VideoId],
                        IdeaHorVideoEditor.Source == (string)item[IdeaHorVideoEditor.Source],
                        IdeaHorVideoEditor.Pause == (string)item[IdeaHorVideoEditor.Pause],
                        IdeaHorVideoEditor.RepeatTag ==(string)item[IdeaHorVideoEditor.RepeatTag],
                        IdeaHorVideoEditor.Repeat == (string)item[IdeaHorVideoEditor.Repeat],
                        IdeaHorVideoEditor.Style == (string)item[IdeaHorVideoEditor.Style],
                        IdeaHorVideoEditor.EditorTag == (int)ETagType.Add,
                        IdeaHorVideoEditor.State == "",
                        IdeaHorVideoEditor.LocalStatus ==  aNewLocal
                    };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Past(DBIndex aIndex, DataReaderItem aItem , Int64 aId ,string aNewLocal)
        {

            // Inserts right away and returns the row count from ExecuteNonQuery.
            return IdeaHorVideoEditor.Insert(GetEditorInsertParameter(aItem, aId,aNewLocal)).ExecuteNonQuery(aIndex);

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PasteCommand(DataReaderItem aItem, Int64 aId, string aNewLocal)
        {

            // Same parameters as Past, returned as an unexecuted insert for the caller to run.
            return IdeaHorVideoEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));

        }


        /// <summary>
        /// Unlike the list overload, this takes no plan id and builds a single Update on
        /// IdeaHorVideoEditor. Its assignments mix IdeaHorVideoEditor and IdeaPubEdit columns, and
        /// they leave out SubTitle, Pic2Img and VideoId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReaderItem _Row, Int64 aIdeaId)
        {
            var Command = IdeaHorVideoEditor.Update(
                  IdeaHorVideoEditor.Title == (string)_Row[IdeaList.Title],
                  IdeaHorVideoEditor.Source == (string)_Row[Idea.Source],
                  IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0),
                  IdeaHorVideoEditor.Pic1Img == (string)_Row[Idea.Pic1Img],
                  IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                  IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                  IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                  IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],

                  IdeaHorVideoEditor.State == MyConvert.ToShort((string)_Row[Idea.State], 0),
                  IdeaHorVideoEditor.Pause == MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                  IdeaHorVideoEditor.EditorTag == (int)ETagType.Default,
                  IdeaHorVideoEditor.LocalStatus == "",
                  IdeaHorVideoEditor.CommonEditorTag == (int)ETagType.Default,
                   IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                  IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                   );
            // IdeaId is the only filter, and it applies to the whole single command.
            Command.WhereBuilder = IdeaHorVideoEditor.IdeaId == aIdeaId;
            return Command;  
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, Int64 pId)
        {

            // Builds the row with BIdeaBigPicEditor's parameter builder, keyed by pId, then
            // inserts it into IdeaPubEdit and returns the affected count.
            return IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);
        }
    }
}
