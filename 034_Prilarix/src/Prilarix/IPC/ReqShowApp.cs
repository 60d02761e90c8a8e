using System;

namespace Prilarix.IPC
{
    /// <summary>
    /// Asks the app to show its window; T is when the request was made, so a later hide wins over
    /// an older show.
    /// </summary>
    [Serializable]
    public class ReqShowApp
    {
        private DateTime time;
        public ReqShowApp()
        {
            T = DateTime.Now;
        }
        public DateTime T { get => time; set => time = value; }
    }
}
