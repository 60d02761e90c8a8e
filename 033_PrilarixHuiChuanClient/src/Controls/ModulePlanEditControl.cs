using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.Ellanix;
using System.Net.Http;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModulePlanEditControl : ModuleBaseControl
    {
    }
}
