/*
 * Fills each public static field of a delegate type with a delegate to a method found by metadata
 * token in this assembly's manifest module.
 */
namespace DelegateProxies
{
    using System;
    using System.Reflection.Emit;
    using System.Security.Cryptography;

    using System.Reflection;
    using System.Runtime.CompilerServices;
    internal class ProxyDelegateBinder
    {
        internal static Module module;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProxyDelegateBinder()
        {
            module = typeof(ProxyDelegateBinder).Assembly.ManifestModule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typeToken)
        {
            // Adds the TypeDef table prefix, so typeToken 5 resolves token 0x02000005.
            Type proxyType = module.ResolveType(0x2000000 + typeToken);
            MethodInfo method;
            foreach (FieldInfo field in proxyType.GetFields())
            {
                // A field token 0x04000003 plus 0x06000000 gives 0x0A000003, a MemberRef token.
                method = (MethodInfo)module.ResolveMethod(field.MetadataToken + 0x6000000);
                field.SetValue(null, (MulticastDelegate)Delegate.CreateDelegate(proxyType, method));
            }
        }
        internal delegate void ObjectCallback(object o);
    }
}
