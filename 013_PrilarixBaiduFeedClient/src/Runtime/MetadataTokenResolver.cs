/*
 * Resolves metadata tokens to runtime type and field handles against the first module of this
 * assembly, which is cached once in a static field; NoInlining keeps each method a separate call.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Runtime;

internal class MetadataTokenResolver
{
	/// <summary>
	/// Taken once when the type initializes; tokens passed to both methods must belong to this
	/// module.
	/// </summary>
	internal static ModuleHandle CurrentModule = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static RuntimeTypeHandle GetTypeHandle(int token)
	{
		return CurrentModule.GetRuntimeTypeHandleFromMetadataToken(token);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static RuntimeFieldHandle GetFieldHandle(int token)
	{
		return CurrentModule.GetRuntimeFieldHandleFromMetadataToken(token);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public MetadataTokenResolver()
	{
	}
}
