/*
 * Serializable request that carries only the int product id whose payment completed.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ReqPayComplete
    {
        private int productId;
        public int ProductID { get => productId; set => productId = value; }
    }
}
