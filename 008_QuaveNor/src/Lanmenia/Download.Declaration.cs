using QuaveNor.Model;
using QuaveNor.Utils;
using Prilarix.Common.Extensions;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan, mPenuPjFwZKxRviXTfg.wkGNQFjYAoQUmYX6cok
    {
    }
}
