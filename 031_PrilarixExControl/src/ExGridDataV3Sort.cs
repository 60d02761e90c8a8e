using System;
using System.Windows;
using System.Windows.Controls;
using log4net;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Define a Sort on a Grid (Simple or Multi)
    /// </summary>
    public class ExGridDataV3Sort : JwDataGridColumnSort
    {
        /// <summary>
        /// Adds only the column to sort on. Sort direction and related settings come from the base
        /// class.
        /// </summary>
        public ExGridDataV3Sort() : base()
        {
        }
        /// <summary>
        /// Sort Column
        /// </summary>
        public Column SortColumn { get; set; }
    }
    /// <summary>
    /// Sort Custom Function
    /// </summary>
    public delegate int ExGridDataV3SortCustomDelegate(Object xValue, Object yValue);
    /// <summary>
    /// Filter Custom Function
    /// </summary>
    public delegate WhereBuilder ExGridDataV3FilterCustomDelegate(Column aParameter, MSearchFilter aFilterData);

}
