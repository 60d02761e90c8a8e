/*
 * Turns raw metadata tokens into runtime type and field handles, resolving each against the first
 * module of the assembly that holds this class, whose handle sits in a static field set during
 * type initialization.
 */
using System;

namespace Prilarix.SDKV3.Feed.Welvozo
{
    internal class MetadataTokenResolver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // The token must name a type in that module's metadata.
            return ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return ModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
        }

        /// <summary>
        /// Index 0 takes the first module the assembly reports, so tokens from other modules are
        /// not resolved here.
        /// </summary>
        internal static ModuleHandle ModuleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
}
