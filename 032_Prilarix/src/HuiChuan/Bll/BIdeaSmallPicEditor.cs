/*
 * Builds and runs SQL commands for the small-picture idea editor table and the shared IdeaPubEdit
 * table, where `column == value` produces either a SET parameter or a WHERE condition. The restore
 * methods copy fields from a row read from the published idea tables (IdeaList, Idea, IdeaPub)
 * back into the editor tables. They also reset both editor tags to Default and clear LocalStatus.
 * The paste methods insert a copy of an editor row under a new id, tagged Add, and the delete
 * methods either remove rows or only tag them Delete. Methods that take a DBIndex execute at once
 * and return the affected-row count; the others return Command objects for the caller to execute.
 */
using System.Collections.Generic;

using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public class BIdeaSmallPicEditor
    {
        /// <summary>
        /// Inner-joins editor rows to IdeaList on idea id, then IdeaList to IdeaPubEdit on plan id,
        /// so aColumns may name columns from all three tables. Editor rows without a matching list
        /// row and pub-edit row are dropped from the result.
        /// </summary>
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            Command cmds = IdeaSmallPicEditor.Select(aColumns.ToArray());
            cmds.InnerJoin(IdeaList, new ColumnPair(IdeaSmallPicEditor.IdeaId, IdeaList.IdeaId));
            cmds.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            return cmds;
        }

        /// <summary>
        /// Builds a single update whose SET list mixes IdeaSmallPicEditor and IdeaPubEdit columns,
        /// filtered only by the editor's IdeaId. Numeric fields arrive as strings and are converted
        /// with MyConvert, with 0 passed as the fallback argument (for example, a blank ShowMode is
        /// given as 0).
        /// </summary>
        public static Command RestoreCommand(DataReaderItem _Row, long aIdeaId)
        {
            Command cmds = IdeaSmallPicEditor.Update(
                IdeaSmallPicEditor.Title == (string)_Row[IdeaList.Title],
                IdeaSmallPicEditor.Source == (string)_Row[Idea.Source],

                IdeaPubEdit.LogoId == (Value)MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0L),
                IdeaSmallPicEditor.Pic1Img == (string)_Row[Idea.Pic1Img],
                IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                IdeaPubEdit.ShowMode == (Value)MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],

                IdeaSmallPicEditor.State == (Value)MyConvert.ToShort((string)_Row[Idea.State], 0),
                IdeaSmallPicEditor.Pause == (Value)MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                IdeaSmallPicEditor.EditorTag == (Value)((int)Prilarix.HuiChuan.ETagType.Default),

                IdeaSmallPicEditor.LocalStatus == (Value)string.Empty,

                IdeaSmallPicEditor.CommonEditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default,
                IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                );
            // Limits the update to the one idea being restored.
            cmds.WhereBuilder = IdeaSmallPicEditor.IdeaId == aIdeaId;
            return cmds;
        }

        /// <summary>
        /// Expects a row that carries both editor columns and IdeaList GroupId and PlanId, such as
        /// a row from GetJoinSelectCommand's select with those columns included. The data type is
        /// always IdeaSmallPic, and only the tag value varies per call.
        /// </summary>
        internal static Parameters GetTagParameters(DataReaderItem item, ETagType tagType)
        {
            return new Parameter[] {
            Tag.Id == (string)item[IdeaSmallPicEditor.IdeaId],
            Tag.DataTypes == (Value)((int)Prilarix.HuiChuan.Model.ELocalMateriayType.IdeaSmallPic),
            Tag.Tags == (Value)(int)tagType,
            Tag.LocalStatus == (string)item[IdeaSmallPicEditor.LocalStatus],
            Tag.RepeatStatus == (string)item[IdeaSmallPicEditor.Repeat],
            Tag.GroupID == (string)item[IdeaList.GroupId],
            Tag.PlanID == (string)item[IdeaList.PlanId],
        };
        }

        /// <summary>
        /// Hard delete: comparing IdeaId with an array builds one condition covering every id in
        /// the list, so all of them are removed in a single statement.
        /// </summary>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            return IdeaSmallPicEditor.Delete(IdeaSmallPicEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Soft delete: the rows stay in the table and only EditorTag becomes Delete. The restore
        /// methods later set it back to Default.
        /// </summary>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            Command cmds = IdeaSmallPicEditor.Update(
                IdeaSmallPicEditor.EditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Delete);
            cmds.WhereBuilder = IdeaSmallPicEditor.IdeaId == aIds.ToArray();
            return cmds.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Restores through two separate updates: the editor row keyed by aIdeaId, and the pub-edit
        /// row keyed by planId. Every pub-edit row of that plan receives the same values.
        /// </summary>
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aIdeaId,long planId)
        {
            Command cmds = IdeaSmallPicEditor.Update(
                IdeaSmallPicEditor.Title == (string)_Row[IdeaList.Title],
                IdeaSmallPicEditor.Source == (string)_Row[Idea.Source],
                IdeaSmallPicEditor.Pic1Img == (string)_Row[Idea.Pic1Img],

                IdeaSmallPicEditor.State == (Value)MyConvert.ToShort((string)_Row[Idea.State], 0),
                IdeaSmallPicEditor.Pause == (Value)MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                IdeaSmallPicEditor.EditorTag == (Value)((int)Prilarix.HuiChuan.ETagType.Default),

                IdeaSmallPicEditor.LocalStatus == (Value)string.Empty,

                IdeaSmallPicEditor.CommonEditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default
                );


            Command cmdIdeaPubEdit = IdeaPubEdit.Update(
                IdeaPubEdit.LogoId == (Value)MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0L),
                IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                IdeaPubEdit.ShowMode == (Value)MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),  

                IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                 IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]

                );


            cmds.WhereBuilder = IdeaSmallPicEditor.IdeaId == (Value)aIdeaId;
            cmdIdeaPubEdit.WhereBuilder = IdeaPubEdit.PlanId == (Value)planId;
            // The pub-edit update runs first and its row count is discarded.
            cmdIdeaPubEdit.ExecuteNonQuery(aIndex);
            cmdIdeaPubEdit.GetSqlText(aIndex);

            // The returned count covers only the editor-row update.
            return cmds.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Same two updates as Restore, but nothing is executed. The editor command comes first and
        /// the pub-edit command second, so the caller can run them together in that order.
        /// </summary>
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aIdeaId, long planId)
        {
            List<Command> lstcmds = new List<Command>();
            Command cmds = IdeaSmallPicEditor.Update(
                 IdeaSmallPicEditor.Title == (string)_Row[IdeaList.Title],
                 IdeaSmallPicEditor.Source == (string)_Row[Idea.Source],

                 IdeaSmallPicEditor.Pic1Img == (string)_Row[Idea.Pic1Img],

                 IdeaSmallPicEditor.State == (Value)MyConvert.ToShort((string)_Row[Idea.State], 0),
                 IdeaSmallPicEditor.Pause == (Value)MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                 IdeaSmallPicEditor.EditorTag == (Value)((int)Prilarix.HuiChuan.ETagType.Default),

                 IdeaSmallPicEditor.LocalStatus == (Value)string.Empty,

                 IdeaSmallPicEditor.CommonEditorTag == (Value)(int)Prilarix.HuiChuan.ETagType.Default
                 );


            Command cmdIdeaPubEdit = IdeaPubEdit.Update(
                IdeaPubEdit.LogoId == (Value)MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0L),
                IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                IdeaPubEdit.ShowMode == (Value)MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]

                );


            cmds.WhereBuilder = IdeaSmallPicEditor.IdeaId == (Value)aIdeaId;
            cmdIdeaPubEdit.WhereBuilder = IdeaPubEdit.PlanId == (Value)planId;

            lstcmds.Add(cmds);
            lstcmds.Add(cmdIdeaPubEdit);


            return lstcmds;
        }

        /// <summary>
        /// A null aNewLocal falls back to the source row's own LocalStatus; an empty string is not
        /// null and is stored as given. The source row is read by editor columns, so it must be an
        /// editor row. The copy gets the new id, an empty State and tag Add, while the title,
        /// picture, source, pause, repeat and style values are copied unchanged.
        /// </summary>
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aNewLocal)
        {
            if (aNewLocal == null)
            {
                aNewLocal = (string)item[IdeaSmallPicEditor.LocalStatus];
            }
            return new Parameter[]{
                    IdeaSmallPicEditor.IdeaId == (Value)aId,
                    IdeaSmallPicEditor.Title == (string)item[IdeaSmallPicEditor.Title],
                    IdeaSmallPicEditor.Pic1Img == (string)item[IdeaSmallPicEditor.Pic1Img],
                    IdeaSmallPicEditor.Source == (string)item[IdeaSmallPicEditor.Source],
                    IdeaSmallPicEditor.Pause == (string)item[IdeaSmallPicEditor.Pause],
                    IdeaSmallPicEditor.RepeatTag == (string)item[IdeaSmallPicEditor.RepeatTag],
                    IdeaSmallPicEditor.Repeat == (string)item[IdeaSmallPicEditor.Repeat],
                    IdeaSmallPicEditor.Style == (string)item[IdeaSmallPicEditor.Style],
                    IdeaSmallPicEditor.EditorTag == (Value)((int)Prilarix.HuiChuan.ETagType.Add),
                    IdeaSmallPicEditor.State == (Value)string.Empty,
                    IdeaSmallPicEditor.LocalStatus == (Value)aNewLocal,
            };

        }

        /// <summary>
        /// Executes the insert built by GetEditorInsertParameter immediately and returns its row
        /// count.
        /// </summary>
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal)
        {
            return IdeaSmallPicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Same insert as Past, returned unexecuted so the caller can batch it.
        /// </summary>
        public static Command PasteCommand(DataReaderItem aItem, long aId, string aNewLocal)
        {
            return IdeaSmallPicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }

        /// <summary>
        /// Inserts the pub-edit row using the parameter list from
        /// BIdeaBigPicEditor.GetPubEditorInsertParameter with pId, so small- and big-picture ideas
        /// share that builder for IdeaPubEdit.
        /// </summary>
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, long pId)
        {
            return IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);
        }
    }
}
