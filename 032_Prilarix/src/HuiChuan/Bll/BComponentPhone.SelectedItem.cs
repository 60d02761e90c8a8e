/*
 * Adds to the ComponentPhone partial class a static property over the shared columnArray field and
 * a lookup that queries the account's database by component ID and returns the first matching row,
 * or null.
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


        public static Prilarix.Data.V3.SqlColumn[] SelectedColumn
        {
            get { return columnArray; }
            set { columnArray = value; }
        }

        public static DataReaderItem? GetSelectedItem(Int64 aAccId, Int64 aComponentID)
        {
            // The account ID selects which database index the query runs against.
            var aDBKey = DBKeyHelper.GetDBIndex(aAccId);
            var cmd = ComponentPhoneEditor.Select();
            cmd.WhereBuilder = ComponentPhoneEditor.ComponentID == aComponentID;
            var reader = cmd.ExecuteDataReader(aDBKey).Read();

            // Returns null both when Read yields null and when it yields no rows.
            if (reader != null)
            {
                var items = reader.ToList();
                if (items.Count > 0)
                {
                    // Only the first matching row is returned; any further matches are discarded.
                    var result = items.First();
                    return result;
                }
            }

            return null;
        }

    }
}
