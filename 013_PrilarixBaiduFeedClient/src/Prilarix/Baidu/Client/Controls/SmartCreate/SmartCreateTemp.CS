using System;
using System.ComponentModel;

namespace Prilarix.Baidu.Client.Controls.SmartCreate
{
    [Serializable]
    public class SmartCreateTemp : Prilarix.Control.IJwDataGridItem, INotifyPropertyChanged
    {
        public long? AccountId { get; set; }
        public string AddTemplateTime { get; set; }
        public string Data { get; set; }
        public string TemplateName { get; set; }
        public Baidu.Feed.Client.Controls.SmartCreate.EDistributionLevel DistributionLevel { get; set; }
        private bool _proSelected = false;
        public bool ProSelected
        {
            get { return _proSelected; }
            set
            {
                _proSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string data)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(data));
        }

        public string GetKey()
        {
            return this.TemplateName;
        }

        public bool RowIsMouseOver { get; set; }
        public bool RowIsDisabled { get; set; }
        public bool RowIsSummary { get; set; }
    }
}
