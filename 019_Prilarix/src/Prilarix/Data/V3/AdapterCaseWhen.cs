/*
 * Converts a CaseWhen to a serializable form and back. Its Thens dictionary is flattened into two
 * parallel arrays, so Parameters[i] is the condition for Columns[i]. ToCaseWhen rebuilds the
 * dictionary against a Database.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterCaseWhen
    {
        public AdapterParameter[] Parameters { get; set; }

        public AdapterSqlColumn[] Columns { get; set; }

        public AdapterSqlColumn DefaultValue { get; set; }

        public static implicit operator AdapterCaseWhen(CaseWhen column)
        {
            var aw = new AdapterCaseWhen()
            {
                DefaultValue = (AdapterSqlColumn)column.DefalutValue,
                Parameters = new AdapterParameter[column.Thens.Count],
                Columns = new AdapterSqlColumn[column.Thens.Count]
            };

            // The shared index keeps both arrays aligned in the dictionary's enumeration order;
            // with three entries, i runs 0, 1, 2 and fills the same slot in each array.
            var i = 0;
            foreach (var item in column.Thens)
            {
                aw.Parameters[i] = (AdapterParameter)item.Key;
                aw.Columns[i] = (AdapterSqlColumn)item.Value;
                i++;
            }

            return aw;
        }

        public CaseWhen ToCaseWhen(Database db)
        {
            var aw = new CaseWhen()
            {
                DefalutValue = DefaultValue?.ToSqlColumn(db),
                Thens = new Dictionary<Parameter, SqlColumn>()
            };

            // Because this uses indexer assignment, a later key equal to an earlier one replaces
            // it instead of throwing.
            for (int i = 0; i < Columns.GetLength(0); i++)
            {
                aw.Thens[Parameters[i].ToParameter(db)] = Columns[i].ToSqlColumn(db);
            }
            return aw;
        }
    }
}
