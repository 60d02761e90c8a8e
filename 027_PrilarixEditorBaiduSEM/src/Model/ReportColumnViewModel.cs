/*
 * Describes one report column for data binding: its names, its config type and four show flags,
 * each raising PropertyChanged when set so bound views refresh.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class ReportColumnViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These are backing fields; writing to them directly sends no change notice.
        /// </summary>
        private string MainNames;
        private string Names;
        private ColumnConfigEnum Types;
        private bool IsShows;
        private bool IsCMPShows;
        private bool IsCMPVShows;
        private bool IsCMPRShows;

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged even when the value is
        /// unchanged; the string passed must match the property name, or bound views will not
        /// refresh.
        /// </summary>
        public string MainName { get { return MainNames; } set { MainNames = value; NotifyPropertyChanged("MainName"); } }
        public string Name { get { return Names; } set { Names = value; NotifyPropertyChanged("Name"); } }
        public bool IsShow { get { return IsShows; } set { IsShows = value; NotifyPropertyChanged("IsShow"); } }
        public bool IsCMPShow { get { return IsCMPShows; } set { IsCMPShows = value; NotifyPropertyChanged("IsCMPShow"); } }
        public bool IsCMPVShow{ get { return IsCMPVShows; } set { IsCMPVShows = value; NotifyPropertyChanged("IsCMPVShow"); } }
        public bool IsCMPRShow { get { return IsCMPRShows; } set { IsCMPRShows = value; NotifyPropertyChanged("IsCMPRShow"); } }
        public ColumnConfigEnum Type { get { return Types; } set { Types = value; NotifyPropertyChanged("Type"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
