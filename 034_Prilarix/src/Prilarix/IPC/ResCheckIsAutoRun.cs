/*
 * Serializable reply that holds one flag, which reads false unless the responder sets it.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ResCheckIsAutoRun
    {
        private bool autoRun;
        public bool AutoRun { get => autoRun; set => autoRun = value; }
    }
}
