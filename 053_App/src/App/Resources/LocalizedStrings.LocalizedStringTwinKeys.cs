/*
 * Supplies 74 static accessors on the partial LocalizedStrings class, each returning one string
 * from ResourceStore for the culture held in the class's resourceCulture field. Every accessor
 * passes an integer literal to ResourceKeys.GetKey, hands the resulting key and resourceCulture to
 * ResourceStore.GetString, and returns that result unchanged. The literals start at 116286 and
 * rise by exactly 16 from each method to the next in declaration order, ending at 117454, so no
 * two accessors share a literal. None of the methods caches a result or keeps state of its own.
 * The only shared input is resourceCulture, read anew on every call, so the methods can be called
 * in any order.
 */
using System.Runtime.CompilerServices;

namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from copying this body into callers, so each lookup stays a
		/// distinct call with its own frame in stack traces and profiles. SpecialName sets the
		/// specialname flag in the method's metadata; the body still runs as an ordinary static
		/// call. Every accessor in this file carries both attributes, so a new accessor without
		/// them would differ from the rest in metadata and inlining behaviour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString013()
		{
			// 116286 is the lowest literal in the set. The key from GetKey and the current
			// resourceCulture go to GetString, and its return value comes straight back, including
			// whatever it yields for an entry that is absent. There is no try or catch here, so
			// any exception from GetKey or GetString reaches the caller.
			return ResourceStore.GetString(ResourceKeys.GetKey(116286), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString023()
		{
			// 116302 is 116286 + 16. Each later accessor adds another 16, so the n-th method in
			// declaration order passes 116286 + 16 × (n − 1).
			return ResourceStore.GetString(ResourceKeys.GetKey(116302), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString03()
		{
			// Third accessor: 116286 + 16 × 2 = 116318. Each literal is written out in its own
			// method, so moving this method elsewhere in the file does not change which key it
			// fetches. Only editing the number does.
			return ResourceStore.GetString(ResourceKeys.GetKey(116318), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString042()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116334), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString052()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116350), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString063()
		{
			// Sixth accessor: 116286 + 16 × 5 = 116366. The key is computed again on every call
			// rather than stored, so two calls made with different resourceCulture values look up
			// the same key in two cultures.
			return ResourceStore.GetString(ResourceKeys.GetKey(116366), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString072()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116382), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString082()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116398), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString093()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116414), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString10()
		{
			// Tenth accessor: 116286 + 16 × 9 = 116430. The digits in a method's name do not enter
			// the computation; only this literal selects the entry.
			return ResourceStore.GetString(ResourceKeys.GetKey(116430), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString112()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116446), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString12()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116462), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString133()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116478), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString142()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116494), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString153()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116510), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString162()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116526), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString173()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116542), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString18()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116558), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString19()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116574), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString202()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116590), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString21()
		{
			// Twenty-first accessor: 116286 + 16 × 20 = 116606. Changing this literal to one
			// already used by another accessor would make both methods return the same entry,
			// because the key is the only thing that tells them apart.
			return ResourceStore.GetString(ResourceKeys.GetKey(116606), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString222()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116622), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString23()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116638), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString24()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116654), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString253()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116670), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString263()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116686), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString27()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116702), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString282()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116718), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString292()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116734), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString302()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116750), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString312()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116766), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString322()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116782), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString333()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116798), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString343()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116814), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString352()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116830), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString363()
		{
			// resourceCulture is a field of the class, not a parameter, so its value at the moment
			// of the call decides the culture. A change to it takes effect for every accessor from
			// the next call on.
			return ResourceStore.GetString(ResourceKeys.GetKey(116846), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString372()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116862), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString383()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116878), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString393()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116894), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString402()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116910), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString41()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116926), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString42()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116942), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString43()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116958), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString442()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116974), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString452()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(116990), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString462()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117006), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString473()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117022), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString483()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117038), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString49()
		{
			// Forty-ninth accessor: 116286 + 16 × 48 = 116286 + 768 = 117054. This is the first
			// literal past 117000 in declaration order after 116990, which still keeps the step of
			// 16.
			return ResourceStore.GetString(ResourceKeys.GetKey(117054), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString503()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117070), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString513()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117086), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString522()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117102), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString532()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117118), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString543()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117134), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString55()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117150), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString563()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117166), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString57()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117182), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString582()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117198), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString592()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117214), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString602()
		{
			// Sixtieth accessor: 116286 + 16 × 59 = 116286 + 944 = 117230. Like every other
			// accessor, it has no parameters, so every caller gets the lookup for this one key.
			return ResourceStore.GetString(ResourceKeys.GetKey(117230), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString612()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117246), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString622()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117262), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString632()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117278), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString642()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117294), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString653()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117310), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString66()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117326), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString673()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117342), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString682()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117358), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString692()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117374), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString702()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117390), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString71()
		{
			// Seventy-first accessor: 116286 + 16 × 70 = 116286 + 1120 = 117406. The call chain is
			// always GetKey first, then GetString with that key, because GetString takes the key,
			// not the raw literal.
			return ResourceStore.GetString(ResourceKeys.GetKey(117406), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString72()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117422), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString73()
		{
			return ResourceStore.GetString(ResourceKeys.GetKey(117438), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString74()
		{
			// Last of the 74 accessors: 116286 + 16 × 73 = 117454. The step of 16 would place a
			// further accessor at 117470. The distance from first to last, 117454 − 116286 = 1168,
			// equals 73 steps of 16, which confirms there are no gaps or repeats in the sequence.
			return ResourceStore.GetString(ResourceKeys.GetKey(117454), resourceCulture);
		}
	}
}
