/*
 * Builds and runs SQL commands for three-picture creative drafts, working on the
 * IdeaThreePicEditor table and on IdeaPubEdit, which holds plan-level creative settings. Reads
 * join the draft with IdeaList and IdeaPubEdit. Deletes can remove rows outright or only flag
 * them. Restores copy a published row back into the draft, either running the updates at once or
 * returning them unexecuted. Paste builds an insert that clones a draft row under a new id through
 * GetEditorInsertParameter.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;
using Command = Prilarix.Data.V3.Command;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 三图样式创意
    /// </summary>
    public class BIdeaThreePicEditor
    {
        #region 获取与草稿关联查询的命令
        /// <summary>
        /// Returns the command without executing it, so the caller can add conditions before
        /// running it.
        /// </summary>
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            var _Command = IdeaThreePicEditor.Select(aColumns.ToArray());
            // The inner join drops any draft row that has no IdeaList entry with the same IdeaId.
            _Command.InnerJoin(IdeaList, new ColumnPair(IdeaThreePicEditor.IdeaId, IdeaList.IdeaId));
            // IdeaPubEdit is reached through IdeaList.PlanId, so each draft row is paired with the
            // settings of its plan.
            _Command.InnerJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
            return _Command;
        }
        #endregion

        /// <summary>
        /// The item must come from a query that also selects IdeaList.GroupId and IdeaList.PlanId,
        /// such as the join built by GetJoinSelectCommand, because both are read here alongside the
        /// draft columns.
        /// </summary>
        internal static Parameters GetTagParameters(DataReaderItem item, ETagType aTag)
        {
            // The result describes one Tag entry for this idea: its kind (three-picture), the
            // given tag type, and the draft's local and repeat status, group and plan.
            return new Parameter[]
            {
                Tag.Id == (string)item[IdeaThreePicEditor.IdeaId],
                Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.IdeaThreePic,
                Tag.Tags == (int)aTag,
                Tag.LocalStatus == (string)item[IdeaThreePicEditor.LocalStatus],
                Tag.RepeatStatus == (string)item[IdeaThreePicEditor.Repeat],
                Tag.GroupID == (string)item[IdeaList.GroupId],
                Tag.PlanID == (string)item[IdeaList.PlanId],
            };
        }

        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Removes the rows for good and returns the number of rows affected.
            return IdeaThreePicEditor.Delete(IdeaThreePicEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }

        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Soft delete: rows stay in the table with EditorTag set to Delete, so Restore can
            // still bring them back.
            var _Command = IdeaThreePicEditor.Update(IdeaThreePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            // Every id in the list is matched, and the return value is the number of rows flagged.
            _Command.WhereBuilder = IdeaThreePicEditor.IdeaId == aIds.ToArray();
            return _Command.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// _Row must hold both published creative columns (Idea, IdeaList) and published plan
        /// columns (IdeaPub). Text fields are copied as they are. State, Pause, LogoId and ShowMode
        /// are parsed from strings with 0 as the fallback, so a value such as "abc" is stored as 0.
        /// </summary>
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aIdeaId, long planId)
        {
            // Resetting EditorTag and CommonEditorTag to Default and clearing LocalStatus marks
            // the draft as matching the published version again.
            Command _CommandEditor = IdeaThreePicEditor.Update(new Parameter[] {
            IdeaThreePicEditor.Title == (string)_Row[IdeaList.Title],
            IdeaThreePicEditor.Source == (string)_Row[Data.V3.HuiChuan.Idea.Source],

            IdeaThreePicEditor.Pic1Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
            IdeaThreePicEditor.Pic2Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic2Img],
            IdeaThreePicEditor.Pic3Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic3Img],

            IdeaThreePicEditor.State == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.State], 0),
            IdeaThreePicEditor.Pause == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.Pause], 0),

            IdeaThreePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
            IdeaThreePicEditor.LocalStatus == "",
            IdeaThreePicEditor.CommonEditorTag == (int)Prilarix.HuiChuan.ETagType.Default
            });

            // These columns live on the plan-level table, so the update reaches every creative
            // that shares the plan.
            Command _CommandPubEdit = IdeaPubEdit.Update(new Parameter[] {
            IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId] , 0),
            IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
            IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
            IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode],0),
            IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
            IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
            IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
            });


            _CommandEditor.WhereBuilder = IdeaThreePicEditor.IdeaId == aIdeaId;
            // The plan-level update is keyed only by planId, while the draft update is keyed by
            // idea id.
            _CommandPubEdit.WhereBuilder = IdeaPubEdit.PlanId == planId;
            // The plan-level update runs before the draft update.
            _CommandPubEdit.ExecuteNonQuery(aIndex);
            _CommandPubEdit.GetSqlText(aIndex);
            // Only the draft update's row count is returned; the plan-level row count is not.
            return _CommandEditor.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same two updates as Restore but returns them unexecuted so the caller can run
        /// them in its own batch. The draft update comes first in the list and the plan-level
        /// update second.
        /// </summary>
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aIdeaId, long planId)
        {
            List<Command> cmds = new List<Command>();
            Command _CommandEditor = IdeaThreePicEditor.Update(new Parameter[] {
            IdeaThreePicEditor.Title == (string)_Row[IdeaList.Title],
            IdeaThreePicEditor.Source == (string)_Row[Data.V3.HuiChuan.Idea.Source],

            IdeaThreePicEditor.Pic1Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],
            IdeaThreePicEditor.Pic2Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic2Img],
            IdeaThreePicEditor.Pic3Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic3Img],

            IdeaThreePicEditor.State == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.State], 0),
            IdeaThreePicEditor.Pause == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.Pause], 0),

            IdeaThreePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
            IdeaThreePicEditor.LocalStatus == "",
            IdeaThreePicEditor.CommonEditorTag == (int)Prilarix.HuiChuan.ETagType.Default
            });

            Command _CommandPubEdit = IdeaPubEdit.Update(new Parameter[] {
            IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId] , 0),
            IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
            IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
            IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode],0),
            IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
            IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
            IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
            });

            _CommandEditor.WhereBuilder = IdeaThreePicEditor.IdeaId == aIdeaId;
            _CommandPubEdit.WhereBuilder = IdeaPubEdit.PlanId == planId;

            cmds.Add(_CommandEditor);

            //根据计划ID更新创意样式
            cmds.Add(_CommandPubEdit);
            return cmds;
        }

        /// <summary>
        /// 草稿粘贴时获取创意的插入参数
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aId">主键</param>
        /// <param name="aNewLocal">为null时沿用原记录的局部状态</param>
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string aNewLocal)
        {
            // Only null falls back to the source row's status; an empty string is written as it
            // is.
            if (aNewLocal == null)
            {
                aNewLocal = (string)item[IdeaThreePicEditor.LocalStatus];
            }

            // The clone keeps content, pause, repeat and style values, gets EditorTag Add so it is
            // treated as a new draft, and has State cleared because it has not been published yet.
            return new Parameter[]
            {
                IdeaThreePicEditor.IdeaId == aId,
                IdeaThreePicEditor.Title == (string)item[IdeaThreePicEditor.Title],
                IdeaThreePicEditor.Pic1Img == (string)item[IdeaThreePicEditor.Pic1Img],
                IdeaThreePicEditor.Pic2Img == (string)item[IdeaThreePicEditor.Pic2Img],
                IdeaThreePicEditor.Pic3Img == (string)item[IdeaThreePicEditor.Pic3Img],
                IdeaThreePicEditor.Source == (string)item[IdeaThreePicEditor.Source],

                IdeaThreePicEditor.Pause == (string)item[IdeaThreePicEditor.Pause],

                IdeaThreePicEditor.RepeatTag == (string)item[IdeaThreePicEditor.RepeatTag],
                IdeaThreePicEditor.Repeat == (string)item[IdeaThreePicEditor.Repeat],
                IdeaThreePicEditor.Style == (string)item[IdeaThreePicEditor.Style],

                IdeaThreePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                IdeaThreePicEditor.State == "",
                IdeaThreePicEditor.LocalStatus == aNewLocal,
            };
        }

        /// <summary>
        /// Single-command restore keyed only by idea id; _Row must carry both the creative and the
        /// plan columns listed below.
        /// </summary>
        public static Command RestoreCommand(DataReaderItem _Row, long aIdeaId)
        {
            Command _Command = IdeaThreePicEditor.Update(new Parameter[] {
            IdeaThreePicEditor.Title == (string)_Row[IdeaList.Title],
            IdeaThreePicEditor.Source == (string)_Row[Data.V3.HuiChuan.Idea.Source],

            IdeaPubEdit.LogoId == MyConvert.ToLong((string)_Row[IdeaPub.LogoId] , 0),
            IdeaThreePicEditor.Pic1Img == (string)_Row[Data.V3.HuiChuan.Idea.Pic1Img],

            IdeaPubEdit.Label == (string)_Row[IdeaPub.Label],
            IdeaPubEdit.Industry == (string)_Row[IdeaPub.Industry],
            IdeaPubEdit.ShowMode == MyConvert.ToInt((string)_Row[IdeaPub.ShowMode],0),

            IdeaPubEdit.ClickMonitorUrl == (string)_Row[IdeaPub.ClickMonitorUrl],
            IdeaThreePicEditor.State == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.State], 0),
            IdeaThreePicEditor.Pause == MyConvert.ToShort((string)_Row[Data.V3.HuiChuan.Idea.Pause], 0),

            IdeaThreePicEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
            IdeaThreePicEditor.LocalStatus == "",
            IdeaThreePicEditor.CommonEditorTag == (int)Prilarix.HuiChuan.ETagType.Default,
            IdeaPubEdit.ExposureMonitorUrl == (string)_Row[IdeaPub.ExposureMonitorUrl],
            IdeaPubEdit.CommonSource == (string)_Row[IdeaPub.CommonSource]
        });
            // Rows are matched by idea id alone.
            _Command.WhereBuilder = IdeaThreePicEditor.IdeaId == aIdeaId;
            return _Command;
        }

        /// <summary>
        /// 推送发布版前请一定要先锁表，然后调用ExecuteNonQuery，然后调用o.GetSqlText(_aIndex)更新o.sqltext正式文本
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aItem"></param>
        /// <param name="pId"></param>
        /// <returns></returns>
        public static int PastPub(DBIndex aIndex, DataReaderItem aItem, long pId)
        {
            //所有草稿产品和发布版都有该表且一致
            return IdeaPubEdit.Insert(BIdeaBigPicEditor.GetPubEditorInsertParameter(aItem, pId)).ExecuteNonQuery(aIndex);
        }


        /// <summary>
        /// 草稿克隆
        /// </summary>
        /// <param name="aIndex">调用ExecuteNonQuery时的索引</param>
        /// <param name="aItem">原来编辑稿的一行记录，必须是调用了Read之后的</param>
        /// <param name="aId">新克隆的ID</param>
        /// <param name="aNewLocal">创意在账户里局部的状态</param>
        /// <returns></returns>
        public static int Past(DBIndex aIndex, DataReaderItem aItem, long aId, string aNewLocal)
        {
            // aItem is the source row and must already be read. The row gets the new id aId, and
            // the method returns the insert's affected-row count.
            return IdeaThreePicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }

        public static Command PasteCommand(DataReaderItem aItem, long aId, string aNewLocal)
        {
            // The same insert as Past, returned unexecuted so it can be batched with other paste
            // commands.
            return IdeaThreePicEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }
    }
}
