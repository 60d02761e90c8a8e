/*
 * Serializable reply that holds one flag, which reads false unless the responder sets it.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ResCheckIsStartup
    {
        private bool startup;
        public bool Startup { get => startup; set => startup = value; }
    }
}
