using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BKeyword.WordEdits.cs (which stays out): FindKeywordItem is called by BBatchWorkData and the HuiChuan imports.
    public partial class BKeyword
    {
        /// <summary>
        /// Returns the first keyword in the given plan whose Repeat value equals the given one, or
        /// null when none match. A null or empty column list falls back to the default columns.
        /// </summary>
        internal static Nullable<DataReaderItem> FindKeywordItem (DBIndex pIndex, long pPlanId, long pRepect, List<SqlColumn> pCheckColumn)
        {
            var columns = pCheckColumn;

            // The null test must come first, because the count is read through the same reference
            // and would throw on null.
            if (pCheckColumn == null || columns.Count == 0)
                columns = BKeyword.DefaultColumns;

            var select1 = KeywordEditor.Select (columns.ToArray ());
            select1.InnerJoin (KeywordList, new ColumnPair[] { new ColumnPair (KeywordEditor.KeywordId, KeywordList.KeywordId) });
            select1.WhereBuilder = KeywordEditor.Repeat == pRepect;
            select1.WhereBuilder.And (KeywordList.PlanId == pPlanId);

            var keyInfo = select1.ExecuteDataReader (pIndex);

            if (keyInfo == null || keyInfo.Count == 0)
                return null;
            else
                return keyInfo.Read ().First ();
        }
    }
}
