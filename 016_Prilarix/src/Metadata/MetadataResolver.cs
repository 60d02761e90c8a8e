/*
 * Turns metadata tokens into runtime type and field handles. Both lookups resolve against the
 * first module of the assembly that defines this class.
 */
using System;

namespace Metadata {

  internal class MetadataResolver {

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle GetTypeHandle(int token) {
      return CurrentModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static RuntimeFieldHandle GetFieldHandle(int token) {
      return CurrentModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
    }

    /// <summary>
    /// The module handle is captured once and is ready before either lookup reads it.
    /// </summary>
    internal static global::System.ModuleHandle CurrentModuleHandle = typeof(MetadataResolver).Assembly.GetModules()[0].ModuleHandle;
  }
}
