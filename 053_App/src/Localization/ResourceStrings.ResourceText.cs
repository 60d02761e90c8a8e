/*
 * Exposes a batch of internal static accessors on the partial ResourceStrings class, each
 * returning one localized string. Every accessor follows the same two-step path:
 * ResourceKeys.TextSource.GetKey turns a fixed integer into a key, then that key and the shared
 * resourceCulture field go to Manager.GetString, whose result is returned. Nothing is cached here,
 * so each call repeats both lookups and uses whatever value resourceCulture holds at that moment.
 * The accessors share only Manager and resourceCulture, write no state, and can be called in any
 * order.
 */
using System.Runtime.CompilerServices;

namespace Localization
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// MethodImplOptions.NoInlining tells the JIT compiler to keep this accessor as a real call
		/// instead of copying its body into callers, so it appears as its own frame in stack traces
		/// and profilers. The same attribute sits on every accessor in this file, and a new
		/// accessor written in this pattern needs it as well to stay uniform with the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText93964()
		{
			// The integer passed to GetKey equals the suffix of the method name, which is how a
			// caller maps an accessor to its key; if the two ever disagree, callers get the text
			// for the argument, not for the name. The result of GetString is returned unchanged,
			// with no fallback, trimming or null check in this method.
			return Manager.GetString(ResourceKeys.TextSource.GetKey(93964), resourceCulture);
		}

		/// <summary>
		/// Arguments in this opening run rise by 20 from one accessor to the next, from 93964
		/// through 94744, forty accessors in all. No code relies on that spacing, since each method
		/// passes its own constant to GetKey independently.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText93984()
		{
			// resourceCulture is read at call time rather than captured, so if it changes between
			// two calls to the same accessor, the second call passes the new culture to
			// Manager.GetString.
			return Manager.GetString(ResourceKeys.TextSource.GetKey(93984), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94004()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94004), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94024()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94024), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94044()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94044), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94064()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94064), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94084()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94084), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94104()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94104), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94124()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94124), resourceCulture);
		}

		/// <summary>
		/// Each call costs one GetKey call plus one GetString call; code that needs the same text
		/// repeatedly, for example inside a loop, can keep the returned string in a local instead
		/// of calling the accessor again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94144()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94144), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94164()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94164), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94184()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94184), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94204()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94204), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94224()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94224), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94244()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94244), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94264()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94264), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94284()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94284), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94304()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94304), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94324()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94324), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94344()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94344), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94364()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94364), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94384()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94384), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94404()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94404), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94424()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94424), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94444()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94444), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94464()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94464), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94484()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94484), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94504()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94504), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94524()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94524), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94544()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94544), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94564()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94564), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94584()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94584), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94604()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94604), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94624()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94624), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94644()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94644), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94664()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94664), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94684()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94684), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94704()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94704), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94724()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94724), resourceCulture);
		}

		/// <summary>
		/// 94744 closes the first evenly spaced run; the next accessor does not continue at 94764
		/// but drops to a much lower number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94744()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94744), resourceCulture);
		}

		/// <summary>
		/// The sequence breaks here: these four accessors use 71480, 71494, 71508 and 71522, rising
		/// by 14, so the methods are neither sorted by key nor evenly spaced, and an accessor is
		/// best found by the number in its name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText71480()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(71480), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText71494()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(71494), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText71508()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(71508), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText71522()
		{
			// 71522 ends the short run of four; nothing in this code relates it to the
			// neighbouring keys, because GetKey receives each integer on its own.
			return Manager.GetString(ResourceKeys.TextSource.GetKey(71522), resourceCulture);
		}

		/// <summary>
		/// The numbers resume at 94764, twenty above 94744, but the spacing changes right after:
		/// the next accessor uses 94786, a gap of 22.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94764()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94764), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94786()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94786), resourceCulture);
		}

		/// <summary>
		/// 74498 sits out of numeric order between 94786 and 94796. Source order of these methods
		/// has no effect on the text they return, so they can be moved freely as long as each name
		/// stays paired with its argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText74498()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(74498), resourceCulture);
		}

		/// <summary>
		/// 94796 and 94806 are ten apart; after them a final run returns to steps of 20.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94796()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94796), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94806()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94806), resourceCulture);
		}

		/// <summary>
		/// The final run starts at 94826, twenty above 94806, and rises by 20 per accessor up to
		/// 95266, twenty-three accessors in all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94826()
		{
			// Like every accessor here, this one is internal, so only code in the same assembly
			// can call it directly.
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94826), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94846()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94846), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94866()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94866), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94886()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94886), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94906()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94906), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94926()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94926), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94946()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94946), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94966()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94966), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText94986()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(94986), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95006()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95006), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95026()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95026), resourceCulture);
		}

		/// <summary>
		/// As with its neighbours, the returned text depends on both the key from GetKey and the
		/// current resourceCulture, so two calls can return different strings if that field is
		/// changed in between.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95046()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95046), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95066()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95066), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95086()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95086), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95106()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95106), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95126()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95126), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95146()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95146), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95166()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95166), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95186()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95186), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95206()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95206), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95226()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95226), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95246()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95246), resourceCulture);
		}

		/// <summary>
		/// 95266 is the highest key in this file; an accessor added after it would keep the same
		/// shape, with the name suffix matching the GetKey argument, the NoInlining attribute, and
		/// resourceCulture passed to Manager.GetString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ResourceText95266()
		{
			return Manager.GetString(ResourceKeys.TextSource.GetKey(95266), resourceCulture);
		}
	}
}
