/*
 * Serves as the abstract base for grid row items. Four boolean row states (selected, mouse over,
 * disabled, summary) live in private fields, and each setter raises PropertyChanged with the
 * property's name so bound views refresh. Subclasses must supply GetKey. Neither the constructor
 * nor Initialization sets any state, so every flag starts false.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Implementing INotifyPropertyChanged lets WPF bindings observe the four row flags below.
    /// </summary>
    public abstract class ExGridDataItem : SearchKey, IJwDataGridItem, INotifyPropertyChanged
    {                
        //选择实现
        private bool proSelected = false;

        //当行鼠标移入实现
        private bool rowIsMouseOver = false;

        //当前行是否可用
        private bool rowIsDisabled = false;

        //是否是统计行
        private bool isSummary = false;
        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var h = this.PropertyChanged;
            if (h != null)
            {
                h(this, new PropertyChangedEventArgs(info));
            }
            
        }

       
        #endregion

        #region DataGridRowSelectError

        //是否被选择
        public bool ProSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return proSelected;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The event fires on every set, even when the value is unchanged. The string
                // passed must match the property name exactly, or bindings will not refresh.
                proSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }

        //获取或者设置当前行的鼠标移入状态
        public bool RowIsMouseOver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rowIsMouseOver;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter stores the value before notifying, so listeners that read
                // RowIsMouseOver inside the handler already see the new value.
                rowIsMouseOver = value;
                NotifyPropertyChanged("RowIsMouseOver");
            }
        }

        //当前行是否可用
        public bool RowIsDisabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rowIsDisabled;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                rowIsDisabled = value;
                NotifyPropertyChanged("RowIsDisabled");
            }
        }

        //是否是统计行
        public bool RowIsSummary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSummary;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The backing field is named isSummary, but the notification names RowIsSummary,
                // the public property that bindings listen for.
                isSummary = value;
                NotifyPropertyChanged("RowIsSummary");
            }
        }

        /// <summary>
        /// 获取Key
        /// </summary>
        public abstract string GetKey();
        #endregion
        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExGridDataItem()
        {
        }

        // Initialization() (033 ComponentStructDescriptionItem's constructor): the base row's start, which, as the
        // constructor above, sets nothing.
        protected void Initialization()
        {
        }
        #endregion

    }
}
