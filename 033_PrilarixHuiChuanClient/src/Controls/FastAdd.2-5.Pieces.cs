// FastAdd.2's calls into FastAdd.6 under the name .2 uses; out of the build until FastAdd.6 comes in (then this file does too).
using System.Collections.Generic;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        // FeedBatch (Fast's 修改投放配置): the chosen optimisation target and delivery on the rows, FastAdd.6's SetOptTarget.
        partial void FeedBatch(List<MFastAdd> aItems, EOptTarget aOptTarget, EDelivery aDelivery) { SetOptTarget(aItems, aOptTarget, aDelivery); }
    }
}
