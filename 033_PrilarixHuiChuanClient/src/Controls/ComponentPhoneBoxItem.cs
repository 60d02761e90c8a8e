/*
 * Holds one selectable entry: a display string paired with a numeric key. Both are plain get/set
 * properties with no validation or change notification, and the key stays 0 until set.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
	public class ComponentPhoneBoxItem
	{
		private string mContent;

		private long mKey;

		public string Content
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mContent;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mContent = value;
			}
		}

		public long Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mKey;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mKey = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentPhoneBoxItem()
		{
		}
	}
}
