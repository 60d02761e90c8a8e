using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Metadata.Handles
{
	internal class MetadataHandleResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
		{
			return MetadataHandleResolver.CurrentModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle GetFieldHandleFromToken(int token)
		{
			return MetadataHandleResolver.CurrentModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		/// <summary>
		/// Tokens are resolved only against the first module of this assembly; a token from any
		/// other module maps to a wrong entry or throws.
		/// </summary>
		internal static ModuleHandle CurrentModuleHandle = typeof(MetadataHandleResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
