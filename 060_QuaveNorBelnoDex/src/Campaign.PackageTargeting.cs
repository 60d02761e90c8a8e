/*
 * Converts a PackageTargeting into a Targeting by copying each snake_case member to its camelCase
 * counterpart, with some values converted through MyConvert.
 */
using System.Linq;
using my = Prilarix.Common.MyConvert;

namespace QuaveNor.BelnoDex
{
	partial class Campaign
	{
		public partial class PackageTargeting
		{
			/// <summary>
			/// Because the conversion is implicit, a PackageTargeting can be assigned wherever a
			/// Targeting is expected; a null argument throws, since data is read without a check.
			/// </summary>
			public static implicit operator Targeting(PackageTargeting data) {
				// autoTargeting is always 0, and the ?.Select calls leave appcategory, interest,
				// regionKeyword and url null when their source is null.
				var o = new Targeting
				{
					age = data.age,
					allRegion = my.ToNullableInt(data.all_region),
					allRegionKeyword = my.ToNullableInt(data.all_region_keyword),
					app = data.app,
					appcategory = data.appcategory?.Select(o => my.ToLong(o)).ToArray(),
					audiences = data.audiences,
					audienceTargeting = data.audience_targeting,
					autoExpand = data.auto_expand,
					autoTargeting = 0,
					convertFilter = data.convert_filter,
					gender = data.gender,
					intelliTargeting = data.intelli_targeting,
					interest = data.interest?.Select(o => my.ToInt(o)).ToArray(),
					manualTargeting = my.ToNullableInt(data.manual_targeting),
					networkEnv = data.network_env,
					platform = data.platform,
					platformKeyword = data.platform_keyword,
					region = data.region,
					regionKeyword = data.region_keyword?.Select(o => my.ToInt(o)).ToArray(),
					regionPeople = data.region_people,
					url = data.urls?.Select(o => o.url).ToArray(),
					words = data.words
				};
				return o;
			}
		}
	}
}
