/*
 * Serializable request that names, by int product code, the startup entry to delete.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ReqDeleteStartup
    {
        private int product;
        public int Product { get => product; set => product = value; }
    }
}
