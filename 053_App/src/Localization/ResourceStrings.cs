/*
 * Provides a fixed set of static, parameterless accessors that each return one localized text.
 * Every accessor passes its own integer literal to ResourceKeys.StringDecoder.Decode to get a
 * lookup key, then hands that key and the class-level resourceCulture to Manager.GetString and
 * returns the result unchanged. The accessors share only Manager and resourceCulture and keep no
 * result between calls, so they can be called in any order. Each is marked NoInlining so the JIT
 * keeps it as a separate method instead of copying its body into callers.
 */
using System.Runtime.CompilerServices;

namespace Localization
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining makes every caller perform a real call to this method, so it shows up as its
		/// own frame in stack traces. Without the attribute the JIT is free to fold a body this
		/// small into each call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString001()
		{
			// Arguments are evaluated left to right, so Decode runs before resourceCulture is
			// read. Both happen on every call, so a change to resourceCulture between two calls
			// affects the second lookup.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89644), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString002()
		{
			// This literal differs from the one in the previous accessor. Each accessor has to
			// keep a constant of its own, because two accessors sharing a literal would hand
			// Decode identical input and look up the same entry.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89664), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString003()
		{
			// The string from Manager.GetString goes straight back to the caller with no null or
			// empty check. Whatever GetString yields for this key, including a missing value,
			// reaches the caller as is.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89684), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString004()
		{
			// There is no try/catch here, so an exception thrown by Decode or by Manager.GetString
			// propagates directly to whoever called this accessor.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89704), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString005()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89724), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString006()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89744), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString007()
		{
			// Being static and internal, this accessor needs no instance and can be called from
			// anywhere in the same assembly. It is not visible outside that assembly.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89764), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString008()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89784), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString009()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89804), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString010()
		{
			// Across this listing the literals rise by 20 from one accessor to the next, for
			// example 89644, 89664, 89684 and on to 89824 here. That pattern belongs only to the
			// literals; nothing in the code enforces it.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89824), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString011()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89844), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString012()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89864), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString0132()
		{
			// The name LocalizedString0132 sits between LocalizedString012 and LocalizedString014
			// in this sequence. Callers must use it exactly as spelled, and renaming it changes
			// every call site.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89884), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString014()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89904), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString015()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89924), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString016()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89944), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString017()
		{
			// A method name is linked to its text only through the literal inside its body.
			// Swapping literals between two accessors would silently swap the texts their callers
			// receive, with no compile error.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89964), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString018()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(89984), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString019()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90004), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString020()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90024), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString021()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90044), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString022()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90064), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString023()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90084), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString024()
		{
			// Each call repeats the full Decode and GetString work, because nothing here stores
			// the result. A caller using the same text many times, such as inside a loop, can keep
			// it in a local.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90104), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString025()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90124), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString026()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90144), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString027()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90164), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString028()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90184), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString029()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90204), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString030()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90224), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString031()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90244), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString032()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90264), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString0332()
		{
			// LocalizedString0332 keeps the same shape as its neighbours despite its four-digit
			// suffix. It falls between LocalizedString032 and LocalizedString034 and must be
			// referenced by this exact name.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90284), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString034()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90304), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString035()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90324), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString036()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90344), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString037()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90364), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString038()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90384), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString039()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90404), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString040()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90424), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString041()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90444), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString0422()
		{
			// LocalizedString0422 follows LocalizedString041 and precedes LocalizedString043. Its
			// body is the same pattern, differing from its neighbours only in the literal it
			// passes to Decode.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90464), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString043()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90484), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString044()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90504), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString045()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90524), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString046()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90544), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString047()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90564), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString048()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90584), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString049()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90604), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString050()
		{
			// The accessors do not depend on one another, so their order in the class has no
			// effect on behaviour. Reordering them changes nothing as long as each body keeps its
			// own literal.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90624), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString051()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90644), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString052()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90664), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString053()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90684), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString054()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90704), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString055()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90724), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString056()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90744), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString057()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90764), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString058()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90784), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString059()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90804), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString060()
		{
			// Adding another accessor means repeating three things: the NoInlining attribute, the
			// static string signature, and a single return that passes a literal not used by any
			// other accessor to Decode before calling Manager.GetString.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90824), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString061()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90844), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString062()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90864), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString063()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90884), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString064()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90904), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString065()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90924), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString066()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90944), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString067()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90964), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString068()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(90984), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString069()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(91004), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString070()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(91024), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString071()
		{
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(91044), resourceCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string LocalizedString0722()
		{
			// LocalizedString0722 is the last accessor and follows LocalizedString071. Like the
			// other accessors, it returns Manager.GetString's result for its decoded key and the
			// current resourceCulture without any change.
			return Manager.GetString(ResourceKeys.StringDecoder.Decode(91064), resourceCulture);
		}
	}
}
