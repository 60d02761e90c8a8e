/*
 * Serializable reply that carries four strings, each null until set; the class neither validates
 * nor transforms any of them.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ResGetLoginInfo
    {
        private string name;
        private string pwd;
        private string guestToken;
        private string user;
        public string Name { get => name; set => name = value; }
        public string Pwd { get => pwd; set => pwd = value; }
        public string GuestToken { get => guestToken; set => guestToken = value; }
        public string User { get => user; set => user = value; }
    }
}
