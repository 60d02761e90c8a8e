/*
 * Turns metadata token numbers into runtime type and field handles, resolving every token against
 * the first module of the assembly that contains this class.
 */
using System;
namespace TokenResolution
{
    internal class MetadataTokenResolver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return mainModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle GetFieldHandle(int token)
        {
            return mainModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }
        /// <summary>
        /// Set once during type initialization, before either method can run, and shared by both
        /// resolvers.
        /// </summary>
        internal static ModuleHandle mainModuleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
}
