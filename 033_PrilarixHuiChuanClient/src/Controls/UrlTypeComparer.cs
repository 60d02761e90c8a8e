// UrlTypeComparer (FastAdd.7's publish: the plan's group URLs without repeats), moved word for word from FastAdd.10
// (out of the build) so .7 builds without it.
using System.Collections.Generic;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class UrlTypeComparer : IEqualityComparer<UrlType>
    {
        public bool Equals(UrlType x, UrlType y)
        {
            if (x.targetUrl == y.targetUrl && x.siteId == y.siteId)
                return true;
            return false;
        }

        public int GetHashCode(UrlType obj)
        {
            // Hash must agree with Equals: a null targetUrl hashes as 0 and is combined with
            // siteId, so equal pairs always hash alike.
            return (obj.targetUrl == null ? 0 : obj.targetUrl.GetHashCode()) ^ obj.siteId.GetHashCode();
        }

    }
}
