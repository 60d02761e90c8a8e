/*
 * Defines a long run of static string accessors, each tied to one fixed integer id. Each accessor
 * turns its id into a resource key and returns the text stored under that key. The path is the
 * same for every accessor. First, ResourceIds.KeyLookup.GetKey maps the id to a key. Then
 * ResourceManager.GetString fetches the entry for that key in the culture currently held by
 * resourceCulture. The accessors keep no state of their own and only read the class-wide
 * ResourceManager and resourceCulture members, so they can be called in any order and as often as
 * needed, and each call yields whatever those members give at that moment.
 */
namespace App.Resources
{
	internal partial class LocalizedStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this body into its callers, so each accessor
		/// remains a separate method at run time. Every accessor in the file carries the same
		/// attribute, and a new one written in this pattern should carry it too so it behaves like
		/// its neighbours.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250372()
		{
			// The two lookups must run in this order, since GetKey(250372) produces the key that
			// GetString then needs as its name argument. The culture argument is the value
			// resourceCulture has at the moment of the call, so a change to that member between
			// two calls can make this same accessor return culture-specific text that differs.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250372), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250394()
		{
			// Follows the same path with id 250394. From 250372 up to 250856 the ids rise by 22
			// per accessor, but the step changes further down, so an id cannot be worked out from
			// the one before it and each literal has to be copied exactly.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250394), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250416()
		{
			// Nothing is cached between calls, and both the key lookup and the resource lookup run
			// again every time. A caller that needs this string many times, for example inside a
			// loop, can hold the returned value itself rather than calling again.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250416), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250438()
		{
			// No try or catch wraps either call, so any exception raised by GetKey or by GetString
			// reaches the caller of this accessor unchanged rather than being turned into a
			// default string.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250438), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250460()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250460), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250482()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250482), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250504()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250504), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250526()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250526), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250548()
		{
			// The method is static and takes no parameters, so only three things can change its
			// result: the shared ResourceManager, the shared resourceCulture, and what GetKey
			// gives back for 250548.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250548), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250570()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250570), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250592()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250592), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250614()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250614), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250636()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250636), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250658()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250658), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250680()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250680), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250702()
		{
			// Id 250702 is used only inside this method body. Looking for the literal across the
			// code base therefore finds its single accessor, which makes clear which accessor to
			// call for a given id.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250702), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250724()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250724), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250746()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250746), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250768()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250768), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250790()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250790), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250812()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250812), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250834()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250834), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250856()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250856), resourceCulture);
		}

		/// <summary>
		/// The spacing of ids breaks here, since 250856 to 250872 is a gap of 16. From 250872 on,
		/// the following accessors step by 20 up to 251072. The code places no meaning on these
		/// gaps, which is why each literal is written out in full and never computed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250872()
		{
			// Same two-step lookup with id 250872. Since the id is a compile-time constant, the
			// key GetKey derives for it can only vary if GetKey's own behaviour varies, never
			// because of anything the caller passes.
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250872), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250892()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250892), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250912()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250912), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250932()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250932), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250952()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250952), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250972()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250972), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource250992()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(250992), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251012()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251012), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251032()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251032), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251052()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251052), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251072()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251072), resourceCulture);
		}

		/// <summary>
		/// 251090 follows 251072 by 18, another break in the spacing. Across the whole file the ids
		/// rise strictly in declaration order, so an accessor that is out of place or duplicated
		/// shows up when scanning the list from top to bottom.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251090()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251090), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251110()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251110), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251130()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251130), resourceCulture);
		}

		/// <summary>
		/// Id 251152 lies 22 above 251130, while the accessors after it return to steps of 20 up to
		/// 251312. The result is read through the same ResourceManager and resourceCulture members
		/// as every other accessor here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251152()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251152), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251172()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251172), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251192()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251192), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251212()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251212), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251232()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251232), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251252()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251252), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251272()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251272), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251292()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251292), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251312()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251312), resourceCulture);
		}

		/// <summary>
		/// 251330 sits 18 above 251312. Gaps of 18 and 20 alternate irregularly from here to
		/// 251482, so copying a neighbouring accessor means checking the new literal by hand, both
		/// in the name and in the GetKey argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251330()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251330), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251350()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251350), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251370()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251370), resourceCulture);
		}

		/// <summary>
		/// Id 251388 is reached through the same key-then-resource path. The returned string is
		/// handed straight back with no trimming, formatting or null check applied here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251388()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251388), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251408()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251408), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251426()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251426), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251446()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251446), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251464()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251464), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251482()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251482), resourceCulture);
		}

		/// <summary>
		/// 251498 is only 16 above 251482, the smallest step in this stretch. Like every accessor,
		/// this one has no link to its neighbours beyond its place in the list, so removing it
		/// affects only its own callers.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251498()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251498), resourceCulture);
		}

		/// <summary>
		/// From 251516 the spacing returns to 22. That step then holds from 251538 through 251736,
		/// giving a run of evenly spaced ids in the lower part of the file.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251516()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251516), resourceCulture);
		}

		/// <summary>
		/// Id 251538 goes through the same GetKey and GetString sequence. Since culture is read on
		/// each call, two threads calling this at the same time can get texts for different
		/// cultures if resourceCulture changes between their calls.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251538()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251538), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251560()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251560), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251582()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251582), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251604()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251604), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251626()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251626), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251648()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251648), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251670()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251670), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251692()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251692), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251714()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251714), resourceCulture);
		}

		/// <summary>
		/// 251736 ends the run of steps of 22. The accessors that follow it use gaps of 18 and 20
		/// again.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251736()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251736), resourceCulture);
		}

		/// <summary>
		/// 251754 is 18 above 251736. The accessor reads the shared culture value just as the
		/// others do, so it needs no setup of its own before it is first called.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251754()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251754), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251774()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251774), resourceCulture);
		}

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251794()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251794), resourceCulture);
		}

		/// <summary>
		/// Id 251812 follows 251794 by 18. The lookup order is the same: GetKey first, then
		/// GetString with resourceCulture.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251812()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251812), resourceCulture);
		}

		/// <summary>
		/// Last accessor, id 251832, 20 above 251812. Any new accessor placed after it should use a
		/// larger id to keep the list in ascending order, and should keep the NoInlining attribute
		/// and the name-equals-id rule.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string Resource251832()
		{
			return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(251832), resourceCulture);
		}
	}
}
