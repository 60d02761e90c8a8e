/*
 * Wraps one strategy as a grid row: GetColumnValue maps a column name to the matching property,
 * and GetKey uses the strategy name as the row key.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls.Target.Models.GridItem
{
    public class GridStrategyItem : ExGridMemItem
    {
        /// <summary>
        /// 策略ID
        /// </summary>
        public long Accid { get; set; }

        /// <summary>
        /// 策略名字
        /// </summary>
        public string StrategyName { get; set; }

        /// <summary>
        /// 投放名字
        /// </summary>
        public string TransName { get; set; }

        public string OcpcBid { get; set; }

        public string DeepOcpcBid { get; set; }

        public string IpUrl { get; set; }

        /// <summary>
        /// 是否可操作
        /// </summary>
        public bool IsOperation { get; set; }

        /// <summary>
        /// 是否加~
        /// </summary>
        public bool IsAddTick { get; set; }

        public bool IsAddTickExhibition { get; set; }

        /// <summary>
        /// Names are compared with exact, case-sensitive string equality; any name not listed,
        /// including Accid, IsAddTick and IsAddTickExhibition, yields null, and IsOperation comes
        /// back boxed as a bool.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "StrategyName")
                return StrategyName;
            else if (aColumnName == "TransName")
                return TransName;
            else if (aColumnName == "OcpcBid")
                return OcpcBid;
            else if (aColumnName == "DeepOcpcBid")
                return DeepOcpcBid;
            else if (aColumnName == "IpUrl")
                return IpUrl;
            else if (aColumnName == "IsOperation")
                return IsOperation;
            else
                return null;
        }

        /// <summary>
        /// StrategyName must be set before this is called, because calling ToString on null throws
        /// NullReferenceException.
        /// </summary>
        public override string GetKey()
        {
            return StrategyName.ToString();
        }
    }
}
