/*
 * Turns integer metadata tokens into runtime type and field handles, resolving every token against
 * the first module of the assembly that declares this class.
 */
using System;
using System.Runtime.CompilerServices;
namespace MetadataSupport
{
	/// <summary>
	/// 元数据标记解析
	/// </summary>
	internal class MetadataTokenResolver
	{
		/// <summary>
		/// Set once when the class is first initialized; both lookups below read it.
		/// </summary>
		internal static ModuleHandle MainModule = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MainModule.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return MainModule.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
		}
	}
}
