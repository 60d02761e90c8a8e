/*
 * Lazily keeps the first element for each key: HashSet.Add returns false for a key already
 * present, so Where drops later duplicates.
 */
#nullable disable warnings
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace Prilarix.HuiChuan.Client.Controls.Template;
public static class DistinctHelper
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
	{
		// The set is shared by every enumeration of the returned query, so enumerating it a second
		// time yields nothing.
		HashSet<TKey> identifiedKeys = new HashSet<TKey>();
		return source.Where((TSource element) => identifiedKeys.Add(keySelector(element)));
	}
}
