/*
 * Abstract grid row base that stores the selection and hover flags and raises PropertyChanged with
 * the property's name on every set, even when the value does not change. Subclasses supply the row
 * key and the per-column values. The grid-facing RowIsMouseOver forwards to ProRowIsMouseOver.
 */
namespace Prilarix.ExControl
{
    using System.ComponentModel;

    public abstract class ExGridTemplateItem : IExGridItem, INotifyPropertyChanged
    {
        private bool selected;
        private bool bMouseOver;

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string info)
        {
            // With no subscriber the event field is null, so raising is skipped.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public bool ProSelected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                this.NotifyPropertyChanged("ProSelected");
            }
        }

        public bool ProRowIsMouseOver
        {
            get
            {
                return this.bMouseOver;
            }
            set
            {
                this.bMouseOver = value;
                this.NotifyPropertyChanged("ProRowIsMouseOver");
            }
        }

        public abstract string GetKey();

        // The grid row's names (IJwDataGridItem): the hover flag is ProRowIsMouseOver; a row is
        // neither disabled nor the totals row unless its owner says so.
        public bool RowIsMouseOver
        {
            get { return ProRowIsMouseOver; }
            // Setting through this name raises PropertyChanged for "ProRowIsMouseOver" only, so
            // bindings to RowIsMouseOver get no notice.
            set { ProRowIsMouseOver = value; }
        }

        public bool RowIsDisabled { get; set; }

        public bool RowIsSummary { get; set; }

        public abstract object GetColumnValue(string aColumnName);
    }
}
