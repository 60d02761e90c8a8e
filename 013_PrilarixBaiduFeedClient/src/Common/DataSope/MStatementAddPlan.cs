/*
 * Mutable record of a platform, an account id and a plan id with no validation. Each field holds
 * its type's default until it is set.
 */
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Common.DataSope
{
	public class MStatementAddPlan
	{
		private Prilarix.Common.EPlatform _platform;

		private long _accId;

		private long _planId;

		public Prilarix.Common.EPlatform Platform
		{
			get
			{
				return _platform;
			}
			set
			{
				_platform = value;
			}
		}

		public long AccId
		{
			get
			{
				return _accId;
			}
			set
			{
				_accId = value;
			}
		}

		public long PlanId
		{
			get
			{
				return _planId;
			}
			set
			{
				_planId = value;
			}
		}
	}
}
