/*
 * Prepares and loads three-picture editor records for components. UpdateLocalStatusJson builds the
 * per-column error status JSON that BuildColumnParameters writes as LocalStatus beside a column
 * value. GetSelectedItem reads one component's record from the database picked by account.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentSearchThreePic
    {
        /// <summary>
        /// Static, so every caller shares one export column array, and setting it changes it for
        /// all of them.
        /// </summary>
        public static Column[] SelectedColumn
        {
            get { return ExportColumnArray; }
            set { ExportColumnArray = value; }
        }
        /// <summary>
        /// Keeps at most one entry per column. A non-null result replaces that column's entry with
        /// its error code, and a null result only removes it. A non-null list is changed in place.
        /// For entries A and B, with col A and no result, the list becomes [B] and its JSON is
        /// returned. An empty or null list gives an empty string.
        /// </summary>
        private static string UpdateLocalStatusJson(ValidResult checkResult, List<LocalStatusModel> localStatus, string col)
        {
            if (checkResult != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(p => p.ColumnName == col);
                }
                localStatus.Add(new LocalStatusModel()
                {
                    ColumnName = col,
                    ErrorCode = checkResult.ErrorCode
                });
            }
            else
            {
                if (localStatus != null)
                {
                    localStatus.RemoveAll(p => p.ColumnName == col);
                }
            }
            if (localStatus == null || localStatus.Count == 0)
            {
                return "";
            }
            else
            {
                return MyJson.SerializeObject(localStatus, "");
            }
        }
        private static Parameters BuildColumnParameters(Column column, object value, int editorTag, string localStatus = null)
        {
            var parameters = new ParameterArray();
            BTag.GetParameter(column, value, ref parameters, true);
            // EditorTag is written, as 2, only when the editor tag is 0.
            if (editorTag == 0)
            {
                parameters.Add(Data.V3.HuiChuan.ComponentSeacherThreePicEditor.EditorTag, (int?)2, false);
            }
            parameters.Add(Data.V3.HuiChuan.ComponentSeacherThreePicEditor.LocalStatus, localStatus, false);
            return parameters;
        }

        /// <summary>
        /// 按组件ID获取三图编辑记录
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            // The account ID selects which database is searched for the component.
            var dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = Data.V3.HuiChuan.ComponentSeacherThreePicEditor.Select();
            cmd.WhereBuilder = Data.V3.HuiChuan.ComponentSeacherThreePicEditor.ComponentID == aComponentID;
            var reader = cmd.ExecuteDataReader(dbIndex);
            // A null read leaves entities null, so null is returned.
            var entities = reader.Read()?.ToList();
            if (entities != null)
            {
                return entities.First();
            }
            else
            {
                return null;
            }
        }
    }
}
