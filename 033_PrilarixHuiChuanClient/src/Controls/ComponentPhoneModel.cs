/*
 * Bindable model for one account row. Each settable property stores its value and then raises
 * PropertyChanged with a name looked up from StringTable, so bound UI refreshes. AccIDName is
 * computed from AccName and AccID on every read and raises no notification of its own. Listeners
 * see it change only if they read it again after an AccName or AccID notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ComponentPhoneModel : INotifyPropertyChanged
	{
		private long mAccID;

		private string mAccName;

		private bool mIsEnable;

		private List<ComponentPhoneBoxItem> mPhoneModels;

		private string mText;

		public event PropertyChangedEventHandler PropertyChanged;

		public long AccID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mAccID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mAccID = value;
				this.OnPropertyChanged(StringTable.Get(71466));
			}
		}

		public string AccName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mAccName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mAccName = value;
				this.OnPropertyChanged(StringTable.Get(28720));
			}
		}

		public string AccIDName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Name and ID are combined through a format string from StringTable; a null
				// AccName is rendered by string.Format as an empty slot.
				return string.Format(StringTable.Get(71480), AccName, AccID);
			}
		}

		public bool IsEnable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mIsEnable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mIsEnable = value;
				this.OnPropertyChanged(StringTable.Get(64556));
			}
		}

		public List<ComponentPhoneBoxItem> PhoneModels
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mPhoneModels;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Only assigning a new list raises a notification; adding to or removing from the
				// current List raises none, since List<T> does not notify.
				this.mPhoneModels = value;
				this.OnPropertyChanged(StringTable.Get(71502));
			}
		}

		public string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.mText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.mText = value;
				this.OnPropertyChanged(StringTable.Get(3884));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPropertyChanged(string propertyName)
		{
			// The delegate is copied to a local first, so a handler unsubscribing between the null
			// check and the call cannot lead to invoking null.
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentPhoneModel()
		{
			// New models start enabled; every other field keeps its default value of 0 or null.
			this.mIsEnable = true;
		}
	}
}
