using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Control.WpfComponent;
using ICSharpCode.AvalonEdit.Document;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Filter with the Bool filter type and no enum source; an optional custom filter delegate can
    /// take over the filtering.
    /// </summary>
    public class ExGridDataFilterBool : ExGridDataFilter
    {
        public ExGridDataFilterBool(ExGridDataFilterCustomDelegate aCustomFilterFun = null)
            : base(Prilarix.Control.JwDataGridFilterType.Bool, null, aCustomFilterFun)
        {
        }
    }
}
