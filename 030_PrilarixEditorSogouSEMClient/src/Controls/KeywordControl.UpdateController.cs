// The batch bid update KeywordControl.Handlers's bid edit calls through the SDK's name
// (SDK.Sogou.V3.Keyword.UpdateController.UpdateKeywordWithPrice, with EUpdateControllerType and UpdateHelperV4),
// which no part held: written from that call on the editor's own bid edit (BKeyword.EditPrice), which sets the
// price of the account's chosen keywords in the local database and marks them for upload, as the other bid
// edits of the client do.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;

namespace QuaveNor.Ellanix.V4
{
    /// <summary> The kind of update the controller runs: PriceBatch sets one price on every keyword given. </summary>
    public enum EUpdateControllerType
    {
        PriceBatch
    }

    /// <summary> The update's helper, as the call hands it; it carries no state of its own here. </summary>
    public class UpdateHelperV4
    {
    }
}

namespace QuaveNor.Sogou.V3.Keyword
{
    public static class UpdateController
    {
        /// <summary> Sets the price of the given keywords (account to keyword ids) of the account. </summary>
        public static void UpdateKeywordWithPrice(long aAccountId, QuaveNor.Ellanix.V4.EUpdateControllerType aType, QuaveNor.Ellanix.V4.UpdateHelperV4 aHelper, Dictionary<long, List<long>> aKeywords, decimal aPrice)
        {
            if (aType != QuaveNor.Ellanix.V4.EUpdateControllerType.PriceBatch || aKeywords == null || !aKeywords.ContainsKey(aAccountId))
            {
                return;
            }
            var model = new GetExSelectedModel
            {
                GetDic = new Dictionary<long, List<long>>(aKeywords),
                mIndexs = new List<SearchIndex> { new SearchIndex { Index = DBKeyHelper.GetTableIndex(aAccountId) } },
            };
            var item = new MEditPriceItem { Type = EEditPriceType.Price, Value = (double)aPrice };
            BKeyword.EditPrice(null, aAccountId, model, item, out List<long> planIds);
        }
    }
}
