// Resource.TargetPackageRes (ModuleTargetPackage): the title of its target-package popup.
namespace Prilarix.HuiChuan.Client.Resource
{
    internal static class TargetPackageRes
    {
        // No value is shown in the code: the popup's own name, as TargetPackage's summary gives it (a choice).
        internal static string strTargetPackage => "定向包";
    }
}
