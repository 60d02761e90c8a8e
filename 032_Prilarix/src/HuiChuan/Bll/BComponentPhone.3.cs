/*
 * Supports editing phone component rows. It keeps per-column validation error codes as JSON,
 * builds parameters that write a column value with editor tag and local status, and reads one row
 * by component ID from the database index chosen from the account ID. A static column array is
 * shared through SelectedColumn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentPhone
    {
        /// <summary>
        /// Mutates the given list in place: an entry for validColumn is replaced by the new error
        /// code when result is non-null, or only removed otherwise. Entries for A and B with a null
        /// result for A leave just B. Returns "" when the list ends null or empty.
        /// </summary>
        static string UpdateLocalStatusJson(ValidResult result, List<LocalStatusModel> statusArray, string validColumn)
        {
            if (result != null)
            {
                if (statusArray == null)
                    statusArray = new List<LocalStatusModel>();
                else
                    statusArray.RemoveAll(m => m.ColumnName == validColumn);

                statusArray.Add(new LocalStatusModel() { ColumnName = validColumn, ErrorCode = result.ErrorCode });
            }
            else
            {
                if (statusArray != null)
                {
                    statusArray.RemoveAll(m => m.ColumnName == validColumn);
                }
            }

            if (statusArray == null || statusArray.Count == 0)
                return "";
            else
                return MyJson.SerializeObject(statusArray, "");
        }

        static Parameters BuildEditorParameters(Column column, object value, int needEditorTag, string errorMessage = null)
        {
            var m = new ParameterArray();
            BTag.GetParameter(column, value, ref m, true);

            // EditorTag is set to 2 only when needEditorTag is 0; any other value leaves it out.
            if (needEditorTag == 0)
            {
                m.Add(ComponentPhoneEditor.EditorTag, (int?)2, false);
            }

            // LocalStatus is always added, even when errorMessage is null.
            m.Add(ComponentPhoneEditor.LocalStatus, errorMessage, false);

            return (Parameters)m;
        }


        public static Prilarix.Data.V3.SqlColumn[] SelectedColumn
        {
            get { return columnArray; }
            set { columnArray = value; }
        }

        public static DataReaderItem? GetSelectedItem(Int64 aAccId, Int64 aComponentID)
        {
            var aDBKey = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = ComponentPhoneEditor.Select();
            cmd.WhereBuilder = ComponentPhoneEditor.ComponentID == aComponentID;
            var reader = cmd.ExecuteDataReader(aDBKey).Read();

            // Returns the first row read, or null when the reader is null or has no rows.
            if (reader != null)
            {
                var items = reader.ToList();
                if (items.Count > 0)
                {
                    var result = items.First();
                    return result;
                }
            }

            return null;
        }

    }
}
