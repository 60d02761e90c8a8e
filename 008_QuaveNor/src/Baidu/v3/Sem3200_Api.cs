// Stand-in for the Baidu SEM platform service call that 028's ModuleIPExclude makes (the account's
// excluded IP list): no platform server is reached here, so it answers no list and the editor stays empty.
using System.Collections.Generic;

namespace QuaveNor.Baidu.v3
{
    public static class Sem3200_Api
    {
        public static List<string> GetExcludeList(long accountId)
        {
            return null;
        }
    }
}
