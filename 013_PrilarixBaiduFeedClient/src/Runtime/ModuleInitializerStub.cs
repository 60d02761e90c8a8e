/*
 * An initialized flag plus an empty Initialize method and empty instance and static constructors,
 * each marked NoInlining so none of them is inlined.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Runtime;

internal class ModuleInitializerStub
{
	private static bool initialized;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Initialize()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ModuleInitializerStub()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static ModuleInitializerStub()
	{
	}
}
