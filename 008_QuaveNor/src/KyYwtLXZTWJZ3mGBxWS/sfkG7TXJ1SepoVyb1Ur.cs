/*
 * Supplies text through a row of small static accessors. Each one passes the number in its own
 * name to Xr9N663SsakeEXj8hwu.jQN5T3xqjFP to get a key, then calls ResourceManager.GetString with
 * that key and with Y4wYj7bevlI as the second argument. The accessors keep no state of their own
 * and need no call order, because every one reads the same shared members at the moment it is
 * called. Nothing is cached, so each call repeats the key conversion and the lookup.
 */
using System.Runtime.CompilerServices;
using j2t7m43cTDWuqdpUTSZ;

namespace KyYwtLXZTWJZ3mGBxWS
{
	internal partial class sfkG7TXJ1SepoVyb1Ur
	{
		/// <summary>
		/// NoInlining keeps this accessor a separate method that the JIT will not copy into its
		/// callers. Every accessor in this group carries the same attribute, so a new one added
		/// beside them should carry it too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223340() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223340), Y4wYj7bevlI);

		/// <summary>
		/// The integer passed to jQN5T3xqjFP equals the number in the method's name, here and in
		/// every accessor below. Anyone adding or renaming an entry must keep the two equal,
		/// because callers choose text by method name while the lookup chooses it by the converted
		/// key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223356() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223356), Y4wYj7bevlI);

		/// <summary>
		/// C# evaluates arguments left to right, so jQN5T3xqjFP runs first and Y4wYj7bevlI is read
		/// afterwards, just before GetString is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223372() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223372), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223388() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223388), Y4wYj7bevlI);

		/// <summary>
		/// The accessor does not store Y4wYj7bevlI but reads it on each call. Giving it a new value
		/// therefore changes what every later call of every accessor passes to GetString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223404() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223404), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223420() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223420), Y4wYj7bevlI);

		/// <summary>
		/// Nothing is cached, so each call repeats both the key conversion and the lookup. A caller
		/// that needs the same text many times in a loop can keep the returned string instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223436() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223436), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223452() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223452), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223468() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223468), Y4wYj7bevlI);

		/// <summary>
		/// The result goes back to the caller unchanged. There is no null or empty check and no
		/// fallback text, so whatever GetString yields for a key it lacks is what the caller
		/// receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223484() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223484), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223500() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223500), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223516() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223516), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223532() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223532), Y4wYj7bevlI);

		/// <summary>
		/// No try or catch surrounds the call, so an exception thrown by jQN5T3xqjFP or by
		/// GetString goes straight to the caller of this accessor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223548() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223548), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223564() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223564), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223580() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223580), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223596() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223596), Y4wYj7bevlI);

		/// <summary>
		/// The lookup key is not a literal but whatever jQN5T3xqjFP returns for the integer. If two
		/// integers converted to the same key, both accessors would return the same text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223612() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223612), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223628() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223628), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223644() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223644), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223660() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223660), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223676() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223676), Y4wYj7bevlI);

		/// <summary>
		/// Being static, these accessors need no instance of sfkG7TXJ1SepoVyb1Ur and read only
		/// members that static code can reach.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223692() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223692), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223708() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223708), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223724() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223724), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223740() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223740), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223756() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223756), Y4wYj7bevlI);

		/// <summary>
		/// Because these members are internal, only code in the same assembly can call them. The
		/// partial keyword lets other declarations of sfkG7TXJ1SepoVyb1Ur add members to this same
		/// type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223772() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223772), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223788() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223788), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223804() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223804), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223820() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223820), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223836() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223836), Y4wYj7bevlI);

		/// <summary>
		/// Each accessor is one expression with no branches, so for a given Y4wYj7bevlI its output
		/// depends entirely on jQN5T3xqjFP and GetString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223852() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223852), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223868() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223868), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223884() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223884), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223900() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223900), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223916() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223916), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223932() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223932), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223948() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223948), Y4wYj7bevlI);

		/// <summary>
		/// Calls made on several threads each run the same two steps separately. The accessors hold
		/// no state, so behaviour under concurrent calls rests on jQN5T3xqjFP, GetString and
		/// whatever code writes Y4wYj7bevlI.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223964() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223964), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223980() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223980), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text223996() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(223996), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224012() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224012), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224028() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224028), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224044() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224044), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224060() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224060), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224076() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224076), Y4wYj7bevlI);

		/// <summary>
		/// Removing an accessor breaks its callers at compile time. Changing only its integer
		/// leaves those callers compiling, but they then receive the text stored under a different
		/// key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224092() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224092), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224108() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224108), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224124() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224124), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224140() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224140), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224156() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224156), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224172() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224172), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224188() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224188), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224204() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224204), Y4wYj7bevlI);

		/// <summary>
		/// The method name carries the key number, not a description of the text. To learn what a
		/// caller shows, follow the integer through jQN5T3xqjFP to the resource entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224220() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224220), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224236() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224236), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224252() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224252), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224268() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224268), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224284() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224284), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224300() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224300), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224316() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224316), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224332() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224332), Y4wYj7bevlI);

		/// <summary>
		/// The accessors take no parameters, so repeated calls always ask for the same key. Text
		/// that differs between calls can come only from the value of Y4wYj7bevlI or from the
		/// resources themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224348() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224348), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224364() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224364), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224380() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224380), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224396() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224396), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224412() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224412), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224428() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224428), Y4wYj7bevlI);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224444() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224444), Y4wYj7bevlI);

		/// <summary>
		/// The last accessor has the same shape as all the others. A new entry appended after it
		/// should copy this shape, attribute included, with the integer matching its name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string Text224460() => ResourceManager.GetString(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(224460), Y4wYj7bevlI);
	}
}
