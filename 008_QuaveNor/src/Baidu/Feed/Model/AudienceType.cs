/*
 * Holds one set of audience targeting settings as nullable numbers, string arrays and a few nested
 * objects, and can produce an independent duplicate of it. The parameterless constructor assigns
 * nothing, so every member starts as null and a caller fills in only the parts it needs, usually
 * through an object initializer. The older members use explicit backing fields behind accessors
 * marked NoInlining, while the later members are auto-properties; callers read and write both
 * kinds the same way. Copy builds a new instance member by member, sending each string array
 * through CopyStrings and the custom area array through CopyCustomAreas, so the duplicate's arrays
 * can be edited without touching the source.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed.Model
{
	/// <summary>
	/// No setter validates or copies its argument, so an array assigned to a property stays shared
	/// with the caller until Copy is used to detach it.
	/// </summary>
	public class AudienceType
	{
		/// <summary>
		/// Backing field for Age; it stays null until the setter runs, because neither a field
		/// initializer nor the constructor assigns it.
		/// </summary>
		private string[] age;

		/// <summary>
		/// Nullable so that an unset value stays distinct from every number, including 0.
		/// </summary>
		private int? sex;

		private string[] education;

		private string[] region;

		/// <summary>
		/// Holds IntentTag objects by reference, the same way the string array fields hold their
		/// arrays.
		/// </summary>
		private IntentTag[] intentTag;

		private int? intentIntension;

		private string[] keywords;

		private string[] customPlace;

		private int? keywordsExtend;

		private string[] articleType;

		private string[] place;

		private string[] bizArea;

		private CustomArea[] customArea;

		private string[] useractiontype;

		private string[] device;

		private int? net;

		/// <summary>
		/// A single nested object rather than an array; Copy rebuilds it from its Behavior, List
		/// and Type members when it is not null.
		/// </summary>
		private App app;

		private string[] crowd;

		private string[] excludeCrowd;

		private int? mediaBindType;

		private int? mediaCategoriesBindType;

		private string[] mediaCategories;

		private int? mediaidsBindType;

		private string[] mediaPackage;

		private string[] mediaids;

		private string[] interests;

		private string[] newInterests;

		private string[] directories;

		private string[] androidVersion;

		private string[] iosVersion;

		private string[] lifeStage;

		private string[] customMediaPackage;

		/// <summary>
		/// A plain string, unlike the Age array, so Copy can assign it directly because strings are
		/// immutable.
		/// </summary>
		private string customAge;

		private int? autoExpansion;

		private int? deeplinkOnly;

		private int? excludeTrans;

		public string[] Age
		{
			// NoInlining stops the JIT from inlining this accessor, so each read is a real method
			// call; every explicit accessor in the class carries the same attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return age;
			}
			// Stores the caller's array reference itself, so later edits to that array show up
			// through Age.
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				age = value;
			}
		}

		public int? Sex
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return sex;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				sex = value;
			}
		}

		public string[] Education
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return education;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				education = value;
			}
		}

		public string[] Region
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return region;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				region = value;
			}
		}

		public IntentTag[] IntentTag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return intentTag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				intentTag = value;
			}
		}

		public int? IntentIntension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return intentIntension;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				intentIntension = value;
			}
		}

		public string[] Keywords
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return keywords;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				keywords = value;
			}
		}

		public string[] CustomPlace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return customPlace;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				customPlace = value;
			}
		}

		public int? KeywordsExtend
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return keywordsExtend;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				keywordsExtend = value;
			}
		}

		public string[] ArticleType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return articleType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				articleType = value;
			}
		}

		public string[] Place
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return place;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				place = value;
			}
		}

		public string[] BizArea
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return bizArea;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				bizArea = value;
			}
		}

		/// <summary>
		/// In type positions, such as the parameter of CopyCustomAreas and the new expression
		/// inside it, the name CustomArea still means the type, because C# looks up only types
		/// there.
		/// </summary>
		public CustomArea[] CustomArea
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return customArea;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				customArea = value;
			}
		}

		public string[] Useractiontype
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return useractiontype;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				useractiontype = value;
			}
		}

		public string[] Device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return device;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				device = value;
			}
		}

		public int? Net
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return net;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				net = value;
			}
		}

		public App App
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return app;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				app = value;
			}
		}

		public string[] Crowd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return crowd;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				crowd = value;
			}
		}

		public string[] ExcludeCrowd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return excludeCrowd;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				excludeCrowd = value;
			}
		}

		/// <summary>
		/// Kept separate from the MediaCategories and Mediaids arrays and copied on its own by
		/// Copy; nothing in the class ties these values together.
		/// </summary>
		public int? MediaBindType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mediaBindType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mediaBindType = value;
			}
		}

		public int? MediaCategoriesBindType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mediaCategoriesBindType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mediaCategoriesBindType = value;
			}
		}

		public string[] MediaCategories
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mediaCategories;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mediaCategories = value;
			}
		}

		public int? MediaidsBindType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mediaidsBindType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mediaidsBindType = value;
			}
		}

		public string[] MediaPackage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mediaPackage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mediaPackage = value;
			}
		}

		public string[] Mediaids
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mediaids;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mediaids = value;
			}
		}

		public string[] Interests
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return interests;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				interests = value;
			}
		}

		public string[] NewInterests
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return newInterests;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				newInterests = value;
			}
		}

		public string[] Directories
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return directories;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				directories = value;
			}
		}

		public string[] AndroidVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return androidVersion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				androidVersion = value;
			}
		}

		public string[] IosVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return iosVersion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				iosVersion = value;
			}
		}

		public string[] LifeStage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lifeStage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				lifeStage = value;
			}
		}

		public string[] CustomMediaPackage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return customMediaPackage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				customMediaPackage = value;
			}
		}

		public string CustomAge
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return customAge;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				customAge = value;
			}
		}

		public int? AutoExpansion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return autoExpansion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				autoExpansion = value;
			}
		}

		public int? DeeplinkOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return deeplinkOnly;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				deeplinkOnly = value;
			}
		}

		public int? ExcludeTrans
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return excludeTrans;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				excludeTrans = value;
			}
		}

		// The targeting members 020 DataMethods (GroupInfo parameters) writes into MaterialAudience and Group.
		public int? ExcludeTransFilterTime { get; set; }
		/// <summary>The account 013's smart create builds the audience for.</summary>
		public long? AccountId { get; set; }
		/// <summary>
		/// Auto-properties behave like the explicit ones above, and Copy passes each of these
		/// arrays through CopyStrings.
		/// </summary>
		public string[] AndroidBrands { get; set; }
		public string[] MobilePhonePrice { get; set; }
		public string[] Eshopcrowds { get; set; }
		public string[] Eldscrowds { get; set; }
		public string[] Tradecrowds { get; set; }

		/// <summary>
		/// Gives a duplicate whose arrays and nested objects are new instances, while the strings
		/// inside the arrays are shared, which is harmless because strings cannot change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AudienceType Copy()
		{
			// Nullable ints, CustomAge and the other scalars are assigned directly, because
			// copying a value or an immutable string already makes the copy independent. For
			// example, if Age is {"a","b"}, the copy gets a new two-element array, so setting
			// copy.Age[0] to "c" leaves the source's Age[0] as "a". App is rebuilt only when it is
			// non-null, and its Behavior, List and Type are assigned as they stand, so any objects
			// those members refer to remain shared with the source.
			return new AudienceType
			{
				ExcludeTrans = ExcludeTrans,
				Age = CopyStrings(Age),
				Sex = Sex,
				Education = CopyStrings(Education),
				Region = CopyStrings(Region),
				IntentIntension = IntentIntension,
				Keywords = CopyStrings(Keywords),
				KeywordsExtend = KeywordsExtend,
				Directories = CopyStrings(Directories),
				ArticleType = CopyStrings(ArticleType),
				Place = CopyStrings(Place),
				BizArea = CopyStrings(BizArea),
				CustomArea = CopyCustomAreas(CustomArea),
				Useractiontype = CopyStrings(Useractiontype),
				Device = CopyStrings(Device),
				Net = Net,
				App = (App != null) ? new App
				{
					Behavior = App.Behavior,
					List = App.List,
					Type = App.Type
				} : null,
				Crowd = CopyStrings(Crowd),
				ExcludeCrowd = CopyStrings(ExcludeCrowd),
				MediaBindType = MediaBindType,
				MediaCategoriesBindType = MediaCategoriesBindType,
				MediaCategories = CopyStrings(MediaCategories),
				MediaidsBindType = MediaidsBindType,
				MediaPackage = CopyStrings(MediaPackage),
				Mediaids = CopyStrings(Mediaids),
				Interests = CopyStrings(Interests),
				NewInterests = CopyStrings(NewInterests),
				AndroidVersion = CopyStrings(AndroidVersion),
				IosVersion = CopyStrings(IosVersion),
				LifeStage = CopyStrings(LifeStage),
				CustomMediaPackage = CopyStrings(CustomMediaPackage),
				CustomAge = CustomAge,
				AutoExpansion = AutoExpansion,
				DeeplinkOnly = DeeplinkOnly,
				ExcludeTransFilterTime = ExcludeTransFilterTime,
				AndroidBrands = CopyStrings(AndroidBrands),
				MobilePhonePrice = CopyStrings(MobilePhonePrice),
				Eshopcrowds = CopyStrings(Eshopcrowds),
				Eldscrowds = CopyStrings(Eldscrowds),
				Tradecrowds = CopyStrings(Tradecrowds)
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string[] CopyStrings(string[] source)
		{
			// A null array maps to null rather than to an empty array, so the copy still shows the
			// value as unset.
			if (source == null)
			{
				return null;
			}
			// Sized to match the source so indexes line up one to one; an empty source gives a new
			// empty array, and a null element is copied as null.
			string[] result = new string[source.Length];
			for (int i = 0; i < source.Length; i++)
			{
				result[i] = source[i];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private CustomArea[] CopyCustomAreas(CustomArea[] source)
		{
			// Same null rule as CopyStrings: no areas in means null out, not an empty array.
			if (source == null)
			{
				return null;
			}
			CustomArea[] result = new CustomArea[source.Length];
			// Bounded by result.Length, which equals source.Length by construction. Every element
			// must be non-null, because a null entry makes source[i].LocationName throw
			// NullReferenceException.
			for (int i = 0; i < result.Length; i++)
			{
				// Each element gets a fresh CustomArea, so editing an area in the copy leaves the
				// source unchanged; only LocationName, R, X and Y are carried over.
				result[i] = new CustomArea
				{
					LocationName = source[i].LocationName,
					R = source[i].R,
					X = source[i].X,
					Y = source[i].Y
				};
			}
			return result;
		}

		/// <summary>
		/// The empty body leaves every member null, and object initializers such as the one in Copy
		/// then set the members they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AudienceType()
		{
		}
	}
}
