/*
 * View model for one plan row in an import grid; each property setter stores its value and then
 * raises PropertyChanged under the property's name, so bound views refresh. Toggling ProSelected
 * also updates SelectStatus, ButtonVisibility and ImportName, keeping the row's tick mark, group
 * button and import name in step with its selection. Copy brings over data fields only, and GetKey
 * builds the row key from UUID.
 */
using Prilarix.Control;

namespace Prilarix.Editor.SogouSEM.Model.Import
{
    /// <summary>
    /// 推广计划
    /// </summary>
    public class ImportPlanViewModel : IJwDataGridItem, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        private long _UUID;
        /// <summary>
        /// 计划名称
        /// </summary>
        private string _Name;
        /// <summary>
        /// 状态
        /// </summary>
        private string _SelectStatus;
        /// <summary>
        /// 搜狗计划名称
        /// </summary>
        private string _ImportName;
        /// <summary>
        /// 组Button可见性
        /// </summary>
        private System.Windows.Visibility _ButtonVisibility;
        /// <summary>
        /// 行是否选中
        /// </summary>
        private bool _ProSelected;
        /// <summary>
        /// 行是否在移动选择
        /// </summary>
        private bool _RowIsMouseOver;
        /// <summary>
        /// 行是否有效
        /// </summary>
        private bool _RowIsDisabled;
        /// <summary>
        /// 行是否为汇总行
        /// </summary>
        private bool _RowIsSummary;

        public virtual long UUID
        {
            get { return _UUID; }
            set { _UUID = value; NotifyPropertyChanged("UUID"); }
        }
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; NotifyPropertyChanged("Name"); }
        }
        public string SelectStatus
        {
            get { return _SelectStatus; }
            set { _SelectStatus = value; NotifyPropertyChanged("SelectStatus"); }
        }
        public string ImportName
        {
            get { return _ImportName; }
            set { _ImportName = value; NotifyPropertyChanged("ImportName"); }
        }
        public System.Windows.Visibility ButtonVisibility
        {
            get { return _ButtonVisibility; }
            set { _ButtonVisibility = value; NotifyPropertyChanged("ButtonVisibility"); }
        }
        /// <summary>
        /// The field is stored before HandleProSelect runs because that method reads ProSelected;
        /// reversing the order would apply the previous selection state. Listeners receive the
        /// SelectStatus, ButtonVisibility and ImportName changes before ProSelected's own
        /// notification.
        /// </summary>
        public bool ProSelected
        {
            get { return _ProSelected; }
            set
            {
                _ProSelected = value;
                HandleProSelect();
                NotifyPropertyChanged("ProSelected");
            }
        }
        public bool RowIsMouseOver
        {
            get { return _RowIsMouseOver; }
            set { _RowIsMouseOver = value; NotifyPropertyChanged("RowIsMouseOver"); }
        }
        public bool RowIsDisabled
        {
            get { return _RowIsDisabled; }
            set { _RowIsDisabled = value; NotifyPropertyChanged("RowIsDisabled"); }
        }
        public bool RowIsSummary
        {
            get { return _RowIsSummary; }
            set { _RowIsSummary = value; NotifyPropertyChanged("RowIsSummary"); }
        }

        #region INotifyPropertyChanged Members（Property Change事件通知）
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Property Change事件通知传播
        /// </summary>
        /// <param name="info">Property名称</param>
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null, and the notification is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        #endregion

        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="aSource">源数据</param>
        public virtual void Copy(ImportPlanViewModel aSource)
        {
            // A null source leaves this row unchanged. ProSelected and the RowIs flags are not
            // copied, so the row keeps its own selection and display state. Each assignment goes
            // through a setter and raises its own notification.
            if (aSource != null)
            {
                this.UUID = aSource.UUID;
                this.Name = aSource.Name;
                this.SelectStatus = aSource.SelectStatus;
                this.ImportName = aSource.ImportName;
                this.ButtonVisibility = aSource.ButtonVisibility;
            }
        }

        /// <summary>
        /// Selecting sets the tick and shows the button but leaves ImportName as it is. Deselecting
        /// also clears ImportName, so a name chosen earlier is lost and is not restored when the
        /// row is selected again.
        /// </summary>
        private void HandleProSelect()
        {
            if (ProSelected)
            {
                this.SelectStatus = "√";
                this.ButtonVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.SelectStatus = "";
                this.ButtonVisibility = System.Windows.Visibility.Collapsed;
                this.ImportName = "";
            }
        }

        /// <summary>
        /// 获取唯一键
        /// </summary>
        /// <returns>Global UniqueKey</returns>
        public string GetKey()
        {
            // The key is the decimal text of UUID; for example, 1024 gives "1024", and a row left
            // at the default UUID gives "0". Rows that share a UUID therefore share a key.
            return this.UUID.ToString();
        }

        /// <summary>
        /// 计划构造函数
        /// </summary>
        public ImportPlanViewModel()
        {
            // The strings start empty rather than null, and the button starts collapsed. These
            // values match the state that HandleProSelect sets for an unselected row.
            _Name = string.Empty;
            _SelectStatus = string.Empty;
            _ImportName = string.Empty;
            _ButtonVisibility = System.Windows.Visibility.Collapsed;
        }
    }
}
