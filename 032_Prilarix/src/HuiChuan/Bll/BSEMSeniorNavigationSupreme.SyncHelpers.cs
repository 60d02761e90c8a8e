/*
 * Builds a query that joins the editor rows for navigation ideas to their idea-list rows, and
 * exposes the class's shared default column selection.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// SEM高级-导航优选-投放单元业务逻辑
    /// </summary>
    public partial class BSEMSeniorNavigationSupreme
    {
        /// <summary>
        /// Reads and writes the static DefaultColumns, so a set applies to every user of the class.
        /// </summary>
        public static Prilarix.Data.V3.SqlColumn[] SelectedColumn
        {
            get { return DefaultColumns; }
            set { DefaultColumns = value; }
        }

        public BSEMSeniorNavigationSupreme()
        {
        }

        private static Command BuildIdeaQuery(List<long> idIn)
        {
            List<Prilarix.Data.V3.SqlColumn> columns = new List<Prilarix.Data.V3.SqlColumn>
            {
                SEMSeniorNavigationSupremeEditor.IdeaId,SEMSeniorNavigationSupremeEditor.EditorTag,
                SEMSeniorNavigationSupremeEditor.LocalStatus,SEMSeniorNavigationSupremeEditor.RepeatTag,
                SEMSeniorNavigationSupremeEditor.Targeturl,IdeaList.Title, IdeaList.GroupId, IdeaList.PlanId
            };

            Command com = SEMSeniorNavigationSupremeEditor.Select(columns.ToArray());
            // The inner join drops editor rows that have no matching idea-list row.
            com.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorNavigationSupremeEditor.IdeaId));

            // A null or empty id list adds no filter, so every joined row is returned.
            if (idIn != null && idIn.Count > 0)
            {
                com.WhereBuilder = SEMSeniorNavigationSupremeEditor.IdeaId == idIn.ToArray();
            }

            return com;
        }
    }
}
