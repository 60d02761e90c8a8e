/*
 * Provides static accessors that each return one localized text. Every accessor passes a fixed
 * integer to ResourceKeys.KeyTable.x9BqrtoIBv2, uses the result as the resource name, and hands
 * that name with the class's resourceCulture value to Manager.GetString. The accessors hold no
 * state of their own and only read Manager and resourceCulture, so they can be called in any order
 * and any number of times. In declaration order the integer arguments rise by exactly 16 per
 * accessor, from 112636 to 113772. The numeric suffixes in the method names do not follow that
 * step.
 */
using System.Runtime.CompilerServices;

namespace App.Resources4
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining this accessor into its callers, so every call
		/// runs through this method's own body and stack frame. SpecialName sets the metadata flag
		/// that marks the name as having special meaning to tools and compilers. All 72 accessors
		/// carry the same pair of attributes, so copy both when adding another one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText012()
		{
			// C# evaluates arguments left to right. x9BqrtoIBv2(112636) therefore runs first, and
			// then resourceCulture is read. If x9BqrtoIBv2 throws, Manager.GetString is never
			// reached.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112636), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText026()
		{
			// 112652 is 112636 + 16. That step of 16 between neighbouring accessors holds unbroken
			// down to the last method.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112652), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText033()
		{
			// The suffix 033 and the argument 112668 are unrelated. 112668 = 112636 + 2 × 16,
			// which comes from this method being third in declaration order, not from the number
			// 33.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112668), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText04()
		{
			// LocalizedText04 follows LocalizedText033 because the methods are declared in text
			// order of their suffixes. As text, "04" sorts after "033" even though 4 is smaller
			// than 33.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112684), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText05()
		{
			// 112700 = 112636 + 4 × 16, the fifth value in the sequence, matching the fifth
			// declared accessor.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112700), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText062()
		{
			// Nothing here checks or replaces the result. Whatever Manager.GetString returns or
			// throws for this name and culture reaches the caller unchanged.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112716), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText074()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112732), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText084()
		{
			// Each accessor does a fresh lookup on every call and stores nothing in this class.
			// Repeated calls therefore reflect the current value of resourceCulture, not the value
			// at the first call.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112748), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText093()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112764), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText105()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112780), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText112()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112796), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText126()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112812), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText13()
		{
			// LocalizedText13 sits between LocalizedText126 and LocalizedText143 by the same text
			// ordering, since "126" < "13" < "143".
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112828), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText143()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112844), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText15()
		{
			// Worked position: LocalizedText15 is the fifteenth accessor, so its argument is
			// 112636 + 14 × 16 = 112860.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112860), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText16()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112876), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText173()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112892), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText185()
		{
			// The argument grows by 16 with declaration position, not with name. Moving this
			// method higher or lower in the file leaves its call unchanged.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112908), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText193()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112924), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText204()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112940), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText212()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112956), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText22()
		{
			// LocalizedText22 comes after LocalizedText212 because "212" sorts before "22" as
			// text.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112972), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText23()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(112988), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText242()
		{
			// A string already returned to a caller is not affected by a later change to
			// resourceCulture. Only calls made after the change see the new culture.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113004), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText254()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113020), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText263()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113036), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText272()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113052), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText284()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113068), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText293()
		{
			// 113084 - 112636 = 448, and 448 / 16 = 28. This is therefore the twenty-ninth
			// accessor in declaration order.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113084), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText303()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113100), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText316()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113116), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText32()
		{
			// LocalizedText32 follows LocalizedText316 under the same text ordering of suffixes.
			// The names are not in numeric order.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113132), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText332()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113148), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText346()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113164), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText354()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113180), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText365()
		{
			// 113196 = 112636 + 35 × 16, which places LocalizedText365 thirty-sixth in the file.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113196), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText373()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113212), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText383()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113228), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText395()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113244), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText403()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113260), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText412()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113276), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText423()
		{
			// The signature takes no parameters, so the resource name this accessor builds is
			// fixed. Callers cannot choose another key or culture through it.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113292), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText434()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113308), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText44()
		{
			// LocalizedText44 comes after LocalizedText434 because "434" < "44" as text.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113324), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText45()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113340), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText466()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113356), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText475()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113372), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText483()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113388), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText493()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113404), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText505()
		{
			// 113420 = 112636 + 49 × 16, placing LocalizedText505 fiftieth in the sequence.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113420), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText513()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113436), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText522()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113452), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText536()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113468), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText544()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113484), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText55()
		{
			// LocalizedText55 precedes LocalizedText563 because "55" sorts before "563" as text.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113500), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText563()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113516), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText57()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113532), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText58()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113548), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText593()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113564), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText602()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113580), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText612()
		{
			// Exceptions raised by Manager.GetString propagate straight out of this accessor. No
			// try block is present, so the caller handles any failure for this name.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113596), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText622()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113612), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText632()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113628), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText645()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113644), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText656()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113660), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText663()
		{
			// 113676 - 112636 = 1040, and 1040 / 16 = 65. LocalizedText663 is the sixty-sixth
			// accessor.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113676), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText675()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113692), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText683()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113708), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText69()
		{
			// LocalizedText69 follows LocalizedText683 because "683" < "69" as text.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113724), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText706()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113740), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText715()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113756), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string LocalizedText72()
		{
			// 113772 = 112636 + 71 × 16, so LocalizedText72 is the seventy-second and last
			// accessor and closes the sequence.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(113772), resourceCulture);
		}
	}
}
