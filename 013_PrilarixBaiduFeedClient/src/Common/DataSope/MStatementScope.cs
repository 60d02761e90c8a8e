/*
 * Describes the reach of a statement as a description plus an optional platform, account id and
 * plan id, each null when not given.
 */
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Common.DataSope
{
	public class MStatementScope
	{
		private EPlatform? _platform;

		private long? _accId;

		private long? _planId;

		private string _desc;

		public EPlatform? Platform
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

		public long? AccId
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

		public long? PlanId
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

		public string Desc
		{
			get
			{
				return _desc;
			}
			set
			{
				_desc = value;
			}
		}

		/// <summary>
		/// Sets only Desc, to the fixed string from m2PHFy83bwN, and leaves all three filters null.
		/// </summary>
		public MStatementScope()
		{
			Desc = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(152800);
		}

		public MStatementScope(string aScope, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
		{
			Desc = aScope;
			Platform = aPlatform;
			AccId = aAccId;
			PlanId = aPlanId;
		}
	}
}
