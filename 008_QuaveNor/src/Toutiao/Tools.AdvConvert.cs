using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Tools
    {
        // The form 065's LaunchTarget calls on Tools: it hands on to Material's conversion select
        // (Material.Tools.cs SelectAdConverts), the built form of Material.Lists's ListAdvConvert.
        public static ReturnArray<ToolsAdConvertCreateInfo> ListAdvConvert(long accountId, ToolsAdConvert ddata)
            => new Material().SelectAdConverts(Auth.GetAuth(Prilarix.Common.EPlatform.头条信息流, accountId), ddata);

        // The form 065's ModuleConvertBid and ModuleAdConvert call on Tools: Material.SiteFiles's AdConvertOptimizedTarget.
        public static ReturnArray<ToolsAdConvertGetList> AdConvertOptimizedTarget(long accountId, ToolsAdConvertQuery ddata)
            => Material.AdConvertOptimizedTarget(accountId, ddata);
    }
}
