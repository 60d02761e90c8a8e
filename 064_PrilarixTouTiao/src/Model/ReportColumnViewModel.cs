namespace Prilarix.TouTiao.Model
{
    using System.ComponentModel;

    /// <summary>
    /// 报表列的显示模型
    /// </summary>
    public class ReportColumnViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 原始名
        /// </summary>
        private string _mainname;
        /// <summary>
        /// 原始名
        /// </summary>
        public string MainName { get { return _mainname; } set { _mainname = value; NotifyPropertyChanged("MainName"); } }
        /// <summary>
        /// 显示名
        /// </summary>
        private string _name;
        /// <summary>
        /// 显示名
        /// </summary>
        public string Name { get { return _name; } set { _name = value; NotifyPropertyChanged("Name"); } }
        /// <summary>
        /// 是否显示
        /// </summary>
        private bool _show;
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsShow { get { return _show; } set { _show = value; NotifyPropertyChanged("IsShow"); } }
        /// <summary>
        /// 广告是否显示
        /// </summary>
        private bool _isCMPShow;
        /// <summary>
        /// 广告是否显示
        /// </summary>
        public bool IsCMPShow { get { return _isCMPShow; } set { _isCMPShow = value; NotifyPropertyChanged("IsCMPShow"); } }
        /// <summary>
        /// 广告视频是否显示
        /// </summary>
        private bool _isCMPVShow;
        /// <summary>
        /// 广告视频是否显示
        /// </summary>
        public bool IsCMPVShow { get { return _isCMPVShow; } set { _isCMPVShow = value; NotifyPropertyChanged("IsCMPVShow"); } }
        /// <summary>
        /// 广告留资是否显示
        /// </summary>
        private bool _isCMPRShow;
        /// <summary>
        /// 广告留资是否显示
        /// </summary>
        public bool IsCMPRShow { get { return _isCMPRShow; } set { _isCMPRShow = value; NotifyPropertyChanged("IsCMPRShow"); } }
        /// <summary>
        /// 列类型
        /// </summary>
        private ColumnConfigEnum _type;
        /// <summary>
        /// 列类型
        /// </summary>
        public ColumnConfigEnum Type { get { return _type; } set { _type = value; NotifyPropertyChanged("Type"); } }

        /// <summary>
        /// Bindings learn about changes only through this event, so every setter above raises it
        /// with its exact property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string info)
        {
            // Checking for null avoids calling the event when no view is bound.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
