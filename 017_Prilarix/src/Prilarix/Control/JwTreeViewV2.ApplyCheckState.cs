using System.Windows.Controls;

namespace Prilarix.Control
{
	public partial class JwTreeViewV2 : ListBox
	{
		private sealed partial class CheckStateSync
		{
			/// <summary>The tree whose select-all box is set, and the state it takes.</summary>
			internal JwTreeViewV2 Owner;
			internal bool? aValue;

			/// <summary>
			/// 同步全选框的选中状态
			/// </summary>
			internal void ApplyCheckState()
			{
				// Set the pending flag first so any checkbox change below is treated as
				// program-driven.
				Owner.SetSelectAllPending(true);
				bool? current = Owner.GetSelectAllCheckBox().IsChecked;
				if (current != aValue)
				{
					Owner.GetSelectAllCheckBox().IsChecked = aValue;
				}
				Owner.SetSelectAllPending(false);
			}
		}
	}
}
