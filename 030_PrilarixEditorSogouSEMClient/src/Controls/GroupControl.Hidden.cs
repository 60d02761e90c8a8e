// GroupControl reads the group list table both for its columns and for the *_Name constants its
// switches compare column names with; QuaveNor.Model also names a GroupList, so the screen names
// the table it means here (the Sem table, as `using static Sem` gives it).
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class GroupControl
    {
        private static Sem.Tables.GroupList GroupList => Sem.GroupList;
    }
}
