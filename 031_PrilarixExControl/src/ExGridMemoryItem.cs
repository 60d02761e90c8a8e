using System.ComponentModel;
using static Prilarix.Control.JwDataGrid;

namespace Prilarix.ExControl
{
    /// <summary>
    /// DataGrid可绑定的行记录，用于内存DataTable形式
    /// </summary>
    public abstract class ExGridMemoryItem : IExGridItem, INotifyPropertyChanged, iRow
    {
        // 属性变更通知
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 是否开启，通常指复选框
        /// </summary>
        private bool _ProSelected;
        /// <summary>
        /// Setting the same value again still raises PropertyChanged, so bound views refresh even
        /// when nothing changed.
        /// </summary>
        public bool ProSelected
        {
            get { return _ProSelected; }
            set
            {
                _ProSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }
        /// <summary>
        /// 鼠标位于行记录上
        /// </summary>
        private bool _ProRowIsMouseOver;

        /// <summary>
        /// Meant to be set from row mouse events so a bound row style can react to hover; it raises
        /// PropertyChanged on every set.
        /// </summary>
        public bool ProRowIsMouseOver
        {
            get { return _ProRowIsMouseOver; }
            set
            {
                _ProRowIsMouseOver = value;
                NotifyPropertyChanged("ProRowIsMouseOver");
            }
        }
        /// <summary>
        /// Implementations should return a value that identifies the row, since the grid works on
        /// keys rather than object identity.
        /// </summary>
        public abstract string GetKey();

        // The grid row's names (IJwDataGridItem): the hover flag is ProRowIsMouseOver; a row is
        // neither disabled nor the totals row unless its owner says so.
        public bool RowIsMouseOver
        {
            get { return ProRowIsMouseOver; }
            set { ProRowIsMouseOver = value; }
        }

        public bool RowIsDisabled { get; set; }

        public bool RowIsSummary { get; set; }
        /// <summary>
        /// Takes a column name, the same string held in ColumnName on ExGridTemplateColumn.
        /// </summary>
        public abstract object GetColumnValue(string aColumnName);
        /// <summary>
        /// 处理属性变更事件
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // 使用可空属性调用，避免空引用
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
