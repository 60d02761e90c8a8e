/*
 * Holds one report column's display settings for data binding: its names, its type and four
 * visibility flags. Each setter stores the value and then raises PropertyChanged with the
 * property's name, so a bound view refreshes on every assignment, even when the value is
 * unchanged.
 */
using Prilarix.Baidu.Feed.Common;
using Prilarix.Common;
using QuaveNor;
using Prilarix.SDKV3.Ellanix;
using QuaveNor.Feed.Baidu;
using System;
using System.ComponentModel;
using Prilarix.Data.V3;
using Prilarix.SDKV3.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Model
{
    public class ReportColumnViewModel : INotifyPropertyChanged
    {
        private string _MainName, _Name;
        private ColumnConfigEnum _Type;
        /// <summary>
        /// IsCMPVShow and IsCMPRShow are backed by _IsShowCMPV and _IsShowCMPR, whose names put the
        /// words in a different order from the properties.
        /// </summary>
        private bool _IsShow, _IsCMPShow, _IsShowCMPV, _IsShowCMPR;
        public string MainName
        {
            get
            {
                return this._MainName;
            }
            set
            {
                this._MainName = value;
                // nameof keeps the event's property name in step with the property if the property
                // is renamed.
                NotifyPropertyChanged(nameof(MainName));
            }
        }
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.NotifyPropertyChanged(nameof(Name));
            }
        }
        public bool IsShow
        {
            get
            {
                return this._IsShow;
            }
            set
            {
                this._IsShow = value;
                this.NotifyPropertyChanged(nameof(IsShow));
            }
        }
        public bool IsCMPShow
        {
            get
            {
                return this._IsCMPShow;
            }
            set
            {
                this._IsCMPShow = value;
                this.NotifyPropertyChanged(nameof(IsCMPShow));
            }
        }
        public bool IsCMPVShow
        {
            get
            {
                return this._IsShowCMPV;
            }
            set
            {
                this._IsShowCMPV = value;
                this.NotifyPropertyChanged(nameof(IsCMPVShow));
            }
        }
        public bool IsCMPRShow
        {
            get
            {
                return this._IsShowCMPR;
            }
            set
            {
                this._IsShowCMPR = value;
                this.NotifyPropertyChanged(nameof(IsCMPRShow));
            }
        }

        /// <summary>
        /// Type carries the column's ColumnConfigEnum setting and raises a notification like the
        /// other properties.
        /// </summary>
        public ColumnConfigEnum Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
                this.NotifyPropertyChanged(nameof(Type));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given property name, and does nothing when no handler is
        /// attached. It is public, so outside code can also raise notifications.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
