using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The editor-row commands BGroup's delete and "delete and re-add" call (written from those
    /// calls): a row's local status set, a row marked to be added anew, a delete mark cleared.
    /// The local status is written as the number of its ETagType, as BGroup compares it.
    /// </summary>
    public partial class BGroupEditor
    {
        /// <summary> The columns a re-add sets to the Add state. </summary>
        public static List<SqlColumn> mGetAddSaveOrUpdateColumns = new List<SqlColumn> { Sem.GroupEditor.LocalStatus, Sem.GroupEditor.Tag };

        /// <summary> The group of the row (par holds the row's cells by column name) takes the local status. </summary>
        public static Command LocalStatus(Hashtable par, byte localStatus)
        {
            var command = Sem.GroupEditor.Update(Sem.GroupEditor.LocalStatus == localStatus.ToString());
            command.WhereBuilder = Sem.GroupEditor.GroupId == Prilarix.Common.MyConvert.ToLong(par[Sem.GroupEditor.GroupId.Name]?.ToString(), 0L);
            return command;
        }

        /// <summary> The row's group saved as one to add: each of the columns set to the Add state. </summary>
        public static Command GetAddSaveOrUpdateGroupCommand(long acc, DataReaderItem item, List<SqlColumn> columns)
        {
            var add = (int)ETagType.Add;
            var parameters = columns.Select(c => ((Column)c).Name == Sem.GroupEditor.LocalStatus.Name ? ((Column)c == add.ToString()) : ((Column)c == add)).ToArray();
            var command = Sem.GroupEditor.Update(parameters);
            command.WhereBuilder = Sem.GroupEditor.GroupId == (long)item[Sem.GroupEditor.GroupId];
            return command;
        }

        /// <summary> The row's delete mark cleared (no local change left). </summary>
        public static Command Clear(DataReaderItem item)
        {
            var command = Sem.GroupEditor.Update(Sem.GroupEditor.LocalStatus == "");
            command.WhereBuilder = Sem.GroupEditor.GroupId == (long)item[Sem.GroupEditor.GroupId];
            return command;
        }
    }
}
