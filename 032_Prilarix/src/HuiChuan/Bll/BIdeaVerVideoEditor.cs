/*
 * Builds and runs SQL commands for the IdeaVerVideoEditor table, which is joined to IdeaList and
 * IdeaPubEdit when it is read. Reads go through GetJoinSelectCommand, and rows from that join feed
 * GetTagParameters. Writes include a hard delete, a soft delete that sets EditorTag to 3, a
 * restore that copies source values back and resets EditorTag to 0, and a paste that inserts a
 * copy with EditorTag 1. Methods taking a DBIndex execute at once, while the Command-returning
 * variants leave execution and ordering to the caller. The class is static and holds no state
 * between calls.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    public class BIdeaVerVideoEditor
    {
        /// <summary>
        /// 获取多表查询语句
        /// </summary>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            // The caller chooses the selected columns; aColumns must not be null, because ToArray
            // is called on it directly.
            Command command = IdeaVerVideoEditor.Select(aColumns.ToArray());
            // The inner join keeps only editor rows whose IdeaId has a matching IdeaList row.
            command.InnerJoin(IdeaList, new ColumnPair(IdeaVerVideoEditor.IdeaId, IdeaList.IdeaId));
            // This second join pairs IdeaList.PlanId with IdeaPubEdit.PlanId, so each idea row
            // also carries its plan's publish-edit columns.
            command.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            return command;
        }

        #region 将数据读取器中的数值转换为 T0Tag 参数
        /// <summary>
        /// 读取器转参数，注意一些类型的转换
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tagType"></param>
        /// <returns></returns>
        internal static Parameters GetTagParameters(DataReaderItem item, ETagType tagType)
        {
            // The item must contain IdeaList.GroupId and IdeaList.PlanId as well as editor
            // columns, as rows from GetJoinSelectCommand do. DataTypes is fixed at 30, and tagType
            // is stored as its integer value.
            return new Parameter[] {
                Tag.Id == (string)item[IdeaVerVideoEditor.IdeaId],
                Tag.DataTypes == (Value)30,
                Tag.Tags == (Value)(int)tagType,
                Tag.LocalStatus == (string)item[IdeaVerVideoEditor.LocalStatus],
                Tag.RepeatStatus == (string)item[IdeaVerVideoEditor.Repeat],
                Tag.GroupID == (string)item[IdeaList.GroupId],
                Tag.PlanID == (string)item[IdeaList.PlanId]
            };
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // IdeaId is compared with the whole id array, so one command removes every listed
            // idea. The method returns whatever ExecuteNonQuery reports.
            return IdeaVerVideoEditor.Delete(IdeaVerVideoEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }
        #region 假删
        /// <summary>
        /// 假删除数据-UPDATE
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // This is a soft delete: rows stay in the table and only EditorTag changes to 3.
            // Restore sets it back to 0 and paste writes 1, so this column tells those states
            // apart.
            Command command = IdeaVerVideoEditor.Update(IdeaVerVideoEditor.EditorTag == (Value)3);
            // The id filter is attached through WhereBuilder after the command is built, limiting
            // the update to the given ideas.
            command.WhereBuilder = IdeaVerVideoEditor.IdeaId == aIds.ToArray();
            return command.ExecuteNonQuery(aIndex);
        }
        #endregion
        #endregion
        #region 恢复

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="_Row"></param>
        /// <param name="aIdeaId"></param>
        /// <param name="planId"></param>
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aIdeaId, long planId)
        {
            // The row must hold IdeaList.Title, the Idea columns and the IdeaPub columns. State
            // and Pause are parsed from text to short with 0 passed as the fallback. EditorTag,
            // CommonEditorTag and LocalStatus are reset so the idea no longer counts as edited.
            Command command = IdeaVerVideoEditor.Update(IdeaVerVideoEditor.Title == (string)_Row[IdeaList.Title],
                IdeaVerVideoEditor.Source == (string)_Row[Data.V3.HuiChuan.Idea.Source],
                IdeaVerVideoEditor.SubTitle == (string)_Row[Data.V3.HuiChuan.Idea.SubTitle],
                IdeaVerVideoEditor.Pic1Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
                IdeaVerVideoEditor.Pic2Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
                IdeaVerVideoEditor.VideoId == (string)_Row[Data.V3.HuiChuan.Idea.VideoId],
                 IdeaVerVideoEditor.State == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.State], 0),
                 IdeaVerVideoEditor.Pause == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.Pause], 0),
                 IdeaVerVideoEditor.EditorTag == (Value)0,
                 IdeaVerVideoEditor.LocalStatus == "",
                 IdeaVerVideoEditor.CommonEditorTag == (Value)0
                 );
            // The publish-edit row is restored from IdeaPub values. LogoId is parsed to long and
            // ShowMode to int, each with 0 as the fallback.
            Command commandPub = IdeaPubEdit.Update(IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0),
                IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                 IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                 IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                 IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                 );
            // The editor update is keyed by idea id, whereas the publish-edit update below is
            // keyed by plan id.
            command.WhereBuilder = IdeaVerVideoEditor.IdeaId == aIdeaId;
            // Because this filter uses planId, the update changes every IdeaPubEdit row of that
            // plan, not just one tied to this idea.
            commandPub.WhereBuilder = IdeaPubEdit.PlanId == planId;

            // The plan-level update runs first and then the editor update, as two separate
            // executions. The returned count comes only from the editor update.
            commandPub.ExecuteNonQuery(aIndex);
            commandPub.GetSqlText(aIndex);

            return command.ExecuteNonQuery(aIndex);
        }
        #endregion
        #region 恢复语句
        /// <summary>
        /// Restore 恢复语句
        /// </summary>
        /// <param name="_Row"></param>
        /// <param name="aIdeaId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aIdeaId, long planId)
        {
            // This builds the same two updates as Restore but does not execute them. The list
            // holds the editor update first and the plan update second, so a caller running them
            // in list order reverses Restore's order.
            List<Command> commands = new List<Command>();
            Command command = IdeaVerVideoEditor.Update(IdeaVerVideoEditor.Title == (string)_Row[IdeaList.Title],
                    IdeaVerVideoEditor.Source == (string)_Row[Data.V3.HuiChuan.Idea.Source],
                    IdeaVerVideoEditor.SubTitle == (string)_Row[Data.V3.HuiChuan.Idea.SubTitle],
                    IdeaVerVideoEditor.Pic1Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
                    IdeaVerVideoEditor.Pic2Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
                    IdeaVerVideoEditor.VideoId == (string)_Row[Data.V3.HuiChuan.Idea.VideoId],
                    IdeaVerVideoEditor.State == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.State], 0),
                    IdeaVerVideoEditor.Pause == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.Pause], 0),
                    IdeaVerVideoEditor.EditorTag == (Value)0,
                    IdeaVerVideoEditor.LocalStatus == "",
                    IdeaVerVideoEditor.CommonEditorTag == (Value)0
                    );

            Command commandPub = IdeaPubEdit.Update(
                    IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0),
                    IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                    IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                    IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                    IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                    IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                    IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                    );
            command.WhereBuilder = IdeaVerVideoEditor.IdeaId == aIdeaId;
            commandPub.WhereBuilder = IdeaPubEdit.PlanId == planId;
            commands.Add(command);
            commands.Add(commandPub);
            return commands;
        }

        #endregion
        #region 粘贴Past 2024年8月29日10:44:26
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aNewLocal) 
        {
            // A null aNewLocal keeps the source row's LocalStatus. An empty string is not null, so
            // it replaces that status.
            if (aNewLocal == null) aNewLocal = (string)item[IdeaVerVideoEditor.LocalStatus];
            // Content columns are copied from an existing editor row under the new id aId.
            // EditorTag 1 marks the row as pasted, and State starts empty.
            Parameter[] parameters = new Parameter[] 
            { IdeaVerVideoEditor.IdeaId == aId,
                IdeaVerVideoEditor.Title == (string)item[IdeaVerVideoEditor.Title],
                IdeaVerVideoEditor.SubTitle == (string)item[IdeaVerVideoEditor.SubTitle],
                IdeaVerVideoEditor.Pic1Img == (string)item[IdeaVerVideoEditor.Pic1Img],
                IdeaVerVideoEditor.Pic2Img == (string)item[IdeaVerVideoEditor.Pic2Img],
                IdeaVerVideoEditor.VideoId == (string)item[IdeaVerVideoEditor.VideoId],
                IdeaVerVideoEditor.Source == (string)item[IdeaVerVideoEditor.Source],
                IdeaVerVideoEditor.Pause == (string)item[IdeaVerVideoEditor.Pause],
                IdeaVerVideoEditor.RepeatTag == (string)item[IdeaVerVideoEditor.RepeatTag],
                IdeaVerVideoEditor.Repeat == (string)item[IdeaVerVideoEditor.Repeat],
                IdeaVerVideoEditor.Style == (string)item[IdeaVerVideoEditor.Style],
                IdeaVerVideoEditor.EditorTag == (Value)1,
                IdeaVerVideoEditor.State == "",
                IdeaVerVideoEditor.LocalStatus == aNewLocal
            };
            return parameters;
        }
        /// <summary>
        /// This executes the insert immediately. It shares GetEditorInsertParameter with
        /// PasteCommand, so a change there affects both methods.
        /// </summary>
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal) 
        {
            return IdeaVerVideoEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// This returns the same insert as Past without running it, so the caller can batch it with
        /// other commands.
        /// </summary>
        public static Command PasteCommand(DataReaderItem aItem, long aId, string aNewLocal)
        {
            return IdeaVerVideoEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }
        #endregion

        #region 恢复Restore
        /// <summary>
        /// 恢复-用于复制创意-
        /// </summary>
        /// <param name="_Row"></param>
        /// <param name="aIdeaId"></param>
        /// <returns></returns>
        public static Command RestoreCommand(DataReaderItem _Row, long aIdeaId)
        {
            // This overload returns one update filtered only by idea id, and it takes no plan id,
            // unlike the three-argument RestoreCommand. State, Pause, EditorTag, CommonEditorTag
            // and LocalStatus follow the same reset rules as Restore.
            Command command = IdeaVerVideoEditor.Update(IdeaVerVideoEditor.Title == (string)_Row[IdeaList.Title],
                    IdeaVerVideoEditor.Source == (string)_Row[Data.V3.HuiChuan.Idea.Source],
                    IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId], 0),
                    IdeaVerVideoEditor.Pic1Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
                    IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
                IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
                IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode], 0),
                IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
                    IdeaVerVideoEditor.State == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.State], 0),
                    IdeaVerVideoEditor.Pause == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.Pause], 0),
                    IdeaVerVideoEditor.EditorTag == (Value)0,
                    IdeaVerVideoEditor.LocalStatus == "",
                    IdeaVerVideoEditor.CommonEditorTag == (Value)0,
                    IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
                    IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
                    );

            command.WhereBuilder = IdeaVerVideoEditor.IdeaId == aIdeaId;
            return command;
        }
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, long pId)
        {
            // The insert parameters come from BIdeaBigPicEditor.GetPubEditorInsertParameter, so
            // the publish-edit row is built the same way that class builds it, keyed by pId.
            return IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);
        }
        #endregion
    }
}
