/*
 * Plain data holder for a phone entry: an ID, a number string, a pause value, two arrays of bound
 * IDs and a button label. The properties store values directly, with no checks and no change
 * notification. Copy makes a new instance for separate editing, but it shares some state with the
 * source as noted there.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class MComponentPhoneAdd
	{
		private string mButtonText;

		private long mPhoneId;

		private string mTelPhone;

		private int mPause;

		private long[] mBindingGroup;

		private long[] mBindingPlan;

		public string ButtonText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mButtonText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mButtonText = value;
			}
		}

		public long PhoneId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mPhoneId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mPhoneId = value;
			}
		}

		public string TelPhone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mTelPhone;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mTelPhone = value;
			}
		}

		public int Pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mPause;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mPause = value;
			}
		}

		public long[] BindingGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mBindingGroup;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mBindingGroup = value;
			}
		}

		public long[] BindingPlan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mBindingPlan;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mBindingPlan = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MComponentPhoneAdd Copy()
		{
			// ButtonText is not carried over, so it is null in the copy. BindingGroup and
			// BindingPlan are assigned as the same array references, so changing an element
			// through the copy changes the original too; only assigning new arrays separates them.
			return new MComponentPhoneAdd
			{
				PhoneId = this.PhoneId,
				TelPhone = this.TelPhone,
				Pause = this.Pause,
				BindingGroup = this.BindingGroup,
				BindingPlan = this.BindingPlan
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MComponentPhoneAdd()
		{
		}
	}
}
