/*
 * Row view model for a plan-import grid: every setter stores its field and then raises
 * PropertyChanged with the property's own name, so bound controls refresh. Setting ProSelected
 * drives the other row fields: selecting shows the status text and the button, and deselecting
 * clears the status and the import name and hides the button. GetKey identifies a row by its UUID.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.HuiChuan.ImportExport.Import
{
    /// <summary>
    /// UUID, Name and Copy are virtual, so a subclass can extend them together.
    /// </summary>
    public class ImportPlanViewModel : IJwDataGridItem, INotifyPropertyChanged
    {
        private long _UUID;
        public virtual long UUID
        {
            get { return _UUID; }
            set { _UUID = value; NotifyPropertyChanged("UUID"); }
        }

        #region // Item
        private string _Name;
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; NotifyPropertyChanged("Name"); }
        }

        private string _SelectStatus;
        public string SelectStatus
        {
            get { return _SelectStatus; }
            set { _SelectStatus = value; NotifyPropertyChanged("SelectStatus"); }
        }

        private string _ImportName;
        public string ImportName
        {
            get { return _ImportName; }
            set { _ImportName = value; NotifyPropertyChanged("ImportName"); }
        }
        private Visibility _ButtonVisibility;
        public Visibility ButtonVisibility
        {
            get { return _ButtonVisibility; }
            set { _ButtonVisibility = value; this.NotifyPropertyChanged("ButtonVisibility"); }
        }
        #endregion

        /// <summary>
        /// The starting values match the deselected state that _ProSelectedValueChanged would set,
        /// but they are written to the fields directly, so no events are raised during
        /// construction.
        /// </summary>
        public ImportPlanViewModel()
        {
            _Name = string.Empty;
            _SelectStatus = string.Empty;
            _ImportName = string.Empty;
            _ButtonVisibility = Visibility.Collapsed;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When there are no subscribers, nothing happens.
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Copy goes through the setters, so each copied property raises its own notification, and
        /// a null source leaves this row unchanged. ProSelected and the three Row flags are not
        /// copied.
        /// </summary>
        public virtual void Copy(ImportPlanViewModel aSource)
        {
            if (aSource != null)
            {
                UUID = aSource.UUID;
                Name = aSource.Name;
                SelectStatus = aSource.SelectStatus;
                ImportName = aSource.ImportName;
                ButtonVisibility = aSource.ButtonVisibility;
            }
        }

        private bool _ProSelected;
        public bool ProSelected
        {
            get {
                return _ProSelected;
            }
            set {
                // The field is stored before _ProSelectedValueChanged runs because that method
                // reads ProSelected; the dependent properties therefore notify before ProSelected
                // itself does.
                _ProSelected = value;
                _ProSelectedValueChanged();
                NotifyPropertyChanged("ProSelected");
            }
        }

        /// <summary>
        /// ImportName is cleared only on deselect, so a row that is selected again starts with an
        /// empty import name.
        /// </summary>
        private void _ProSelectedValueChanged()
        {
            if (ProSelected)
            {
                SelectStatus = "已选中";
                ButtonVisibility = Visibility.Visible;
            }
            else
            {
                SelectStatus = "";
                ButtonVisibility = Visibility.Collapsed;
                ImportName = "";
            }
        }

        private bool _RowIsMouseOver;
        public bool RowIsMouseOver
        {
            get
            {
                return _RowIsMouseOver;
            }
            set
            {
                _RowIsMouseOver = value;
                NotifyPropertyChanged("RowIsMouseOver");
            }
        }

        private bool _RowIsDisabled;
        public bool RowIsDisabled
        {
            get
            {
                return _RowIsDisabled;
            }
            set
            {
                _RowIsDisabled = value;
                NotifyPropertyChanged("RowIsDisabled");
            }
        }

        private bool _RowIsSummary;
        public bool RowIsSummary
        {
            get
            {
                return _RowIsSummary;
            }
            set
            {
                _RowIsSummary = value;
                NotifyPropertyChanged("RowIsSummary");
            }
        }

        /// <summary>
        /// A row that keeps the default UUID gets the key "0", and rows with equal UUIDs share a
        /// key.
        /// </summary>
        public string GetKey()
        {
            return UUID.ToString();
        }
    }
}
