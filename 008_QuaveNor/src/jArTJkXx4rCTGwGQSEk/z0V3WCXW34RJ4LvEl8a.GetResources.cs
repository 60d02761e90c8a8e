using System.Runtime.CompilerServices;

namespace jArTJkXx4rCTGwGQSEk
{
	internal partial class z0V3WCXW34RJ4LvEl8a
	{
		/// <summary>
		/// NoInlining stops the JIT from folding this accessor into its callers, so each lookup
		/// stays a separate call frame. Every accessor in this class carries the attribute, so any
		/// added accessor should carry it as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278352()
		{
			// The key is first turned into a resource name by jQN5T3xqjFP, and only then looked up
			// for kTAb2Ge9uHp. The key in each call must match the number in the method name,
			// because callers choose an entry by that name. A wrong key returns another entry's
			// text without any error.
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278352), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258186()
		{
			// The key changes for each method but the call shape stays the same. To add an entry,
			// copy one accessor and change only the number, in both the method name and the
			// argument.
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258186), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258204()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258204), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258222()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258222), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258240()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258240), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258258()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258258), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258276()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258276), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258294()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258294), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258312()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258312), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258330()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258330), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278368()
		{
			// Keys are not in ascending order across this file, so neighbouring methods say
			// nothing about which keys already exist. Search the whole class for a number before
			// reusing it, because two accessors with the same key would return the same text.
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278368), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278386()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278386), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258438()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258438), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258690()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258690), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258726()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258726), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258744()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258744), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258762()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258762), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource258780()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(258780), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278402()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278402), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278420()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278420), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278438()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278438), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278456()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278456), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278474()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278474), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278492()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278492), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278510()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278510), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278528()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278528), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278546()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278546), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278564()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278564), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278582()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278582), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278600()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278600), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278618()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278618), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278636()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278636), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278654()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278654), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278672()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278672), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278690()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278690), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278708()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278708), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278726()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278726), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278744()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278744), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278762()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278762), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278780()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278780), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278798()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278798), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278816()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278816), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278834()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278834), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278852()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278852), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278870()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278870), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278890()
		{
			// This key breaks the regular spacing seen between most neighbouring accessors. Keys
			// are not derived from one another, so they cannot be computed from the previous
			// method and must be kept exactly as given.
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278890), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278908()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278908), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278928()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278928), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278946()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278946), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278964()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278964), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource278982()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278982), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279000()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279000), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279018()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279018), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279038()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279038), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279056()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279056), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279074()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279074), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279092()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279092), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279110()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279110), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279128()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279128), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279146()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279146), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279164()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279164), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279182()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279182), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279200()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279200), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279218()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279218), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279236()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279236), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279254()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279254), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279272()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279272), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279290()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279290), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279310()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279310), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279328()
		{
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279328), kTAb2Ge9uHp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetResource279348()
		{
			// The display culture is read on every call, not captured once. A change to
			// kTAb2Ge9uHp therefore affects all later lookups from these accessors, while strings
			// that callers have already fetched keep the culture they were read with.
			return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(279348), kTAb2Ge9uHp);
		}
	}
}
