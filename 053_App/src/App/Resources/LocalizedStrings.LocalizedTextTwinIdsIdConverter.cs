/*
 * Provides parameterless static accessors on LocalizedStrings, each of which returns one localized
 * string. Every accessor turns a fixed integer into a resource key with
 * ResourceIds.IdConverter.iZ3h5YqUORG. It then passes that key and the class-level resourceCulture
 * to Manager.GetString, so the text returned depends on the value resourceCulture holds at the
 * moment of the call. The accessors keep no state of their own and can be called in any order or
 * repeatedly. In declaration order their integers rise by 16 at each step, from 107562 for the
 * first to 108714 for the 73rd.
 */
using System.Runtime.CompilerServices;
using System.Resources;
namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this accessor into its callers, so each lookup
		/// stays a real call to this method. SpecialName only sets a metadata flag that compilers
		/// and tools can read; it does not change what the body does. Every accessor in the file
		/// carries the same pair of attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText015()
		{
			// The integer is converted to its key string on every call, because nothing here
			// caches the result. The key, and not the number in the method name, decides which
			// entry is read. No try block, null check or default value wraps the lookup, so
			// whatever GetString returns or throws reaches the caller unchanged.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107562), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText025()
		{
			// This argument is 16 above the previous accessor's, since 107562 + 16 = 107578. The
			// same step holds for every accessor in the file, so the accessor at zero-based
			// position n passes 107562 + 16 × n.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107578), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText033()
		{
			// At position 2 the argument is 107562 + 2 × 16 = 107594. Changing one argument
			// silently points the accessor at a different key. The compiler cannot check that the
			// key exists, so a wrong value only shows when the lookup runs.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107594), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText042()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107610), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText05()
		{
			// LocalizedText05 sits between LocalizedText042 and LocalizedText065 because the
			// accessors are ordered by their name suffix compared as text, and "05" sorts after
			// "042". Its argument follows that position, 107562 + 4 × 16 = 107626, rather than the
			// suffix value.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107626), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText065()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107642), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText075()
		{
			// resourceCulture is read anew on each call rather than captured. If it is changed
			// between two calls, this accessor can return text for two different cultures from the
			// same key, 107658.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107658), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText086()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107674), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText093()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107690), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText106()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107706), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText113()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107722), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText125()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107738), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText135()
		{
			// The accessor takes no parameters, so a caller cannot choose a culture for a single
			// call. The only way to change the culture is to change the class-level
			// resourceCulture, which affects every accessor at once.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107754), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText143()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107770), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText153()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107786), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText166()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107802), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText174()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107818), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText185()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107834), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText193()
		{
			// The string from GetString is returned exactly as given, with no formatting, trimming
			// or fallback added here. Any placeholders in the stored text are left for the caller
			// to fill.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107850), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText204()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107866), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText215()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107882), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText226()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107898), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText235()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107914), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText246()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107930), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText256()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107946), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText263()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107962), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText27()
		{
			// LocalizedText27 follows LocalizedText263 and precedes LocalizedText285 in the same
			// text ordering of suffixes. Its argument is 107562 + 26 × 16 = 107978.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107978), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText285()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(107994), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText29()
		{
			// LocalizedText29 comes after LocalizedText285 for the same reason. At position 28 its
			// argument, 107562 + 28 × 16 = 108010, is the first one above 108000.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108010), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText306()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108026), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText315()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108042), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText324()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108058), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText334()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108074), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText34()
		{
			// LocalizedText34 follows LocalizedText334 because "334" sorts before "34" as text.
			// Its argument is 107562 + 33 × 16 = 108090.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108090), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText354()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108106), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText366()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108122), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText37()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108138), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText385()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108154), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText396()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108170), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText406()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108186), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText41()
		{
			// LocalizedText41 follows LocalizedText406 under the text ordering. Its argument is
			// 107562 + 40 × 16 = 108202.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108202), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText423()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108218), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText434()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108234), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText44()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108250), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText454()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108266), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText464()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108282), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText475()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108298), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText485()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108314), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText49()
		{
			// LocalizedText49 comes after LocalizedText485 and takes position 48, so its argument
			// is 107562 + 48 × 16 = 108330.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108330), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText502()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108346), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText515()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108362), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText522()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108378), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText535()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108394), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText543()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108410), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText552()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108426), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText565()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108442), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText573()
		{
			// The step of 16 is a pattern in the existing values and is not enforced by any code.
			// An accessor can be added or moved without renumbering the others, and this one still
			// passes 107562 + 56 × 16 = 108458.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108458), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText582()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108474), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText594()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108490), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText602()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108506), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText613()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108522), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText623()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108538), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText635()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108554), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText646()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108570), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText656()
		{
			// Renaming or removing an accessor breaks its callers at compile time. Changing its
			// integer keeps every caller compiling but makes them read another key; here the
			// argument is 108586, which is 107562 + 64 × 16.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108586), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText664()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108602), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText675()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108618), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText685()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108634), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText69()
		{
			// LocalizedText69 follows LocalizedText685 in the text ordering of suffixes, at
			// position 68: 107562 + 68 × 16 = 108650.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108650), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText706()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108666), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText713()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108682), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText725()
		{
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108698), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText733()
		{
			// This is the last of the 73 accessors: 107562 + 72 × 16 = 108714. The next value in
			// the same pattern would be 108730.
			return Manager.GetString(ResourceIds.IdConverter.iZ3h5YqUORG(108714), resourceCulture);
		}
	}
}
