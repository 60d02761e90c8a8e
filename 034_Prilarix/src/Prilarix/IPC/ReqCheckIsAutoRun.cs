/*
 * Serializable request that carries only an int product code for the auto-run check.
 */
using System;
namespace Prilarix.IPC
{
    [Serializable]
    public class ReqCheckIsAutoRun
    {
        private int product;
        public int Product { get => product; set => product = value; }
    }
}
