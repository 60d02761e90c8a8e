/*
 * Serializable reply that carries a handle as a string, which stays null until the responder sets
 * it.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ResGetHandle
    {
        private string handle;
        public string Handle { get => handle; set => handle = value; }
    }
}
