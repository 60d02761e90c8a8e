/*
 * Serializable request that pairs an int product code with a 64-bit account id; both default to
 * zero when left unset.
 */
using System;
namespace Prilarix.IPC
{
    [Serializable]
    public class ReqExistOpenApp
    {
        private int product;
        private Int64 accId;
        public int Product { get => product; set => product = value; }
        public Int64 AccID { get => accId; set => accId = value; }
    }
}
