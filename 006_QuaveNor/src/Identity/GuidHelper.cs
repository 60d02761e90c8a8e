/*
 * Returns a new random GUID as text, with every occurrence of a string looked up from the string
 * table removed.
 */
using System;
using System.Runtime.CompilerServices;

namespace Identity
{
	internal static class GuidHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string NewId()
		{
			return Guid.NewGuid().ToString().Replace(StringTable.FJj4u1Nji3(722), "");
		}
	}
}
