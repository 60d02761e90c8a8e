/*
 * Holds one set of batch-add choices as plain data with no behaviour: a map from long keys to
 * strings plus enum picks for delivery range, landing, marketing purpose, video type, inventory
 * types and catalog, and group type. DicAccounts starts empty and BatchAddInventoryType starts
 * null, while marketing purpose defaults to CONVERSION and inventory catalog to GENERAL.
 */
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Marking the class serializable lets runtime serialization include the DicAccounts field and
    /// the backing fields of every auto-property.
    /// </summary>
    [System.Serializable]
    public class ModuleBatchAddRule
    {
        /// <summary>
        /// BatchAddAccounts
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();

        /// <summary>
        /// BatchAddDeliveryRange
        /// </summary>
        public ELaunchRange BatchAddDeliveryRange { get; set; }

        /// <summary>
        /// BatchAddLanding
        /// </summary>
        public EBatchAddLanding BatchAddLanding { get; set; }

        /// <summary>
        /// BatchAddMarketingPurpose
        /// </summary>
        public EMarketingPurpose BatchAddMarketingPurpose { get; set; } = EMarketingPurpose.CONVERSION;

        /// <summary>
        /// BatchAddUnionVideoType
        /// </summary>
        public EFlowVideoIdeaType? BatchAddUnionVideoType { get; set; }

        /// <summary>
        /// BatchAddInventoryType
        /// </summary>
        public List<EInventoryType> BatchAddInventoryType { get; set; }

        /// <summary>
        /// BatchAddInventoryCatalog
        /// </summary>
        public EInventoryCatalog? BatchAddInventoryCatalog { get; set; } = EInventoryCatalog.GENERAL;

        /// <summary>
        /// ECampaignType
        /// </summary>
        public ECampaignType GroupType { get; set; }

    }
}
