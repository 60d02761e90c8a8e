/*
 * Maps metadata tokens to runtime type and field handles by resolving each one against a single
 * shared module handle.
 */
namespace Prilarix.Baidu.Feed.Metadata {
	using System;
	using System.Runtime.CompilerServices;

	internal class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return Module.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return Module.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
        }

		/// <summary>
		/// Captured once, when the class initializes, from the first module of the assembly that
		/// contains this class.
		/// </summary>
		internal static ModuleHandle Module = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
