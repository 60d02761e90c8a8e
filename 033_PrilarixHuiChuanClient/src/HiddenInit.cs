// The HuiChuan client's module initializer under its hidden name (Gou01aFnf4Zi40b6dKT.GvxVgGFSwrFNvynmNDk.aNIAQ1KzRXv01),
// called first in OperationHelper's constructor; in the form of the other clients' ModuleInitializer, its body is empty.
namespace Gou01aFnf4Zi40b6dKT
{
    internal static class GvxVgGFSwrFNvynmNDk
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void aNIAQ1KzRXv01()
        {
        }
    }
}
