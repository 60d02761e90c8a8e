/*
 * Builds and runs SQL commands for the editing table of vertical top-view video ideas
 * (IdeaTopViewVerVideoEditor) and the plan-level IdeaPubEdit table, using the Prilarix.Data.V3
 * command builder. Methods that take a DBIndex execute at once and return the affected row count;
 * the ...Command variants only build Command objects and leave running them to the caller. Restore
 * copies published values from a row that carries Idea, IdeaList and IdeaPub columns back into the
 * editor tables and clears the editor markers. Past and PasteCommand insert a copy of an editor
 * row under a new idea id. All members are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Bll
{
    //视频_贴片_竖版_编辑中间表
    public class BIdeaTopViewVerVideoEditor
    {
        
        /// <summary>
        /// Returns a select, not yet executed, over the editor table joined to IdeaList and
        /// IdeaPubEdit, so aColumns may name columns from any of the three tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            //连选
            var wCommand = IdeaTopViewVerVideoEditor.Select(aColumns.ToArray());
            // Inner join on IdeaId: an editor row with no matching IdeaList row is left out of the
            // result.
            wCommand.InnerJoin(IdeaList, new ColumnPair(IdeaTopViewVerVideoEditor.IdeaId, IdeaList.IdeaId));
            // The second join pairs IdeaList.PlanId with IdeaPubEdit.PlanId, so ideas whose plan
            // has no IdeaPubEdit row are also dropped.
            wCommand.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            return wCommand;
        }


        /// <summary>
        /// Reads IdeaList.GroupId and IdeaList.PlanId as well as editor columns, so item must come
        /// from a query joined like GetJoinSelectCommand. DataTypes is fixed at 23 for every tag
        /// built here, and only tagType varies between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Parameters BuildTagParameters(DataReaderItem item, ETagType tagType)
        {
            return new Parameter[]
            {
                Tag.Id == ((string)item[IdeaTopViewVerVideoEditor.IdeaId]),
                Tag.DataTypes == 23,
                Tag.Tags == (int)tagType,
                Tag.LocalStatus == ((string)item[IdeaTopViewVerVideoEditor.LocalStatus]),
                Tag.RepeatStatus == ((string)item[IdeaTopViewVerVideoEditor.Repeat]),
                Tag.GroupID == ((string)item[IdeaList.GroupId]),
                Tag.PlanID == ((string)item[IdeaList.PlanId]),
            };
        }

        /// <summary>
        /// 删除创意
        ///     创意修改表
        ///         标记
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Removes the rows outright, matching any id in aIds, unlike UpdateToDelete, which
            // keeps the rows and only marks them.
            return IdeaTopViewVerVideoEditor.Delete(IdeaTopViewVerVideoEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 更新---上传图片id
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataPic1img(long accid, long ideaid, string value)
        {
            // Unlike the other methods, this one resolves the database from the account id through
            // DBKeyHelper rather than taking a DBIndex.
            DBIndex Index = DBKeyHelper.GetDBIndex(accid);
            // Sets only B1_img; Pic2Img and the editor markers are left as they are.
            var mCommand = IdeaTopViewVerVideoEditor.Update(IdeaTopViewVerVideoEditor.B1_img == value);
            mCommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == ideaid;
            return mCommand.ExecuteNonQuery(Index);
        }


        /// <summary>
        /// 删除创意时，更新标记类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Marks the rows with EditorTag 3 instead of deleting them; Restore and RestoreCommand
            // set EditorTag back to 0.
            Command mCommand = IdeaTopViewVerVideoEditor.Update(IdeaTopViewVerVideoEditor.EditorTag == 3);
            mCommand.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == aIds.ToArray();
            return mCommand.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 还原，修改修改表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aIdeaId, long planId)
        {
            // _Row must hold IdeaList, Idea and IdeaPub columns. Text fields are copied as they
            // are, while State and Pause go through MyConvert.ToShort with 0 as the default
            // argument. EditorTag, LocalStatus and CommonEditorTag are reset so the idea no longer
            // counts as edited.
            var mC = IdeaTopViewVerVideoEditor.Update(
                IdeaTopViewVerVideoEditor.Title == ((string)_Row[IdeaList.Title]),
                IdeaTopViewVerVideoEditor.Source == ((string)_Row[Idea.Source]),
                IdeaTopViewVerVideoEditor.SubTitle == ((string)_Row[Idea.SubTitle]),
                IdeaTopViewVerVideoEditor.B1_img == ((string)_Row[Idea.Pic1Img]),
                IdeaTopViewVerVideoEditor.Pic2Img == ((string)_Row[Idea.Pic1Img]),
                IdeaTopViewVerVideoEditor.VideoId == ((string)_Row[Idea.VideoId]),
                IdeaTopViewVerVideoEditor.State == MyConvert.ToShort((string)_Row[Idea.State], 0),
                IdeaTopViewVerVideoEditor.Pause == MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                IdeaTopViewVerVideoEditor.EditorTag == 0,  //|------修改为正常状态
                        IdeaTopViewVerVideoEditor.LocalStatus == "",//|------修改为空状态
                        IdeaTopViewVerVideoEditor.CommonEditorTag == 0 //|------公共修改为正常状态
                        );

            // This update is filtered by plan, not by idea, so it rewrites the shared IdeaPubEdit
            // row used by every idea in the plan. LogoId and ShowMode are converted with 0 as the
            // default argument.
            var mpc = IdeaPubEdit.Update(
                IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0L),
                IdeaPubEdit.Industry == ((string)_Row[IdeaPub.Industry]),
                IdeaPubEdit.Label == ((string)_Row[IdeaPub.Label]),
                IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                IdeaPubEdit.ClickMonitorUrl == ((string)_Row[IdeaPub.ClickMonitorUrl]),
                IdeaPubEdit.ExposureMonitorUrl == ((string)_Row[IdeaPub.ExposureMonitorUrl]),
                IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
               );

            // Limits the editor update to the single idea being restored.
            mC.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == aIdeaId;
            // Matches on planId from the caller, which should be the plan of aIdeaId for the two
            // updates to belong together.
            mpc.WhereBuilder = IdeaPubEdit.PlanId == planId;


            // The plan-level update runs first as its own call. Its row count is not returned, and
            // nothing shown here ties the two statements together, so a failure in the second
            // leaves the first applied.
            mpc.ExecuteNonQuery(aIndex);
            mpc.GetSqlText(aIndex);
            // The returned count covers only the editor-table rows for aIdeaId.
            return mC.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 还原，修改修改表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aIdeaId, long planId)
        {
            // Builds the same two updates as Restore but runs neither of them. The list holds the
            // idea update first and the plan update second, the reverse of the order in which
            // Restore executes them.
            List<Command> commands = new List<Command>();
            var mC = IdeaTopViewVerVideoEditor.Update(
                IdeaTopViewVerVideoEditor.Title == ((string)_Row[IdeaList.Title]),
                IdeaTopViewVerVideoEditor.Source == ((string)_Row[Idea.Source]),
                IdeaTopViewVerVideoEditor.SubTitle == ((string)_Row[Idea.SubTitle]),
                IdeaTopViewVerVideoEditor.B1_img == ((string)_Row[Idea.Pic1Img]),
                IdeaTopViewVerVideoEditor.Pic2Img == ((string)_Row[Idea.Pic1Img]),
                IdeaTopViewVerVideoEditor.VideoId == ((string)_Row[Idea.VideoId]),
                IdeaTopViewVerVideoEditor.State == MyConvert.ToShort((string)_Row[Idea.State], 0),
                IdeaTopViewVerVideoEditor.Pause == MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                IdeaTopViewVerVideoEditor.EditorTag == 0,  //|------修改为正常状态
                        IdeaTopViewVerVideoEditor.LocalStatus == "",//|------修改为空状态
                        IdeaTopViewVerVideoEditor.CommonEditorTag == 0 //|------公共修改为正常状态
                        );

            var mpc = IdeaPubEdit.Update(
                IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0L),
                IdeaPubEdit.Industry == ((string)_Row[IdeaPub.Industry]),
                IdeaPubEdit.Label == ((string)_Row[IdeaPub.Label]),
                IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                IdeaPubEdit.ClickMonitorUrl == ((string)_Row[IdeaPub.ClickMonitorUrl]),
                IdeaPubEdit.ExposureMonitorUrl == ((string)_Row[IdeaPub.ExposureMonitorUrl]),
                 IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
               );
            mC.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == aIdeaId;
            mpc.WhereBuilder = IdeaPubEdit.PlanId == planId;
            // Callers that rely on index positions get the editor-table command at index 0 and the
            // IdeaPubEdit command at index 1.
            commands.Add(mC);
            commands.Add(mpc);
            return commands;
        }




        /// <summary>
        /// Builds insert values that copy an editor row under the new id aId. A null aNewLocal
        /// keeps the source row's LocalStatus, while any other value, an empty string included, is
        /// stored as given. The copy always gets EditorTag 1 and an empty State, and other columns
        /// such as CommonEditorTag are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aNewLocal)
        {
            if (aNewLocal == null)
            {
                aNewLocal = ((string)item[IdeaTopViewVerVideoEditor.LocalStatus]);
            }

            return new Parameter[]
            {
                IdeaTopViewVerVideoEditor.IdeaId==aId,
                IdeaTopViewVerVideoEditor.Title==((string)item[IdeaTopViewVerVideoEditor.Title]),
                IdeaTopViewVerVideoEditor.SubTitle==((string)item[IdeaTopViewVerVideoEditor.SubTitle]),
                IdeaTopViewVerVideoEditor.B1_img==((string)item[IdeaTopViewVerVideoEditor.B1_img]),
                IdeaTopViewVerVideoEditor.Pic2Img==((string)item[IdeaTopViewVerVideoEditor.Pic2Img]),
                IdeaTopViewVerVideoEditor.VideoId==((string)item[IdeaTopViewVerVideoEditor.VideoId]),
                IdeaTopViewVerVideoEditor.Source==((string)item[IdeaTopViewVerVideoEditor.Source]),
                IdeaTopViewVerVideoEditor.Pause==((string)item[IdeaTopViewVerVideoEditor.Pause]),
                IdeaTopViewVerVideoEditor.RepeatTag==((string)item[IdeaTopViewVerVideoEditor.RepeatTag]),
                IdeaTopViewVerVideoEditor.Repeat==((string)item[IdeaTopViewVerVideoEditor.Repeat]),
                IdeaTopViewVerVideoEditor.Style==((string)item[IdeaTopViewVerVideoEditor.Style]),
                IdeaTopViewVerVideoEditor.EditorTag == 1,
                IdeaTopViewVerVideoEditor.State == "",
                IdeaTopViewVerVideoEditor.LocalStatus==aNewLocal
            };
        }

        /// <summary>
        /// Executes the copy insert at once and returns the inserted row count; the parameters come
        /// from GetEditorInsertParameter, so it follows the same rules for null aNewLocal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal)
        {
            return IdeaTopViewVerVideoEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Same insert as Past, returned unexecuted so the caller can run it alongside other
        /// commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command PasteCommand(DataReaderItem aItem, long aId, string aNewLocal)
        {
            return IdeaTopViewVerVideoEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }


        /// <summary>
        /// 还原创意的Command
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReaderItem _Row, long aIdeaId)
        {
            // Single-command overload: it takes its values from the same kinds of columns as the
            // two-argument RestoreCommand, builds them into one update, and filters only on
            // aIdeaId, with no plan id involved.
            var mC = IdeaTopViewVerVideoEditor.Update(
                 IdeaTopViewVerVideoEditor.Title == ((string)_Row[IdeaList.Title]),
                 IdeaTopViewVerVideoEditor.Source == ((string)_Row[Idea.Source]),
                 IdeaTopViewVerVideoEditor.SubTitle == ((string)_Row[Idea.SubTitle]),
                 IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0L),
                 IdeaTopViewVerVideoEditor.B1_img == ((string)_Row[Idea.Pic1Img]),
                 IdeaPubEdit.Label == ((string)_Row[IdeaPub.Label]),
                 IdeaPubEdit.Industry == ((string)_Row[IdeaPub.Industry]),
                 IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                 IdeaPubEdit.ClickMonitorUrl == ((string)_Row[IdeaPub.ClickMonitorUrl]),
                 IdeaTopViewVerVideoEditor.State == MyConvert.ToShort((string)_Row[Idea.State], 0),
                 IdeaTopViewVerVideoEditor.Pause == MyConvert.ToShort((string)_Row[Idea.Pause], 0),
                 IdeaTopViewVerVideoEditor.EditorTag == 0,  //|------修改为正常状态
                         IdeaTopViewVerVideoEditor.LocalStatus == "",//|------修改为空状态
                         IdeaTopViewVerVideoEditor.CommonEditorTag == 0, //|------公共修改为正常状态

                IdeaPubEdit.ExposureMonitorUrl == ((string)_Row[IdeaPub.ExposureMonitorUrl]),
                 IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                );
            // Without this filter the update would have no idea condition, so it is required
            // before the command is returned.
            mC.WhereBuilder = IdeaTopViewVerVideoEditor.IdeaId == aIdeaId;
            return mC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, long pId)
        {
            // Reuses BIdeaBigPicEditor's parameter builder, so a pasted IdeaPubEdit row for this
            // editor gets the same columns as one pasted for that editor, keyed by pId.
            return IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);
        }
    }
}
