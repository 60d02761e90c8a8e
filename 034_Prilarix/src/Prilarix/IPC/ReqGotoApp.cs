/*
 * Serializable request that carries an int product id, a 64-bit account id, an int platform code
 * and a free-form string.
 */
using System;
namespace Prilarix.IPC
{
    [Serializable]
    public class ReqGotoApp
    {
        private int productId;
        private Int64 accId;
        private int platform;
        /// <summary>
        /// ExtendData stays null unless it is set, and nothing here checks or parses its contents.
        /// </summary>
        private string extendData;
        public int ProductID { get => productId; set => productId = value; }
        public Int64 AccID { get => accId; set => accId = value; }
        public int Platform { get => platform; set => platform = value; }
        public string ExtendData { get => extendData; set => extendData = value; }
    }
}
