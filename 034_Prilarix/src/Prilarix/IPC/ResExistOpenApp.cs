/*
 * Serializable reply that holds one flag, which reads false unless the responder sets it.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ResExistOpenApp
    {
        private bool isExist;

        public bool IsExist { get => isExist; set => isExist = value; }
    }
}
