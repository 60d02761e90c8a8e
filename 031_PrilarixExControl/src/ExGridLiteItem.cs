/*
 * Abstract base for lite-grid row objects. Subclasses supply only the row key through GetKey. The
 * base keeps four row-state flags, and each setter raises PropertyChanged with its property name
 * on every assignment, even when the value does not change, so bound views refresh.
 */
using System;
using System.ComponentModel;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
namespace Prilarix.ExControl
{
	public abstract class ExGridLiteItem : IJwDataGridItem, INotifyPropertyChanged
	{
		public abstract String GetKey();

		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyPropertyChanged(String info)
		{
			// PropertyChanged is null while nothing is subscribed, so this check avoids a
			// NullReferenceException.
			if (null != PropertyChanged)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		private bool proSelected = false;
		public bool ProSelected
		{
			get { return proSelected; }
			set 
			{
				proSelected = value;
				NotifyPropertyChanged("ProSelected");
			}
		}

		private bool rowIsMouseOver = false;
		public bool RowIsMouseOver
		{
			get { return rowIsMouseOver; }
			set
			{
				rowIsMouseOver = value;
				NotifyPropertyChanged("RowIsMouseOver");
			}
		}	

		private bool rowIsDisabled = false;
		public bool RowIsDisabled
		{
			get { return rowIsDisabled; }
			set
			{
				rowIsDisabled = value;
				NotifyPropertyChanged("RowIsDisabled");
			}
		}

		private bool rowIsSummary = false;
		public bool RowIsSummary
		{
			get { return rowIsSummary; }
			set
			{
				rowIsSummary = value;
				NotifyPropertyChanged("RowIsSummary");
			}
		}
	}
}
