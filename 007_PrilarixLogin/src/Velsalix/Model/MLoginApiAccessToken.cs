/*
 * The login API's JSON reply. Logon reads error and token to decide success, then reads userId and
 * userName as the parent of each child account.
 */
using System;

namespace Prilarix.Login.Velsalix.Model
{
    [Serializable]
    class MLoginApiAccessToken
    {
        public string appKey { get; set; }

        public string state { get; set; }

        public int error { get; set; }

        public string errordesc { get; set; }

        public string token { get; set; }

        public long userId { get; set; }

        public string userName { get; set; }

        public int userStat { get; set; }

        public double balance { get; set; }

        public double cost { get; set; }
    }
}
