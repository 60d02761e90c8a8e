// Written from its caller (SmartAddManager, which keeps the smart-add templates as a draft config
// through the Ellanix data layer, keyed by product id as the other clients' drafts are).
namespace Prilarix.TouTiao.Client
{
    public static class ConfigKeys
    {
        // The draft key of this client: its product id (the QianChuan client keeps its drafts under 308).
        public const int SmartAddTemp = (int)Prilarix.Common.EProduct.XL_Edit_ToutiaoFeed;
    }
}
