using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks the shell to open the payment window for a product.
    /// </summary>
    [Serializable]
    public class ReqShowPaymentWindow
    {
        public int Product { get; set; }
        public int GoodsType { get; set; }
        public List<string> GoodsTags { get; set; }
        public string Title { get; set; }
    }
}
