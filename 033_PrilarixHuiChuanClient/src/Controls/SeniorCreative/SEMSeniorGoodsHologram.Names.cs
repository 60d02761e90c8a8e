// SEMSeniorGoodsHologramControl's log (this.Log4Net.Error, Log4Net.Error(ex)): the client's log.
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    public partial class SEMSeniorGoodsHologramControl
    {
        private ILog Log4Net => Log.Logger;
    }
}
