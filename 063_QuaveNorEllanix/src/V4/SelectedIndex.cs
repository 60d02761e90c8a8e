using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
	/// <summary>
	/// Only innerId can be changed after construction; plat, accId and keys are fixed once set.
	/// </summary>
	public struct SelectedIndex<T>
	{
		public int plat { get; private set; }

		public long accId { get; private set; }

		public long innerId { get; set; }

		public List<T> keys { get; private set; }

		// PlanControl's names for the account and its keys (item.Pid, item.Id).
		public long Pid => accId;

		public List<T> Id => keys;

		// 065 PlanControl.BatchTargets's name for the single plan id an entry carries.
		public long id => innerId;

		/// <summary>
		/// innerId defaults to zero when not given.
		/// </summary>
		public SelectedIndex(int _plat, long _accid, List<T> _keys, long _innerId = 0L)
		{
			plat = _plat;
			accId = _accid;
			keys = _keys;
			innerId = _innerId;
		}
	}
}
