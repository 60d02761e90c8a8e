/*
 * Declares the iOS app table as a Table subclass with nine readonly Column fields, each exposed
 * through a getter that only returns it.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public   class MaterialIosApp: Table
    {
    		private readonly Column _appId;
		private readonly Column _appName;
		private readonly Column _appIcon;
		/// <summary>
		/// TargetUrl, IosTargetUrl, IosDownloadUrl and PpIosDetailUrl are four independent columns;
		/// nothing here falls back from one to another.
		/// </summary>
		private readonly Column _targetUrl;
		private readonly Column _iosTargetUrl;
		private readonly Column _iosDownloadUrl;
		private readonly Column _ppIosDetailUrl;
		/// <summary>
		/// State and OffReason are plain columns, and this class keeps no link between them.
		/// </summary>
		private readonly Column _state;
		private readonly Column _offReason;
		public Column AppId
				{
			get
						{
							return this._appId;
				}
		}
		public Column AppName
				{
			get
						{
							return this._appName;
				}
		}
		public Column AppIcon
				{
			get
						{
							return this._appIcon;
				}
		}
		public Column TargetUrl
				{
			get
						{
							return this._targetUrl;
				}
		}
		public Column IosTargetUrl
				{
			get
						{
							return this._iosTargetUrl;
				}
		}
		public Column IosDownloadUrl
				{
			get
						{
							return this._iosDownloadUrl;
				}
		}
		public Column PpIosDetailUrl
				{
			get
						{
							return this._ppIosDetailUrl;
				}
		}
		public Column State
				{
			get
						{
							return this._state;
				}
		}
		public Column OffReason
				{
			get
						{
							return this._offReason;
				}
		}
    }
}
