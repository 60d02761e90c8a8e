/*
 * Plain data holder for one channel's package of an app, the element type of
 * AndroidAppInfo.ChannelPackages; all properties are unchecked auto-properties, with nullable
 * numbers so each can stay unset.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
	public class ChannelPackage
	{
		public long? ChannelApkId
		{
			get;
			set;
		}

		public long? PackageKey
		{
			get;
			set;
		}

		public string PackageVersion
		{
			get;
			set;
		}

		public string ChannelName
		{
			get;
			set;
		}

		public string ChannelId
		{
			get;
			set;
		}

		public string TargetUrl
		{
			get;
			set;
		}

		public string AndroidTargetUrl
		{
			get;
			set;
		}

		public string AndroidDownloadUrl
		{
			get;
			set;
		}

		public long? ApkVersionCode
		{
			get;
			set;
		}

		public int? CpType
		{
			get;
			set;
		}

		public string PermissionDetailUrl
		{
			get;
			set;
		}

		/// <summary>
		/// A nullable long with no unit or range enforced by this class.
		/// </summary>
		public long? OnlineTime
		{
			get;
			set;
		}

		public string AppIcon
		{
			get;
			set;
		}
	}
}
