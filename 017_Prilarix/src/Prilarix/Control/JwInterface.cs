/*
 * Declares small behaviour contracts for Prilarix controls: flipping, rotation, spinning, popups
 * that follow their parent scroll viewers, data-grid columns and rows, and modules. IJwModule
 * links modules into a tree through ParentModule and its child methods. It carries its settings as
 * a JwModuleProperty through GetProperty and SetProperty.
 */
using System;
using System.Windows;

namespace Prilarix.Control {

	public interface IFlippable {
		FlipOrientation FlipOrientation { get; set; }
	}

	public interface IFollowScrollPopup {
		bool MouseWheelParentHandled { get; set; }
		System.Collections.Generic.List<Prilarix.Control.JwScrollViewer> ParentsScrollViewer { get; set; }
		bool IsDropDownOpen { get; set; }
	}

	public interface IJwDataGridColumn {
		bool CanSearch { get; set; }
		bool ColumnIsCenter { get; set; }
		String ColumnName { get; set; }
		String ColumnTitle { get; set; }
		String ColumnDesc { get; set; }
		FrameworkElement HeaderControl { get; set; }
		System.Collections.Generic.List<MEnumFilterItem> FilterEnumSource { get; set; }
		JwDataGridFilterType FilterType { get; set; }
	}

	/// <summary>
	/// Beyond its selection, hover, disabled and summary flags, a row gives a string key through
	/// GetKey and raises change notices through INotifyPropertyChanged.
	/// </summary>
	public interface IJwDataGridItem : System.ComponentModel.INotifyPropertyChanged {
		String GetKey();
		bool ProSelected { get; set; }
		bool RowIsMouseOver { get; set; }
		bool RowIsDisabled { get; set; }
		bool RowIsSummary { get; set; }
	}

	public interface IJwModule {
		JwModuleType ModuleType { get; set; }
		String ModuleKey { get; set; }
		String ModuleTitle { get; set; }
		/// <summary>
		/// ParentModule has its own setter apart from AddChild and RemoveChild, so this contract
		/// does not tie a child's parent to the parent's child list.
		/// </summary>
		IJwModule ParentModule { get; set; }
		JwModuleProperty GetProperty();
		void SetProperty(JwModuleProperty aProperty);
		void RemoveChild(IJwModule aChildItem);
		void AddChild(IJwModule aChildItem);
		System.Collections.Generic.List<IJwModule> GetChild();
		void ClearChild();
	}

	public interface IRotatable {
		Double Rotation { get; set; }
	}

	public interface ISpinable {
		bool Spin { get; set; }
		double SpinDuration { get; set; }
	}

}
