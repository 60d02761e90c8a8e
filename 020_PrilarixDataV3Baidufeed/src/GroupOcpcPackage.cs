/*
 * Describes the conversion package table and adds one lookup on top of its columns. The static _
 * property forwards to the shared BaiduFeed.GroupOcpcPackage instance, so callers reach the same
 * Column objects rather than those of a new table. GetNameByIdKey builds a select of TransName
 * filtered on AppTransId. It then runs that select as a scalar query against the database index
 * derived from the account id.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupOcpcPackage : Table
	{
		// 013 ModuleConvert selects through the table by this name: the BaiduFeed table instance.
		public static GroupOcpcPackage _ => BaiduFeed.GroupOcpcPackage;

		// 013 ModuleCopyGroup: the name of the account's conversion with this id; null when none.
		public string GetNameByIdKey(long accountId, long? appTransId)
		{
			// Only the TransName column is selected, so the scalar result is that name or nothing.
			var command = Select(TransName);
			// AppTransId is a Column and appTransId a long?, so this == is the Column's own
			// operator and yields the filter condition stored in WhereBuilder, not a bool.
			command.WhereBuilder = AppTransId == appTransId;
			// accountId is used only to compute the index passed to ExecuteScalar and never enters
			// the filter, so the same appTransId can give different names for different accounts.
			// The ?. turns a null scalar into a null string; any other value is converted with
			// ToString.
			return command.ExecuteScalar(Prilarix.Baidu.Feed.DBKeyHelper.GetTableIndex(9, accountId))?.ToString();
		}

		private readonly Column appTransId;

		private readonly Column transFrom;

		private readonly Column transName;

		private readonly Column transTypes;

		private readonly Column monitorUrl;

		private readonly Column appType;

		private readonly Column downloadUrl;

		private readonly Column exposureUrl;

		private readonly Column mode;

		private readonly Column transStatus;

		private readonly Column deepTransTypes;

		private readonly Column docid;

		private readonly Column appName;

		private readonly Column apkName;

		private readonly Column appid;

		private readonly Column sdkAppId;

		private readonly Column sdkSecretKey;

		private readonly Column channelId;

		public Column AppTransId
		{
			get
			{
				return this.appTransId;
			}
		}

		public Column TransFrom
		{
			get
			{
				return this.transFrom;
			}
		}

		public Column TransName
		{
			get
			{
				return this.transName;
			}
		}

		public Column TransTypes
		{
			get
			{
				return this.transTypes;
			}
		}

		public Column MonitorUrl
		{
			get
			{
				return this.monitorUrl;
			}
		}

		public Column AppType
		{
			get
			{
				return this.appType;
			}
		}

		public Column DownloadUrl
		{
			get
			{
				return this.downloadUrl;
			}
		}

		public Column ExposureUrl
		{
			get
			{
				return this.exposureUrl;
			}
		}

		public Column Mode
		{
			get
			{
				return this.mode;
			}
		}

		public Column TransStatus
		{
			get
			{
				return this.transStatus;
			}
		}

		public Column DeepTransTypes
		{
			get
			{
				return this.deepTransTypes;
			}
		}

		public Column Docid
		{
			get
			{
				return this.docid;
			}
		}

		public Column AppName
		{
			get
			{
				return this.appName;
			}
		}

		public Column ApkName
		{
			get
			{
				return this.apkName;
			}
		}

		public Column Appid
		{
			get
			{
				return this.appid;
			}
		}

		public Column SdkAppId
		{
			get
			{
				return this.sdkAppId;
			}
		}

		public Column SdkSecretKey
		{
			get
			{
				return this.sdkSecretKey;
			}
		}

		public Column ChannelId
		{
			get
			{
				return this.channelId;
			}
		}
	}
}
