/*
 * Exposes a fixed set of localized texts as parameterless static accessors. Each one turns a
 * hard-coded integer into a resource key through ResourceKeys.TextSource.Decode, then looks that
 * key up with Manager.GetString under resourceCulture. The accessors keep no state of their own.
 * They read Manager and resourceCulture, which are declared elsewhere in the partial class, at
 * every call, so nothing is cached here and a change to the culture shows up on the next call.
 * None of the accessors calls another, so the order in which they are called does not matter.
 */
using System.Runtime.CompilerServices;

namespace Localization
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// The NoInlining option tells the JIT never to inline this accessor into its caller, so
		/// every use stays a real call to a method with this name. SpecialName sets the specialname
		/// metadata flag on the method. Every accessor in this file carries the same pair of
		/// attributes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText01()
		{
			// The key is never written as text here. Decode receives 50586, and its return value
			// is the key passed to GetString, with resourceCulture as the culture argument.
			// Whatever GetString returns is handed back unchanged.
			return Manager.GetString(ResourceKeys.TextSource.Decode(50586), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText02()
		{
			// Argument values mostly grow with the accessor number, but the step is not constant.
			// It is 18 from ResourceText01 (50586) to here (50604), 22 to ResourceText03 and 44 to
			// ResourceText04.
			return Manager.GetString(ResourceKeys.TextSource.Decode(50604), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText03()
		{
			// An integer reaches its entry only through Decode. Editing the number makes this
			// accessor look up whatever key Decode yields for the new value, and nothing at
			// compile time checks that such a key exists.
			return Manager.GetString(ResourceKeys.TextSource.Decode(50626), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText04()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50670), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText05()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50692), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText06()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50714), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText07()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50736), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText08()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50758), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText09()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50780), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText10()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50802), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText11()
		{
			// From ResourceText10 to this accessor the argument jumps from 50802 to 50944, a gap
			// of 142. That is far larger than the 18 to 44 between earlier neighbours.
			return Manager.GetString(ResourceKeys.TextSource.Decode(50944), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText12()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50962), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText13()
		{
			// ResourceText13 breaks the rising sequence. It passes 72206, while ResourceText12 and
			// ResourceText14 use 50962 and 50982, so argument order and method order differ here.
			return Manager.GetString(ResourceKeys.TextSource.Decode(72206), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText14()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(50982), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText15()
		{
			// Like ResourceText13, this accessor takes a value from the higher range, 72226,
			// exactly 20 above 72206. ResourceText18 continues that step with 72246.
			return Manager.GetString(ResourceKeys.TextSource.Decode(72226), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText16()
		{
			// Back in the lower range, 51000 is 18 above the 50982 of ResourceText14. Skipping the
			// higher-range accessor in between, the lower-range values keep rising.
			return Manager.GetString(ResourceKeys.TextSource.Decode(51000), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText17()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51020), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText18()
		{
			// This is the third and last higher-range argument in the file. Every accessor from
			// ResourceText19 onward takes a value between 51040 and 52756.
			return Manager.GetString(ResourceKeys.TextSource.Decode(72246), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText19()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51040), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText20()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51078), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText21()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51098), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText22()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51136), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText23()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51154), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText24()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51174), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText25()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51212), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText26()
		{
			// Several consecutive accessors here are exactly 38 apart: 51212, 51250, 51288 and
			// 51326 for ResourceText25 through ResourceText28.
			return Manager.GetString(ResourceKeys.TextSource.Decode(51250), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText27()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51288), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText28()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51326), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText29()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51342), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText30()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51380), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText31()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51402), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText32()
		{
			// ResourceText31 through ResourceText38 step by exactly 20, from 51402 up to 51542.
			// ResourceText39 then switches to a step of 38 with 51580.
			return Manager.GetString(ResourceKeys.TextSource.Decode(51422), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText33()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51442), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText34()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51462), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText35()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51482), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText36()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51502), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText37()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51522), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText38()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51542), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText39()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51580), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText40()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51618), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText41()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51656), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText42()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51694), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText43()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51732), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText44()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51752), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText45()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51790), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText46()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51828), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText47()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51866), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText48()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51904), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText49()
		{
			// ResourceText49 passes 51920, only 16 above the 51904 of ResourceText48. The step of
			// 38 then resumes with 51958 and 51996.
			return Manager.GetString(ResourceKeys.TextSource.Decode(51920), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText50()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51958), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText51()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(51996), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText52()
		{
			// Another large gap comes here: 51996 in ResourceText51 jumps to 52106, which is 110
			// higher.
			return Manager.GetString(ResourceKeys.TextSource.Decode(52106), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText53()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52124), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText54()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52142), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText55()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52160), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText56()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52218), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText57()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52272), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText58()
		{
			// ResourceText58 takes 52510, 238 above the 52272 of ResourceText57. This is the
			// widest gap between neighbouring lower-range arguments in the file.
			return Manager.GetString(ResourceKeys.TextSource.Decode(52510), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText59()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52528), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText60()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52546), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText61()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52564), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText62()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52582), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText63()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52600), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText64()
		{
			// From ResourceText58 to the end, neighbouring arguments differ by either 16 or 18.
			// For example, 52600 to 52616 here is 16, and 52616 to 52634 in ResourceText65 is 18.
			return Manager.GetString(ResourceKeys.TextSource.Decode(52616), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText65()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52634), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText66()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52650), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText67()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52668), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText68()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52686), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText69()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52704), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText70()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52722), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText71()
		{
			return Manager.GetString(ResourceKeys.TextSource.Decode(52738), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal static string ResourceText72()
		{
			// This last accessor passes 52756, the highest lower-range argument. None of the 72
			// accessors takes a parameter, so a caller picks a text only by picking the method.
			return Manager.GetString(ResourceKeys.TextSource.Decode(52756), resourceCulture);
		}
	}
}
