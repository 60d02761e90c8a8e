/*
 * Exposes fourteen Column handles for a group's Ocpc settings, each through a getter-only
 * property. The class adds no query logic of its own. AppTransMd5 and AppTransId share their names
 * with the two columns of GroupOcpcSettingList, and AppTransId also appears in GroupOcpcPackage,
 * where it is the filter for the name lookup.
 */
namespace Prilarix.Data.V3.Baidufeed
{
	public class GroupOcpcSetting : Table
	{
		private readonly Column appTransMd5;

		private readonly Column appTransId;

		private readonly Column transFrom;

		private readonly Column ocpcBid;

		private readonly Column lpUrl;

		private readonly Column transType;

		private readonly Column ocpcLevel;

		private readonly Column isSkipStageOne;

		private readonly Column isOpenOcpcLab;

		private readonly Column payMode;

		private readonly Column optimizeDeepTrans;

		private readonly Column deepOcpcBid;

		private readonly Column deepTransType;

		private readonly Column monitorUrl;

		public Column AppTransMd5
		{
			get
			{
				return this.appTransMd5;
			}
		}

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

		public Column OcpcBid
		{
			get
			{
				return this.ocpcBid;
			}
		}

		public Column LpUrl
		{
			get
			{
				return this.lpUrl;
			}
		}

		public Column TransType
		{
			get
			{
				return this.transType;
			}
		}

		public Column OcpcLevel
		{
			get
			{
				return this.ocpcLevel;
			}
		}

		public Column IsSkipStageOne
		{
			get
			{
				return this.isSkipStageOne;
			}
		}

		public Column IsOpenOcpcLab
		{
			get
			{
				return this.isOpenOcpcLab;
			}
		}

		public Column PayMode
		{
			get
			{
				return this.payMode;
			}
		}

		public Column OptimizeDeepTrans
		{
			get
			{
				return this.optimizeDeepTrans;
			}
		}

		public Column DeepOcpcBid
		{
			get
			{
				return this.deepOcpcBid;
			}
		}

		public Column DeepTransType
		{
			get
			{
				return this.deepTransType;
			}
		}

		/// <summary>
		/// Callers reach the monitorUrl field only through the name MontiorURL, which differs from
		/// the MonitorUrl property name used by GroupOcpcPackage. Code that handles both tables
		/// must therefore use each class's own spelling.
		/// </summary>
		public Column MontiorURL
		{
			get
			{
				return this.monitorUrl;
			}
		}
	}
}
