/*
 * Pairs an account id with nullable ids and action enums, where null means not set rather than
 * zero, and with range, flow-control and bid-type enums that always hold a value.
 */
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class ToolsAdConvertDeepbidRead
    {
        public long AccountId { get; set; }

        public long? ConvertId { get; set; }

        public long? GroupId { get; set; }

        public EDeepConvType? DeepExternalAction { get; set; }

        /// <summary>
        /// An unset non-nullable enum falls back to its zero value.
        /// </summary>
        public ELaunchRange DeliveryRange { get; set; }

        public EConvType? ExternalAction { get; set; }

        public EGroupPutInSpeedType FlowControlMode { get; set; }

        public EAutoBidType SmartBidType { get; set; }

        public ToolsAdConvertDeepbidRead()
        {

        }
    }
}
