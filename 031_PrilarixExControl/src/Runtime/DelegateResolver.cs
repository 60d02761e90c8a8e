/*
 * Fills delegate fields at run time from metadata tokens resolved in the manifest module of this
 * assembly, which the static constructor loads before first use.
 */
using System;
using System.Reflection;
namespace Prilarix.ExControl.Runtime
{
    internal class DelegateResolver
    {
        internal static Module module;
        internal delegate void ObjectCallback(Object o);

        internal static void ResolveDelegates(int typemdt)
        {
            // 0x02000000 is the TypeDef table prefix, so typemdt is a row number: 5 resolves token
            // 0x02000005.
            Type typeByMdt = module.ResolveType(0x02000000 + typemdt);
            FieldInfo[] fields = typeByMdt.GetFields();

            foreach (FieldInfo field in fields)
            {
                // The field token already carries its 0x04000000 prefix, so 0x04000003 becomes
                // 0x0A000003, which is resolved as a method.
                int methodMdt = field.MetadataToken + 0x06000000;
                MethodInfo methodInfo = (MethodInfo)module.ResolveMethod(methodMdt);
                // The resolved type is used as the delegate type and no instance is passed, so
                // every public field must be static and every method must fit that delegate.
                field.SetValue(null, Delegate.CreateDelegate(typeByMdt, methodInfo));
            }
        }

        static DelegateResolver()
        {
            module = typeof(DelegateResolver).Assembly.ManifestModule;
        }
    }
}
