/*
 * Plain data holder for one Android app: every property is an auto-property with no checks, and
 * value-typed ones are nullable so each can stay unset.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class AndroidAppInfo
	{
		public long? AppId
		{
			get;
			set;
		}

		public string AppName
		{
			get;
			set;
		}

		public string AppIcon
		{
			get;
			set;
		}

		public long? MaxVersionCode
		{
			get;
			set;
		}

		public int? AppType
		{
			get;
			set;
		}

		public string AppStoreMsg
		{
			get;
			set;
		}

		public bool? AppStoreSelectable
		{
			get;
			set;
		}

		/// <summary>
		/// Array of ChannelPackage records; null until assigned, as nothing here initializes it.
		/// </summary>
		public ChannelPackage[] ChannelPackages
		{
			get;
			set;
		}

		public int? PpState
		{
			get;
			set;
		}
		public string Developers
		{
			get;
			set;
		}

		public string PrivacyPolicyUrl
		{
			get;
			set;
		}
		public string PackageName
		{
			get;
			set;
		}
		public string PackageVersion
		{
			get;
			set;
		}
	}
}
