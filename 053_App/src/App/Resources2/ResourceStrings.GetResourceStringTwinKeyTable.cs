/*
 * Returns resource strings through parameterless static accessors. Each one turns a fixed integer
 * into a key with ResourceKeyProvider.KeyTable.GetString, then passes that key and the shared
 * YVS3T07Tinn value to ResourceManager.GetString. None of the methods writes any field, so the
 * result of every call depends on its literal and on whatever ResourceManager and YVS3T07Tinn hold
 * at that moment. The literals form a run that rises by 16 from 115358 to 116494, and
 * GetResourceString183 is the only method whose number falls outside that run.
 */
namespace App.Resources2
{

	internal partial class ResourceStrings
	{
		/// <summary>
		/// NoInlining stops the JIT from copying this body into its callers, so each call still
		/// enters this method as its own frame; every accessor below carries the same attribute,
		/// and a new accessor written beside them needs it to behave the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString012()
		{
			// Only the literal differs between accessors: 115358 starts the run and each later
			// method adds 16, so the method at run position n, counting from zero, passes 115358 +
			// 16 × n.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115358), YVS3T07Tinn);
		}

		/// <summary>
		/// Each accessor is internal, static and takes no parameters, so any code in the same
		/// assembly can call it without an instance, and the literal inside its body is its only
		/// input of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString022()
		{
			// 115374 is 115358 + 16 × 1. Arguments run left to right, so KeyTable.GetString
			// produces the key before YVS3T07Tinn is read and before ResourceManager.GetString is
			// called with both.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115374), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString033()
		{
			// 115390 is 115358 + 16 × 2. The lookup result is returned as it is, with no check or
			// fallback, so any handling of an absent entry is left to ResourceManager or to the
			// caller.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115390), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString044()
		{
			// 115406 is 115358 + 16 × 3. If KeyTable.GetString throws, ResourceManager.GetString
			// is never reached, and the exception leaves the accessor unchanged because none of
			// these methods catches anything.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115406), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString052()
		{
			// 115422 is 115358 + 16 × 4. Nothing is cached between calls, so every call to an
			// accessor repeats both lookups from scratch.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115422), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString062()
		{
			// 115438 is 115358 + 16 × 5. YVS3T07Tinn is read fresh on every call rather than
			// captured once, so if it changes between two calls, the second call passes the new
			// value to ResourceManager.GetString.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115438), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString07()
		{
			// 115454 is 115358 + 16 × 6. This name has a two-digit suffix while its neighbours
			// have three, but the literal still follows the run, so the length of the suffix has
			// no effect on the lookup.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115454), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString084()
		{
			// 115470 is 115358 + 16 × 7. The name ends in 084 while the run position is 7, so only
			// the literal in the body decides which integer reaches KeyTable.GetString.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115470), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString092()
		{
			// 115486 is 115358 + 16 × 8. The literal moves with the method body, so reordering
			// methods in the file leaves every accessor's key unchanged.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115486), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString102()
		{
			// 115502 is 115358 + 16 × 9. Editing this literal changes only this accessor, because
			// no other method derives its number from a neighbour.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115502), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString11()
		{
			// 115518 is 115358 + 16 × 10. GetResourceString11 is another two-digit name that still
			// sits at the next step of the run.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115518), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString122()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115534), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString134()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115550), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString144()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115566), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString153()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115582), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString163()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115598), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString17()
		{
			// 115614 is 115358 + 16 × 16. It is the last value of the run before the one accessor
			// that leaves it.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115614), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString183()
		{
			// 70518 is not of the form 115358 + 16 × n; it is 44840 below the start of the run.
			// The next method continues at 115630, which is 115614 + 16, so this accessor takes no
			// step of the run.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(70518), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString192()
		{
			// 115630 is 115358 + 16 × 17. From this method on, an accessor's run position is one
			// less than its place among the accessors, because GetResourceString183 sits outside
			// the run.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115630), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString20()
		{
			// 115646 is 115358 + 16 × 18, the nineteenth value of the run, held by the twentieth
			// accessor.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115646), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString21()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115662), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString22()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115678), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString23()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115694), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString24()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115710), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString25()
		{
			// 115726 is 115358 + 16 × 23. Two-digit and three-digit names keep alternating here
			// without breaking the step of 16.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115726), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString262()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115742), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString273()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115758), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString28()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115774), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString292()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115790), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString302()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115806), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString313()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115822), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString323()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115838), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString334()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115854), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString34()
		{
			// 115870 is 115358 + 16 × 32, which is 512 above the start of the run.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115870), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString353()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115886), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString362()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115902), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString374()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115918), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString383()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115934), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString393()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115950), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString402()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115966), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString413()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115982), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString42()
		{
			// 115998 is 115358 + 16 × 40. Two accessors with the same literal would pass the same
			// integer to KeyTable.GetString, so each new literal here is distinct from every other
			// in the run.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(115998), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString432()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116014), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString443()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116030), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString454()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116046), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString46()
		{
			// 116062 is 115358 + 16 × 44. Like every accessor here, it reads the same
			// ResourceManager member, so replacing that member changes the source for all of them
			// together.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116062), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString472()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116078), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString483()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116094), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString49()
		{
			// 116110 is 115358 + 16 × 47. Its name ends in 49, which does not match its run
			// position.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116110), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString503()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116126), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString51()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116142), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString52()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116158), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString53()
		{
			// 116174 is 115358 + 16 × 51. None of the accessors takes an argument, so a caller
			// cannot pick the key at run time; it picks it by choosing which method to call.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116174), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString543()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116190), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString554()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116206), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString563()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116222), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString57()
		{
			// 116238 is 115358 + 16 × 55.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116238), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString584()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116254), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString59()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116270), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString604()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116286), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString613()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116302), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString62()
		{
			// 116318 is 115358 + 16 × 60, which is 960 above the start.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116318), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString632()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116334), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString64()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116350), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString653()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116366), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString664()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116382), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString672()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116398), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString683()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116414), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString69()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116430), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString70()
		{
			// 116446 is 115358 + 16 × 68, four steps before the end of the run.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116446), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString713()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116462), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString724()
		{
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116478), YVS3T07Tinn);
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string GetResourceString733()
		{
			// 116494 is 115358 + 16 × 71, the last value of the run. That gives 72 values in the
			// run, and with GetResourceString183 there are 73 accessors in all.
			return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetString(116494), YVS3T07Tinn);
		}
	}
}
