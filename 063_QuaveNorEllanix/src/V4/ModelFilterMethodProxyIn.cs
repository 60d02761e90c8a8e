/*
 * Assigns static delegate fields at run time. A type is resolved by metadata token, and each of
 * its fields gets a delegate bound to a method whose token comes from that field's token.
 */
using System.Reflection;

namespace QuaveNor.Ellanix.V4
{
    internal class ModelFilterMethodProxyIn
    {
        internal delegate void ObjectHandler(object o);

        internal static Module ProxyModule;

        static ModelFilterMethodProxyIn()
        {
            ProxyModule = typeof(ModelFilterMethodProxyIn).Assembly.ManifestModule;
        }

        internal static void InitializeProxies(int typemdt)
        {
            // 33554432 is 0x02000000, the TypeDef token prefix, so typemdt is a row index.
            var util = ProxyModule.ResolveType(33554432 + typemdt);

            foreach (FieldInfo fi in util.GetFields())
            {
                MethodInfo proxyMtd = (MethodInfo)ProxyModule.ResolveMethod(fi.MetadataToken + 0x06000000);

                fi.SetValue(null, System.Delegate.CreateDelegate(util, proxyMtd));
            }
        }
    }
}
