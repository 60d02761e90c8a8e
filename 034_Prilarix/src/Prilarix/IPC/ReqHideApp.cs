using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ReqHideApp
    {
        private DateTime time;
        /// <summary>
        /// Time is taken from the local clock when the sender builds the request, not when it is
        /// received.
        /// </summary>
        public ReqHideApp()
        {
            Time = DateTime.Now;
        }
        public DateTime Time { get => time; set => time = value; }
    }
}
