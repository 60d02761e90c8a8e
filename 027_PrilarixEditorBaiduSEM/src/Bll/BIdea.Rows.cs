using System;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The row writes BIdea.cs calls on the idea tables (Sem.IdeaEditor.UpdateRow(item),
    /// Sem.BaiduVideoGoalListNew.Insert(columns)), written from those callers on the built Table commands.
    /// </summary>
    internal static class IdeaTableRows
    {
        /// <summary>
        /// An update of this table's row from a read row: every cell whose column the table has is
        /// written, where the table's key equals the row's key. The key is the table's primary key,
        /// else its "&lt;name&gt;Id" column (IdeaEditor/IdeaList/Idea: IdeaId), else IdeaId (the
        /// idea's product and video lists). writeNull false leaves empty cells out; ignoreTag leaves
        /// the Tag cell out (the pause change writes IdeaList/Idea without the editor's tag) (a choice).
        /// </summary>
        public static Command UpdateRow(this Table table, DataReaderItem item, bool writeNull = true, bool ignoreTag = false)
        {
            string key = table.PrimaryKeys?.Items?.Length > 0 ? table.PrimaryKeys.Items[0].Column.Name : null;
            if (key == null)
            {
                string name = table.GetTableName();
                foreach (var suffix in new[] { "Editor", "List" })
                {
                    if (name.EndsWith(suffix)) name = name.Substring(0, name.Length - suffix.Length);
                }
                key = table[name + "Id"] is null ? "IdeaId" : name + "Id";
            }
            var set = new ParameterArray();
            var names = item.Header.Names;
            for (int i = 0; i < names.Length; i++)
            {
                Column column = table[names[i]];
                if (column is null || string.Equals(names[i], key, StringComparison.OrdinalIgnoreCase)) continue;
                if (ignoreTag && string.Equals(names[i], "Tag", StringComparison.OrdinalIgnoreCase)) continue;
                set.Add(column, item.Data[i], !writeNull);
            }
            return table.Update(set, table[key].EqualValue(item[key]));
        }

        /// <summary> Insert(column, column): a row of these columns with no values given (they stay empty). </summary>
        public static Command Insert(this Table table, params Column[] columns)
        {
            return table.Insert(Array.ConvertAll(columns, column => column.EqualValue(null)));
        }
    }
}
