/*
 * Serializable request that names, by int product code, the auto-run entry to delete.
 */
using System;
namespace Prilarix.IPC
{
    [Serializable]
    public class ReqDeleteAutoRun
    {
        private int product;
        public int Product { get => product; set => product = value; }
    }
}
