/*
 * Resolves a type from a metadata token and fills each of its public fields with a delegate of
 * that same type, bound to a method resolved from the field's own token. The static constructor
 * must run first, because every lookup goes through ManifestModule.
 */
namespace DelegateBinding
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Cache;
    using System.Net.Configuration;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Web;
    using System.Web.Routing;
    using Prilarix.ExControl.Internal;

    internal class DelegateBinder
    {
        internal static Module ManifestModule;

        public DelegateBinder()
        {
            RuntimeInitializer.Initialize();
        }

        static DelegateBinder()
        {
            RuntimeInitializer.Initialize();
            ManifestModule = Type.GetTypeFromHandle(RuntimeHandles.MetadataTokenResolver.ResolveTypeHandle(33554557)).Assembly.ManifestModule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegateFields(int typemdt)
        {
            // A row number such as 5 becomes the TypeDef token 0x02000005.
            Type type = ManifestModule.ResolveType(0x02000000 + typemdt);
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                MethodInfo method = (MethodInfo) ManifestModule.ResolveMethod(0x06000000 + fields[i].MetadataToken);
                // The null target means each field must be static and each method callable without
                // an instance.
                fields[i].SetValue(null, Delegate.CreateDelegate(type, method));
            }
        }

        internal delegate void VoidCallback(object o);
    }
}
