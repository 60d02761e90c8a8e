/*
 * Supplies parameterless static accessors on ResourceStrings, each returning one localized string.
 * Every accessor follows the same two-step path: it passes a fixed integer literal to
 * ResourceKeys.TextSource.tEeFEcnrEYd to get a resource name, then hands that name and the shared
 * resourceCulture field to Manager.GetString. No accessor keeps state of its own, and the culture
 * is read from resourceCulture at the moment of each call, so a change to that field shows up in
 * every later call. Each accessor carries the same NoInlining and SpecialName attributes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace Localization
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this body into its callers, so each accessor stays
		/// a distinct call with its own stack frame. SpecialName sets the metadata flag that marks
		/// the method as having a special meaning for tools. Every accessor below has both
		/// attributes, so a new accessor added to this partial class needs both to match the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString01()
		{
			// The resource name is recomputed on every call rather than stored, so each call runs
			// tEeFEcnrEYd before the lookup; any exception from either call reaches the caller
			// unchanged because nothing here catches it.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60740), resourceCulture);
		}

		/// <summary>
		/// The argument 60758 is 18 more than the 60740 used above; from here through
		/// LocalizedString262 every argument keeps that step of 18, and the name suffix and the
		/// argument do not track each other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString026()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60758), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString033()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60776), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString04()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60794), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString05()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60812), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString06()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60830), resourceCulture);
		}

		/// <summary>
		/// Worked example of the run: LocalizedString07 is the seventh accessor, so its argument is
		/// 60740 plus six steps of 18, that is 60740 + 108 = 60848.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString07()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60848), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString082()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60866), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString092()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60884), resourceCulture);
		}

		/// <summary>
		/// Method names do not follow one pattern: some end in an extra 2 (LocalizedString082,
		/// LocalizedString092) while neighbours such as LocalizedString10 do not, so callers must
		/// use each name exactly as written here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString10()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60902), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString112()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60920), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString12()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60938), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString13()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60956), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString142()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60974), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString152()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(60992), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString162()
		{
			// Another check on the run: 60740 plus fifteen steps of 18 (270) gives 61010, matching
			// this accessor's sixteenth place.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61010), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString17()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61028), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString18()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61046), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString192()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61064), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString20()
		{
			// The order in which accessors appear in the file has no effect on what they return;
			// only the literal passed to tEeFEcnrEYd and the current resourceCulture matter.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61082), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString212()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61100), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString22()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61118), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString23()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61136), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString24()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61154), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString25()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61172), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString262()
		{
			// With 61190, LocalizedString262 ends the first unbroken run of 18-step arguments.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61190), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString272()
		{
			// 61228 sits 38 above the previous 61190, not 18, so the step breaks here; the next
			// three accessors return to steps of 18 (61246, 61264, 61282).
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61228), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString28()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61246), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString29()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61264), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString30()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(61282), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString312()
		{
			// 62036 jumps 754 above the 61282 used by LocalizedString30, and the next accessor's
			// 62072 is 36 above this one, so an argument cannot be inferred from a neighbour and
			// must be read off its own call.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62036), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString32()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62072), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString332()
		{
			// From 62090 through the 62180 of LocalizedString38 the step of 18 resumes.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62090), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString34()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62108), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString35()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62126), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString36()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62144), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString37()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62162), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString38()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62180), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString39()
		{
			// 72732 lies far outside the surrounding values; LocalizedString40 below continues at
			// 62198, which is 18 above LocalizedString38's 62180, so the main sequence skips over
			// this accessor.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72732), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString40()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62198), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString41()
		{
			// 62238 is 40 above the 62198 of LocalizedString40; after it the 18-step run continues
			// without a break up to 62670 in LocalizedString652.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62238), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString42()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62256), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString43()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62274), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString44()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62292), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString45()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62310), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString462()
		{
			// Each argument is an int literal, so changing one number changes only which resource
			// name this single accessor asks Manager for; no other accessor reads it.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62328), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString472()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62346), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString48()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62364), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString49()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62382), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString50()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62400), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString51()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62418), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString522()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62436), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString532()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62454), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString54()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62472), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString55()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62490), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString562()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62508), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString572()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62526), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString582()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62544), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString59()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62562), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString602()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62580), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString61()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62598), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString622()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62616), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString632()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62634), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString64()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62652), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString652()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62670), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString662()
		{
			// 72752 is another value outside the main run, 20 above LocalizedString39's 72732;
			// LocalizedString67 below picks the main run back up with 62688, 18 above
			// LocalizedString652's 62670.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72752), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString67()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62688), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString682()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62706), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString69()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62724), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString70()
		{
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62742), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString71()
		{
			// 72770 is 18 above LocalizedString662's 72752, so the three values outside the main
			// run are 72732, 72752 and 72770, with steps of 20 and then 18.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(72770), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedString72()
		{
			// 62760 is 18 above LocalizedString70's 62742 and is the last value of the main run;
			// as with every accessor, the culture held in resourceCulture at call time decides
			// which translation comes back.
			return Manager.GetString(ResourceKeys.TextSource.tEeFEcnrEYd(62760), resourceCulture);
		}
	}
}
