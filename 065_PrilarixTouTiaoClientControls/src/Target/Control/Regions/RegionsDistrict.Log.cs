namespace Prilarix.TouTiao.Client.Controls.Target.Control.Regions
{
    public partial class RegionsDistrict
    {
        // The log RegionsDistrict writes to (no piece declared it): the client's log.
        private static readonly log4net.ILog _logger = Prilarix.TouTiao.Log.Logger;
    }
}
