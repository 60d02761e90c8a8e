using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// BIdea.Paste's GetRepeatItem, moved here word for word: VelsalixAccountImport matches a creative in the target group by it while BIdea.Paste is out of the build.
    /// </summary>
    public partial class BIdea
    {
        /// <summary>
        /// This returns the last matching row, or null when there is none. If several creatives in
        /// the group share the repeat id, the one read last wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DataReaderItem? GetRepeatItem(DBIndex aIndex, long aGroupId, long aRepeatId, List<SqlColumn> aColumns)
        {
            var columns = new List<SqlColumn>() { IdeaEditor.IdeaId, IdeaEditor.LocalStatus, IdeaEditor.Tag };
            if (aColumns != null)
            {
                columns.AddRange(aColumns);
            }
            var select = IdeaList.Select(columns.ToArray());
            // The filter uses an editor column while selecting from the list table with no join
            // shown here.
            select.WhereBuilder = (IdeaEditor.Repeat == aRepeatId);
            select.WhereBuilder.And(IdeaList.GroupId == aGroupId);

            var reader = select.ExecuteDataReader(aIndex);
            DataReaderItem? item = null;
            foreach (var dr in reader.Read())
            {
                item = dr;
            }
            return item;
        }
    }
}
