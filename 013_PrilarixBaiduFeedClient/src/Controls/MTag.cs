/*
 * Holds a tag's name and color and raises PropertyChanged whenever either is assigned, so bound
 * views can refresh; TagId is a plain property and raises nothing.
 */
using System;
using System.ComponentModel;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MTag : INotifyPropertyChanged
    {
        private string tagColor;
        private string tagName;

        public string TagColor
        {
            get { return tagColor; }
            // The event fires on every assignment, even when the new value equals the old one.
            set
            {
                tagColor = value;
                NotifyPropertyChanged(nameof(TagColor));
            }
        }

        public string TagName
        {
            get { return tagName; }
            set
            {
                tagName = value;
                NotifyPropertyChanged(nameof(TagName));
            }
        }

        public long TagId { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(String data)
        {
            // With no subscribers the call is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(data));
            }
        }
    }
}
