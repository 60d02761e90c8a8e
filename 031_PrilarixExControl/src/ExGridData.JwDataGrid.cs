// SearchWordReport_Static's form: the grid it sets the search watermark and key on is this ExGridData itself.
using Prilarix.Control;

namespace Prilarix.ExControl
{
    public partial class ExGridData
    {
        public JwDataGrid JwDataGrid => this;
    }
}
