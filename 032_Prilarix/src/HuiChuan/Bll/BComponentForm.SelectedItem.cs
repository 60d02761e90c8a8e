/*
 * Looks up the component form editor row for a component ID in the database chosen by account ID,
 * and prepares the pieces used when a form is saved. BuildLocalStatusJson keeps one validation
 * status entry per column and serialises the list, and BuildEditorParameters accepts such a string
 * as the LocalStatus value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentForm
    {
        /// <summary>
        /// Static, so one column array is shared by every caller of this class.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return copyColumnArray; }
            set { copyColumnArray = value; }
        }

        public static DataReaderItem? GetSelectedItem(Int64 aAccId, Int64 aComponentID)
        {
            // The account ID picks which database index the query runs against.
            var db = DBKeyHelper.GetDBIndex(aAccId);

            var command = Prilarix.Data.V3.HuiChuan.ComponentFormEditor.Select();
            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentFormEditor.ComponentID == aComponentID;

            // Read() returning null makes the whole chain null; a non-null but empty reader makes
            // FirstOrDefault() return null.
            var first = command
                .ExecuteDataReader(db)
                .Read()?
                .Cast<DataReaderItem?>()
                .FirstOrDefault();

            // Null when no row matches the component ID.
            return first;
        }

        #region ========保存表单========

        /// <summary>
        /// 生成保存表单的参数
        /// </summary>
        /// <param name="aSavetype">0 先保存才能审核</param>
        /// <returns></returns>
        static Parameters BuildEditorParameters(Column col, object value, int aSavetype, string localstatus = null)
        {
            var pa = new ParameterArray();
            BTag.GetParameter(col, value, ref pa, true);
            // Only save type 0 adds EditorTag with value 2; any other save type leaves it out.
            if (aSavetype == 0)
            {
                pa.Add(Prilarix.Data.V3.HuiChuan.ComponentFormEditor.EditorTag, 2);
            }
            // LocalStatus is always added, even when null.
            pa.Add(Prilarix.Data.V3.HuiChuan.ComponentFormEditor.LocalStatus, localstatus);
            return pa;
        }        

        static string BuildLocalStatusJson(Common.ValidResult result, List<LocalStatusModel> status, string validColumn) 
        {
            if (result != null)
            {
                if (status == null)
                {
                    status = new List<LocalStatusModel>();
                }
                else 
                {
                    // The caller's list is changed in place; removing first means a repeated
                    // failure replaces that column's entry instead of duplicating it.
                    status.RemoveAll(a => a.ColumnName == validColumn);
                }
                status.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = result.ErrorCode
                });
            }
            else 
            {
                // A null result means the column passed, so its old entry is cleared.
                if (status != null) 
                {
                    status.RemoveAll(a => a.ColumnName == validColumn);
                }
            }

            // E.g. one entry for column A and a null result for A leaves an empty list, which
            // returns "" rather than "[]".
            if (status == null || status.Count == 0) 
            {
                return "";
            }

            return MyJson.SerializeObject(status);
        }
        #endregion        

    }
}
