using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ReqHideApp
    {
        private DateTime time;
        /// <summary>
        /// T is taken from the local clock when the sender builds the request, not when it is
        /// received.
        /// </summary>
        public ReqHideApp()
        {
            T = DateTime.Now;
        }
        public DateTime T { get => time; set => time = value; }
    }
}
