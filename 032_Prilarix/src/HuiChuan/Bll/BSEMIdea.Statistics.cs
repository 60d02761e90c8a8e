using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BSEMIdea.cs: a statistics column list nothing reads, on HuiChuan.IdeaStatistics/SqlColumn.Type/ProjectTypeEx (no part holds them); stays out.
    public partial class BSEMIdea
    {
        /// <summary>
        /// Statistics columns, excluding those typed Other.
        /// </summary>
        private static List<SqlColumn> StatisticsColumns = (from o in ((SqlColumn[])Prilarix.Data.V3.HuiChuan.IdeaStatistics.AllColumns)
                                                            where o.Type != ProjectTypeEx.Other
                                                            select o).ToList();
    }
}
