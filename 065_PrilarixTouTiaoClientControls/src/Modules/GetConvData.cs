/*
 * Holds the conversion-tracking settings and the asset chosen for them. The four action fields
 * each start from a separate call to ConfigConverisonLinkRuleSDK.BREAK_DOWN_FACT(), and the asset
 * id and name start unset.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public class GetConvData
    {
        /// <summary>
        /// The defaults are read once, when a new instance is created, so later instances pick up
        /// whatever the call returns at that time.
        /// </summary>
        public string ExternalAction { get; set; } = ConfigConverisonLinkRuleSDK.BREAK_DOWN_FACT().TRACK;
        public string ExternalActionName { get; set; } = ConfigConverisonLinkRuleSDK.BREAK_DOWN_FACT().TRACK_NAME;
        public string DeepExternalAction { get; set; } = ConfigConverisonLinkRuleSDK.BREAK_DOWN_FACT().WITHOUT_TRACK;
        public string DeepExternalActionName { get; set; } = ConfigConverisonLinkRuleSDK.BREAK_DOWN_FACT().WITHOUT_TRACK_NAME;
        public long? AssetId { get; set; }
        public string AssetName { get; set; }
    }
}
