/*
 * Looks up strings through 72 static accessors that take no parameters and all have the same
 * shape. Each accessor passes a fixed integer to ResourceKeys.KeyTable.GetKey to get a key. It
 * then passes that key and the shared resourceCulture value to Manager.GetString and returns the
 * result unchanged. The accessors keep no state of their own. All of them read the same two static
 * members, Manager and resourceCulture, at call time, so they rise and fall together with those
 * values. The integer literals go up by 16 from one accessor to the next, from 98812 to 99948. No
 * two accessors use the same literal, and no call order is required.
 */
using System.Runtime.CompilerServices;

namespace App.Resources4
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// SpecialName marks the member for compilers and tools that treat such names specially.
		/// NoInlining stops the JIT from copying the body into a caller, so each lookup stays a
		/// real call with its own stack frame. Every accessor in this class carries the same two
		/// attributes.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString012()
		{
			// C# evaluates arguments left to right, so GetKey runs with 98812 first, then
			// resourceCulture is read, and only then does GetString run. Nothing is cached, so
			// both calls repeat on every invocation. A culture change made between two calls is
			// used by the next one.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98812), resourceCulture);
		}

		/// <summary>
		/// The literal 98828 is 16 above the one before it. A new accessor in this series needs a
		/// literal that no other method passes. Otherwise two accessors would pass the same key to
		/// GetString.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString02()
		{
			// The result is returned with no null or empty check, so whatever GetString gives back
			// for this key reaches the caller as it is.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98828), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString034()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98844), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString04()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98860), resourceCulture);
		}

		/// <summary>
		/// None of these accessors catches exceptions, so anything thrown inside GetKey or
		/// GetString goes straight up to whoever called GetResourceString052.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString052()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98876), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString062()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98892), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString073()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98908), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString084()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98924), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString09()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98940), resourceCulture);
		}

		/// <summary>
		/// GetResourceString104 is the tenth accessor in the file, and 98812 + 9 × 16 = 98956,
		/// which is the literal its body passes. The same formula gives the literal for any
		/// accessor from its position.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString104()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98956), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString114()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98972), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString124()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(98988), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString134()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99004), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString142()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99020), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString153()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99036), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString164()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99052), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString172()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99068), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString18()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99084), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString192()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99100), resourceCulture);
		}

		/// <summary>
		/// As the twentieth accessor, GetResourceString20 takes 98812 + 19 × 16 = 98812 + 304 =
		/// 99116.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString20()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99116), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString212()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99132), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString222()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99148), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString232()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99164), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString244()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99180), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString252()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99196), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString26()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99212), resourceCulture);
		}

		/// <summary>
		/// No accessor takes parameters, so a caller cannot supply a key. To pick a string, a
		/// caller picks which accessor to call. To change the key an accessor uses, edit the
		/// literal in its body.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString27()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99228), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString283()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99244), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString292()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99260), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString303()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99276), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString313()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99292), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString324()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99308), resourceCulture);
		}

		/// <summary>
		/// GetResourceString33 is the thirty-third accessor, so its literal is 98812 + 32 × 16 =
		/// 98812 + 512 = 99324.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString33()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99324), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString34()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99340), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString354()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99356), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString364()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99372), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString37()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99388), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString38()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99404), resourceCulture);
		}

		/// <summary>
		/// GetResourceString393 is at position thirty-nine and passes 98812 + 38 × 16 = 98812 + 608
		/// = 99420.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString393()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99420), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString402()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99436), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString414()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99452), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString422()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99468), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString432()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99484), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString442()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99500), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString454()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99516), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString46()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99532), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString472()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99548), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString482()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99564), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString492()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99580), resourceCulture);
		}

		/// <summary>
		/// GetResourceString50 is at position fifty and takes 98812 + 49 × 16 = 98812 + 784 =
		/// 99596. Every accessor between it and the first follows the same step of 16.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString50()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99596), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString513()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99612), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString522()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99628), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString532()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99644), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString54()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99660), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString553()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99676), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString564()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99692), resourceCulture);
		}

		/// <summary>
		/// The literals leave no gaps. The span from 98812 to 99948 is 1136, which is 71 steps of
		/// 16 and so 72 slots. The 72 accessors fill each slot exactly once.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString57()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99708), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString58()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99724), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString59()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99740), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString603()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99756), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString614()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99772), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString623()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99788), resourceCulture);
		}

		/// <summary>
		/// GetResourceString63 is the sixty-third accessor: 98812 + 62 × 16 = 98812 + 992 = 99804.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString63()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99804), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString642()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99820), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString65()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99836), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString662()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99852), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString674()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99868), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString682()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99884), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString692()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99900), resourceCulture);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString703()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99916), resourceCulture);
		}

		/// <summary>
		/// GetResourceString71 is at position seventy-one and passes 98812 + 70 × 16 = 98812 + 1120
		/// = 99932.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString71()
		{
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99932), resourceCulture);
		}

		/// <summary>
		/// GetResourceString723 ends the series as the seventy-second accessor. Its literal is
		/// 98812 + 71 × 16 = 99948, the highest value passed to GetKey in this class.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResourceString723()
		{
			// The literal stays as written: no offset, culture or other input changes the number
			// passed to GetKey. Only resourceCulture can vary between calls, and only at
			// GetString.
			return Manager.GetString(ResourceKeys.KeyTable.GetKey(99948), resourceCulture);
		}
	}
}
