using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using QuaveNor.Ellanix.V4;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// BIdea.cs's SelectByGroup, moved here word for word: AccountExport reads a group's creatives by it while BIdea.cs is out of the build.
    /// </summary>
    public partial class BIdea
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectByGroup(long key, long group, List<SqlColumn> sqlColumns, EPlatform aType = EPlatform.Sogou)
        {
            // This overload picks the table by platform as well as account, so Pc and other
            // platforms read separate tables.
            DBIndex index = DBKeyHelper.GetTableIndex((int)aType, key);
            var columns = new List<SqlColumn>();
            columns.AddRange(sqlColumns);
            // IdeaId is always appended, so callers can key the rows even when they did not ask
            // for it.
            columns.Add(Sem.IdeaEditor.IdeaId);
            Command command = Sem.IdeaList.Select(columns.ToArray());
            command.WhereBuilder = Sem.IdeaList.GroupId == group;
            return command.ExecuteDataReader(index);
        }
    }
}
