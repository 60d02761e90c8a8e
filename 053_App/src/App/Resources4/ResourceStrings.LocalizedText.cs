/*
 * Each parameterless static method here returns one localized string in two steps: it passes a
 * fixed integer literal to ResourceKeys.KeyTable.x9BqrtoIBv2, then hands that result to
 * Manager.GetString as the lookup key, together with the shared resourceCulture value. The 72
 * methods differ only in that literal. It rises by 16 from 102268 in the first method to 103404 in
 * the last, in the order the methods appear. Nothing is cached, so every call repeats both steps
 * and reads resourceCulture at that moment.
 */
namespace App.Resources4
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// This first accessor holds the base of the sequence, 102268. The n-th method in the file
		/// passes 102268 + 16 × (n − 1), so the third, LocalizedText034, passes 102268 + 32 =
		/// 102300.
		/// </summary>
		internal static string LocalizedText014()
		{
			// Whatever Manager.GetString returns is passed back unchanged, with no fallback or
			// check. The caller therefore receives whatever that call yields for a key it cannot
			// resolve.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102268), resourceCulture);
		}

		internal static string LocalizedText023()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102284), resourceCulture);
		}

		internal static string LocalizedText034()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102300), resourceCulture);
		}

		internal static string LocalizedText042()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102316), resourceCulture);
		}

		internal static string LocalizedText052()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102332), resourceCulture);
		}

		/// <summary>
		/// Names do not line up with the numbers they pass. The sixth method is LocalizedText065
		/// and passes 102348. The method after it is LocalizedText07 and passes 102364. Find an
		/// accessor by its argument, not by sorting the names.
		/// </summary>
		internal static string LocalizedText065()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102348), resourceCulture);
		}

		/// <summary>
		/// Where a name ends in two digits, those digits equal the method's position in the file.
		/// This method is the seventh: 102268 + 16 × 6 = 102364. The same holds for 21, 24, 50 and
		/// 65 further down.
		/// </summary>
		internal static string LocalizedText07()
		{
			// resourceCulture is read when this line runs, not when the class is loaded. Assigning
			// it before a call changes the culture used for that lookup, and the method body needs
			// no change.
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102364), resourceCulture);
		}

		internal static string LocalizedText085()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102380), resourceCulture);
		}

		internal static string LocalizedText094()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102396), resourceCulture);
		}

		internal static string LocalizedText106()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102412), resourceCulture);
		}

		internal static string LocalizedText115()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102428), resourceCulture);
		}

		internal static string LocalizedText122()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102444), resourceCulture);
		}

		internal static string LocalizedText134()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102460), resourceCulture);
		}

		internal static string LocalizedText146()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102476), resourceCulture);
		}

		internal static string LocalizedText156()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102492), resourceCulture);
		}

		internal static string LocalizedText166()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102508), resourceCulture);
		}

		internal static string LocalizedText175()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102524), resourceCulture);
		}

		internal static string LocalizedText184()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102540), resourceCulture);
		}

		internal static string LocalizedText194()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102556), resourceCulture);
		}

		internal static string LocalizedText203()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102572), resourceCulture);
		}

		/// <summary>
		/// This is the twenty-first method, so it passes 102268 + 16 × 20 = 102588. Each argument
		/// is a literal rather than being computed from position. Inserting or removing an accessor
		/// therefore leaves every other method's key unchanged.
		/// </summary>
		internal static string LocalizedText21()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102588), resourceCulture);
		}

		internal static string LocalizedText224()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102604), resourceCulture);
		}

		internal static string LocalizedText235()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102620), resourceCulture);
		}

		/// <summary>
		/// This is the twenty-fourth method: 102268 + 16 × 23 = 102636. It is another case where
		/// the two-digit suffix matches the position.
		/// </summary>
		internal static string LocalizedText24()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102636), resourceCulture);
		}

		internal static string LocalizedText256()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102652), resourceCulture);
		}

		internal static string LocalizedText264()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102668), resourceCulture);
		}

		internal static string LocalizedText276()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102684), resourceCulture);
		}

		internal static string LocalizedText285()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102700), resourceCulture);
		}

		internal static string LocalizedText294()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102716), resourceCulture);
		}

		internal static string LocalizedText304()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102732), resourceCulture);
		}

		internal static string LocalizedText315()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102748), resourceCulture);
		}

		internal static string LocalizedText325()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102764), resourceCulture);
		}

		/// <summary>
		/// There is no shared helper here or in the other methods. Changing how keys are resolved
		/// means editing the same two-step call in all 72 bodies.
		/// </summary>
		internal static string LocalizedText335()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102780), resourceCulture);
		}

		internal static string LocalizedText343()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102796), resourceCulture);
		}

		internal static string LocalizedText355()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102812), resourceCulture);
		}

		internal static string LocalizedText364()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102828), resourceCulture);
		}

		internal static string LocalizedText374()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102844), resourceCulture);
		}

		internal static string LocalizedText385()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102860), resourceCulture);
		}

		internal static string LocalizedText392()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102876), resourceCulture);
		}

		internal static string LocalizedText406()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102892), resourceCulture);
		}

		internal static string LocalizedText416()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102908), resourceCulture);
		}

		internal static string LocalizedText426()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102924), resourceCulture);
		}

		internal static string LocalizedText433()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102940), resourceCulture);
		}

		internal static string LocalizedText442()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102956), resourceCulture);
		}

		internal static string LocalizedText453()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102972), resourceCulture);
		}

		internal static string LocalizedText465()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(102988), resourceCulture);
		}

		internal static string LocalizedText473()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103004), resourceCulture);
		}

		internal static string LocalizedText485()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103020), resourceCulture);
		}

		internal static string LocalizedText494()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103036), resourceCulture);
		}

		/// <summary>
		/// This is the fiftieth method: 102268 + 16 × 49 = 103052. Its suffix matches its position,
		/// while the three-digit names on either side do not.
		/// </summary>
		internal static string LocalizedText50()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103052), resourceCulture);
		}

		/// <summary>
		/// Three-digit suffixes such as 514 here follow no rule that ties them to the argument. The
		/// only fixed link between this method and its resource is the literal 103068.
		/// </summary>
		internal static string LocalizedText514()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103068), resourceCulture);
		}

		internal static string LocalizedText523()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103084), resourceCulture);
		}

		internal static string LocalizedText535()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103100), resourceCulture);
		}

		internal static string LocalizedText545()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103116), resourceCulture);
		}

		internal static string LocalizedText556()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103132), resourceCulture);
		}

		internal static string LocalizedText564()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103148), resourceCulture);
		}

		internal static string LocalizedText572()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103164), resourceCulture);
		}

		internal static string LocalizedText583()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103180), resourceCulture);
		}

		internal static string LocalizedText594()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103196), resourceCulture);
		}

		internal static string LocalizedText604()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103212), resourceCulture);
		}

		internal static string LocalizedText615()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103228), resourceCulture);
		}

		internal static string LocalizedText624()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103244), resourceCulture);
		}

		internal static string LocalizedText633()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103260), resourceCulture);
		}

		internal static string LocalizedText644()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103276), resourceCulture);
		}

		/// <summary>
		/// This is the sixty-fifth method: 102268 + 16 × 64 = 103292. It is the last of the
		/// two-digit names whose suffix equals its position.
		/// </summary>
		internal static string LocalizedText65()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103292), resourceCulture);
		}

		/// <summary>
		/// LocalizedText666 uses the same pattern as every other method. It passes 103308, which is
		/// 16 more than the previous method's argument and 16 less than the next.
		/// </summary>
		internal static string LocalizedText666()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103308), resourceCulture);
		}

		internal static string LocalizedText676()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103324), resourceCulture);
		}

		internal static string LocalizedText685()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103340), resourceCulture);
		}

		internal static string LocalizedText695()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103356), resourceCulture);
		}

		internal static string LocalizedText704()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103372), resourceCulture);
		}

		internal static string LocalizedText713()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103388), resourceCulture);
		}

		/// <summary>
		/// This is the seventy-second and final method. Its argument, 102268 + 16 × 71 = 103404, is
		/// the top of the range. Any method added later and kept to the same spacing would pass
		/// 103420.
		/// </summary>
		internal static string LocalizedText722()
		{
			return Manager.GetString(ResourceKeys.KeyTable.x9BqrtoIBv2(103404), resourceCulture);
		}
	}
}
