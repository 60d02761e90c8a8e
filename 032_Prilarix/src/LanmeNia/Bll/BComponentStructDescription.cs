/*
 * Supports the component structure description editor: it records per-column validation error
 * codes, builds the parameters for an editor-mode save, and reads back one editor row.
 * BuildLocalStatusJson produces the status JSON that BuildEditorParameters stores alongside the
 * column value. SelectedColumn reads and writes the static allColumns array.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentStructDescription
    {
        public static Column[] SelectedColumn
        {
            get { return allColumns; }
            set { allColumns = value; }
        }
        /// <summary>
        /// 获得本地状态
        /// </summary>
        private static string BuildLocalStatusJson(ValidResult aValid, List<LocalStatusModel> aLocalStatus, string aCol)
        {
            string vCol = aCol;
            // A non-null aValid marks a failed check; a null list is created here so the error can
            // still be recorded.
            if (aValid != null)
            {
                //失败
                if (aLocalStatus == null)
                {
                    aLocalStatus = new List<LocalStatusModel>();
                }
                else
                {
                    //清空原来的列状态
                    aLocalStatus.RemoveAll(pV => { return pV.ColumnName == vCol; });
                }
                aLocalStatus.Add(new LocalStatusModel()
                {
                    ColumnName = vCol,
                    ErrorCode = aValid.ErrorCode,
                });
            }
            else if (aLocalStatus != null)
            {
                //成功,将错误码清零
                aLocalStatus.RemoveAll(pV => { return pV.ColumnName == vCol; });
            }
            // If the last error is cleared, e.g. the only entry's column now passes, the result is
            // an empty string rather than "[]".
            if (aLocalStatus == null || aLocalStatus.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(aLocalStatus);
        }
        /// <summary>
        /// 以编辑器模式保存数据，指明要编辑的列
        /// </summary>
        private static Parameters BuildEditorParameters(Column aCol, object aVal, int aOper, string aLocalStatus = null)
        {
            ParameterArray vParameters = new ParameterArray();
            BTag.GetParameter(aCol, aVal, ref vParameters);
            //添加新增编辑tag
            if (aOper == 0)
            {
                vParameters.Add(
                    Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.EditorTag,
                    2);
            }
            // LocalStatus is added on every call, even when aLocalStatus is null.
            vParameters.Add(
                        Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.LocalStatus,
                        aLocalStatus);
            return vParameters;
        }
        public static DataReaderItem? GetSelectedItem(long aAccId, long aComponentID)
        {
            DBIndex vDBIndex = DBKeyHelper.GetDBIndex(aAccId);
            var vCmd = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.Select();
            vCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentStructDescriptionEditor.ComponentID == aComponentID;
            // Only the first matching row is returned, and null when the reader yields nothing or
            // no rows match.
            var vResult = vCmd.ExecuteDataReader(vDBIndex).Read();
            if (vResult != null)
            {
                var vList = vResult.ToList();
                if (vList.Count > 0)
                {
                    return vList.First();
                }
            }
            return null;
        }
    }
}
