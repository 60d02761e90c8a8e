// The obfuscator's run-time helpers that DelegateBinder and LoggerHolder (049) call: the start call has
// nothing to start here, and the token resolver reads a type token from this assembly's own metadata.
using System;
using System.Runtime.CompilerServices;

namespace Reflection
{
	internal static class RuntimeInitializer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void gPoI376zaeDmA()
		{
		}
	}

	internal static class TokenResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle IkZI37lEfdUa7(int token)
		{
			return typeof(TokenResolver).Module.ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}
	}
}
