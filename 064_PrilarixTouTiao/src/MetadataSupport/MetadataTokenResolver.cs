/*
 * Turns integer metadata tokens into runtime type handles and field handles, both through one
 * module handle taken from the first module of this class's assembly.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Threading;

using System.Runtime.CompilerServices;

namespace MetadataSupport
{
    internal class MetadataTokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
        }

        /// <summary>
        /// Set once, when the type is first initialized; both resolvers share it, so any token
        /// passed to them must come from this module's metadata.
        /// </summary>
        internal static global::System.ModuleHandle moduleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }
    }
}
