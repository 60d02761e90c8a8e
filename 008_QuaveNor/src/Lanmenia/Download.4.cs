using QuaveNor.Model;
using QuaveNor.Utils;
using Prilarix.Common.Credentials;
using Prilarix.Common.Extensions;
using Prilarix.Common.Helpers;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan, mPenuPjFwZKxRviXTfg.wkGNQFjYAoQUmYX6cok
    {
    }
}
