using System;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// Fills static delegate fields of a type resolved from metadata tokens in this assembly.
    /// </summary>
    internal class ProxyDelegateBinder
    {
        internal delegate void ProxyHandler(object o);

        internal static Module module;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProxyDelegateBinder()
        {
            ProxyDelegateBinder.module = typeof(ProxyDelegateBinder).Assembly.ManifestModule;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindFields(int typeToken)
        {
            // 0x02000000 is the TypeDef table prefix, so typeToken is a row number in that table.
            var type = module.ResolveType(0x02000000 + typeToken);
            foreach (var field in type.GetFields())
            {
                var method = (MethodInfo)module.ResolveMethod(field.MetadataToken + 0x06000000);
                // The target is null because the fields are static; CreateDelegate throws if the
                // method does not match the delegate type.
                field.SetValue(null, Delegate.CreateDelegate(type, method));
            }
        }
    }
}
