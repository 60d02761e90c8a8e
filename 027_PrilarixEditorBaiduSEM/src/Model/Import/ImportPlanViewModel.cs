/*
 * Backs one row of an import plan grid and raises a property-change event each time a property is
 * set, even when the value is unchanged. Setting ProSelected drives the other display fields.
 * Selecting shows the row's button and a fixed status label, and deselecting hides the button and
 * clears the status and import name. Copy transfers the displayed fields from another row, and
 * GetKey exposes the id as the row's string key.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.Editor.BaiduSEM.Model.Import {
	public class ImportPlanViewModel : IJwDataGridItem, INotifyPropertyChanged {
		private long iUUID;

		/// <summary>
		/// Text fields start as empty strings rather than null, and the button starts collapsed,
		/// which matches the deselected state.
		/// </summary>
		private string sName = string.Empty;

		private string sSelectStatus = string.Empty;

		private string sImportName = string.Empty;

		private Visibility spButtonVisibility = Visibility.Collapsed;

		private bool bIsProSelected;

		private bool iIsDataGridRowMouseOver;

		private bool bIsDataGridRowDisabled;

		private bool bIsDataGridRowSummary;

		public virtual long UUID {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return iUUID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				iUUID = value;
				NotifyPropertyChanged("UUID");
			}
		}

		public virtual string Name {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return sName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				sName = value;
				NotifyPropertyChanged("Name");
			}
		}

		public string SelectStatus {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return sSelectStatus;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				sSelectStatus = value;
				NotifyPropertyChanged("SelectStatus");
			}
		}

		public string ImportName {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return sImportName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				sImportName = value;
				NotifyPropertyChanged("ImportName");
			}
		}

		public Visibility ButtonVisibility {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return spButtonVisibility;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				spButtonVisibility = value;
				NotifyPropertyChanged("ButtonVisibility");
			}
		}

		public bool ProSelected {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return bIsProSelected;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// The field is stored before ProSelectedUpdate runs because that method reads
				// ProSelected. As a result, the dependent notifications fire before the
				// ProSelected one.
				bIsProSelected = value;
				ProSelectedUpdate();
				NotifyPropertyChanged("ProSelected");
			}
		}

		public bool RowIsMouseOver {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return iIsDataGridRowMouseOver;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				iIsDataGridRowMouseOver = value;
				NotifyPropertyChanged("RowIsMouseOver");
			}
		}

		public bool RowIsDisabled {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return bIsDataGridRowDisabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				bIsDataGridRowDisabled = value;
				NotifyPropertyChanged("RowIsDisabled");
			}
		}

		public bool RowIsSummary {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return bIsDataGridRowSummary;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				bIsDataGridRowSummary = value;
				NotifyPropertyChanged("RowIsSummary");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyPropertyChanged(string info) {
			// With no subscribers the event is null and nothing is raised.
			if(this.PropertyChanged != null) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Copy(ImportPlanViewModel aSource) {
			if(aSource != null) {
				UUID = aSource.UUID;
				Name = aSource.Name;
				SelectStatus = aSource.SelectStatus;
				ImportName = aSource.ImportName;
				ButtonVisibility = aSource.ButtonVisibility;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProSelectedUpdate() {
			if(ProSelected) {
				SelectStatus = "--- 需要导入的内容 ---";
				ButtonVisibility = Visibility.Visible;
			} else {
				SelectStatus = "";
				ButtonVisibility = Visibility.Collapsed;
				// ImportName is cleared only on deselect; selecting leaves any existing name in
				// place.
				ImportName = "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetKey() {
			return UUID.ToString();
		}
	}
}
