/*
 * Gives three bid strategies with Chinese labels: steady volume at 0, volume first at 1 and low
 * cost first at 2.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum Estrategy
    {
        [AttachBinderData("稳定拿量")]
      BID_STRATEGY_AVERAGE_COST,

        [AttachBinderData("优先拿量")]
        BID_STRATEGY_TARGET_COST,

        [AttachBinderData("优先低成本")]
        BID_STRATEGY_PRIORITY_LOW_COST
    }
}
