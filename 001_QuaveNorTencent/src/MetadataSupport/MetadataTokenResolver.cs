/*
 * Turns metadata tokens into runtime type and field handles, resolving them against the first
 * module that GetModules returns for this assembly. CurrentModule is read once during type
 * initialization, and both resolve methods pass the token straight to ModuleHandle. A token must
 * therefore belong to that module; a token that names no matching type or field there makes the
 * call throw.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.Versioning;

namespace MetadataSupport
{
	internal class MetadataTokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return CurrentModule.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		/// <summary>
		/// A token's top byte names its metadata table, e.g. 0x02 for TypeDef and 0x04 for
		/// FieldDef; this method needs a field token.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return CurrentModule.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
		}

		internal static ModuleHandle CurrentModule = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
	}
}
