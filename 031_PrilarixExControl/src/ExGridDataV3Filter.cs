using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using log4net;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Filter for the Data Grid
    /// </summary>
    public class ExGridDataV3Filter
    {
        /// <summary>
        /// Stores the three settings as given, with no null check. A null enum source or custom
        /// function is kept as null, and whatever reads them must allow for that.
        /// </summary>
        public ExGridDataV3Filter(JwDataGridFilterType aFilterType, List<MEnumFilterItem> aEnumSource, ExGridDataV3FilterCustomDelegate aCustomFilterFun) : base()
        {
            this.FilterType = aFilterType;
            this.EnumSource = aEnumSource;
            this.CustomFilterFun = aCustomFilterFun;
        }
        /// <summary>
        /// Custom search Function
        /// </summary>
        public ExGridDataV3FilterCustomDelegate CustomFilterFun { get; set; }

        /// <summary>
        /// Type of filter
        /// </summary>
        public JwDataGridFilterType FilterType { get; set; }
        /// <summary>
        /// Where to retreive the enum source
        /// </summary>
        public List<MEnumFilterItem> EnumSource { get; set; }
    }
}
