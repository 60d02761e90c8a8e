/*
 * Helpers for the partial BSEMSeniorPanorama class that record per-column validation results as
 * JSON, build select commands joining the idea list with the panorama editor table, and assemble
 * update parameters for editor rows. The static ColumnArray, exposed through SelectedColumn, is
 * shared by every caller of the class. The status JSON from BuildColumnStatusJson is the kind of
 * value BuildEditorParameters takes as localStatus.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// Reads and writes the static ColumnArray, so a value set here is seen by all users of the
        /// class.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }
        /// <summary>
        /// 编辑保存验证
        /// </summary>
        /// <param name="result"></param>
        /// <param name="statusList"></param>
        /// <param name="validColumn"></param>
        /// <returns></returns>
        private static string BuildColumnStatusJson(ValidResult result, List<LocalStatusModel> statusList, string validColumn)
        {
            // A non-null result replaces any entry for validColumn with one carrying its error
            // code; a null result only removes that entry. The caller's list is changed in place.
            if (result != null)
            {
                if (statusList == null)
                {
                    statusList = new List<LocalStatusModel>();
                }
                else
                {
                    statusList.RemoveAll(v => v.ColumnName.Equals(validColumn));
                }
                statusList.Add(new LocalStatusModel
                {
                    ColumnName = validColumn,
                    ErrorCode = result.ErrorCode
                });
            }
            else
            {
                if (statusList != null)
                {
                    statusList.RemoveAll(v => v.ColumnName.Equals(validColumn));
                }
            }
            // With entries A and B, validColumn A and a null result, only B is serialized; an
            // absent or emptied list gives an empty string rather than a JSON array.
            return (statusList == null || statusList.Count == 0) ? "" : MyJson.SerializeObject(statusList);
        }
        private static Command BuildIdeaEditorQuery(Column column, List<long> ideaIds)
        {
            var command = HuiChuan.IdeaList.Select(column, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, HuiChuan.SEMSeniorPanoramaEditor.LocalStatus, HuiChuan.SEMSeniorPanoramaEditor.EditorTag);
            // The inner join keeps only ideas that also have a panorama editor row.
            command.InnerJoin(HuiChuan.SEMSeniorPanoramaEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPanoramaEditor.IdeaId));
            // A null or empty id list sets no where clause on the command.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = (HuiChuan.IdeaList.IdeaId == ideaIds.ToArray());
            }
            return command;
        }
        /// <summary>
        /// 获取编辑的参数
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <param name="setEditorTag">是否把编辑状态设为待编辑</param>
        /// <param name="localStatus">编辑的验证</param>
        /// <param name="imageRelations">编辑图片关系</param>
        /// <returns></returns>
        private static Parameters BuildEditorParameters(Column column, object value, int setEditorTag, string localStatus = null, string imageRelations = null)
        {
            ParameterArray parameters = new ParameterArray();
            // The column's own value parameter is added first, through BTag.GetParameter.
            BTag.GetParameter(column, value, ref parameters, false);

            // Only a setEditorTag of zero writes EditorTag; any other value leaves it out of the
            // parameters.
            if (setEditorTag == 0) parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.EditorTag, (int?)2);

            if (imageRelations != null) parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.ImageLibRelations, imageRelations);
            // LocalStatus is added on every call, null included, whereas ImageLibRelations is
            // added only when supplied.
            parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.LocalStatus, localStatus);
            return parameters;
        }
        private static Command BuildPanoramaQuery(List<long> ideaIds)
        {
            var columns = new List<SqlColumn>();
            columns.Add(HuiChuan.SEMSeniorPanoramaEditor.IdeaId);
            columns.Add(HuiChuan.SEMSeniorPanoramaEditor.EditorTag);
            columns.Add(HuiChuan.SEMSeniorPanoramaEditor.LocalStatus);

            columns.Add(HuiChuan.SEMSeniorPanoramaEditor.RepeatTag);
            columns.Add(HuiChuan.SEMSeniorPanoramaEditor.Targeturl);
            columns.Add(HuiChuan.IdeaList.Title);
            columns.Add(HuiChuan.IdeaList.GroupId);
            columns.Add(HuiChuan.IdeaList.PlanId);


            // Here the editor table is the select source and IdeaList is the joined table, so only
            // ideas present in both appear.
            var command = HuiChuan.SEMSeniorPanoramaEditor.Select(columns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPanoramaEditor.IdeaId));
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = (HuiChuan.SEMSeniorPanoramaEditor.IdeaId == ideaIds.ToArray());
            }
            return command;
        }
    }
}
