/*
 * Holds a deep bid option and an optional DeepCpaBid value, and can produce a new instance with
 * the same values.
 */
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelDeepBid
    {
        public EDeepOpt DeepBidType { get; set; }

        public double? DeepCpaBid { get; set; }

        internal ModelDeepBid GetCopy()
        {
            return new ModelDeepBid()
            {
                DeepBidType = DeepBidType,
                DeepCpaBid = DeepCpaBid,
            };
        }

        // The form BatchAddPolicyGridItem copies through (CopyData): GetCopy.
        internal ModelDeepBid CopyData()
        {
            // CopyData gives the same result as GetCopy, a new object with both values copied.
            return GetCopy();
        }
    }
}
