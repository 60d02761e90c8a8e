// Hidden members of 013 GroupControl that its pieces (.GridHandlers, .DataSource) name and no file declares, written
// from their callers: the advanced search's template key (a hidden text, answering "#"
// and its name), the drop-list column sets and searchable columns, and the grid's search cache.
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Data.V3;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl
    {
        /// <summary>The advanced search's template key (.GridHandlers, .DataSource).</summary>
        static readonly string I9rVuINk9D = "#I9rVuINk9D";

        /// <summary>The column sets of the advanced search's drop lists, filled by .DataSource's static constructor.</summary>
        static List<ColumnConfigEnum> advDropListColumns;

        /// <summary>The advanced search's custom columns, filled by .DataSource's static constructor.</summary>
        static List<MSearchColumnType> advCustomColumns;

        /// <summary>The grid's search cache (.GridHandlers stores the grid's sort on it, .DataSource reads its rows): the one the constructor builds.</summary>
        SearchCache GridSearchCache => m_SearchCache;

        /// <summary>The grid's search indexes for a condition (.DataSource), under the name .DataSource calls: .GridHandlers's OnGetGridWhereHandler builds them.</summary>
        SearchIndex[] GetSearchIndex(ExGridDataCondition condition) => OnGetGridWhereHandler(condition);

        /// <summary>MainControl's column-set refresh (Control_Group.RefreshColumns): the grid's ResetColumns does it.</summary>
        internal void RefreshColumns() => ResetColumns();
    }
}
