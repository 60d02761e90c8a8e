/*
 * Holds a settable array of long component ids, marked Serializable. The setter keeps the caller's
 * array reference, so later changes to that array show through.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
	[Serializable]
	public class ComponentDelete
	{
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		private long[] componentIds;

		public long[] ComponentIds {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get {
				return componentIds;
			}
			[MethodImpl (MethodImplOptions.NoInlining)]
			set {
				componentIds = value;
			}
		}
	}
}
