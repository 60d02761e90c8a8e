/*
 * Serializable request that carries only an int product code for the startup check.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ReqCheckIsStartup
    {
        private int product;
        public int Product { get => product; set => product = value; }
    }
}
