using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The helpers that UpdateContext.UpdateColumnValues (BSEMSeniorIosDetail.EditWorkers) calls, in the form the
    /// sibling editors hold them (BSEMSeniorImgLink.PlanSync, BSEMSeniorWindow.PlanSync), on the iOS-detail editor table.
    /// </summary>
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>
        /// Selects aColumn with the idea ids and the editor's status columns (and the material-library
        /// relations the app picture/download URL check reads). A null or empty id list leaves it unfiltered.
        /// </summary>
        internal static Command BuildLocalStatusQuery(Column aColumn, List<long> ideaIds)
        {
            Command command = Data.V3.HuiChuan.IdeaList.Select(aColumn, Data.V3.HuiChuan.IdeaList.GroupId, Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.IdeaList.PlanId,
                Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag, Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations);
            command.InnerJoin(Data.V3.HuiChuan.SEMSeniorIosDetailEditor, new ColumnPair(Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.SEMSeniorIosDetailEditor.IdeaId));
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = Data.V3.HuiChuan.IdeaList.IdeaId == ideaIds.ToArray();
            }
            return command;
        }

        /// <summary>
        /// Replaces the entry for validColumn in the status list: a non-null result sets its error code,
        /// a null result clears it. An empty or null list yields an empty string instead of JSON.
        /// </summary>
        private static string BuildValidStatusJson(ValidResult result, List<LocalStatusModel> localstatus, string validColumn)
        {
            if (result != null)
            {
                if (localstatus == null)
                {
                    localstatus = new List<LocalStatusModel>();
                }
                else
                {
                    localstatus.RemoveAll(p => p.ColumnName == validColumn);
                }
                localstatus.Add(new LocalStatusModel { ColumnName = validColumn, ErrorCode = result.ErrorCode });
            }
            else if (localstatus != null)
            {
                localstatus.RemoveAll(p => p.ColumnName == validColumn);
            }
            if (localstatus == null || localstatus.Count == 0)
            {
                return "";
            }
            return Prilarix.Common.MyJson.SerializeObject(localstatus, "");
        }

        /// <summary>
        /// The column's new value; an EditorTag of 0 becomes 2 (edited); the material-library relations
        /// only when given; LocalStatus always.
        /// </summary>
        private static Parameters BuildEditorParameters(Column column, object value, int editorTag, string localStatus = null, string materialLibRelations = null)
        {
            ParameterArray parameter = new ParameterArray();
            BTag.GetParameter(column, value, ref parameter, false);
            if (editorTag == 0)
            {
                parameter.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.EditorTag, (int?)2, false);
            }
            if (materialLibRelations != null)
            {
                parameter.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations, materialLibRelations, false);
            }
            parameter.Add(Data.V3.HuiChuan.SEMSeniorIosDetailEditor.LocalStatus, localStatus, false);
            return parameter;
        }
    }
}
