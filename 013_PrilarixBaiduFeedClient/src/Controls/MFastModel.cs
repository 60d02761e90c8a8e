/*
 * Holds a repeat flag, a tab title and an arbitrary tag object as plain backing-field properties,
 * with no validation or change notification.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MFastModel
    {
        private bool _IsRepeat;
        public bool IsRepeat
        {
            get { return _IsRepeat; }
            set { _IsRepeat = value; }
        }

        private string _TabTitle;
        public string TabTitle
        {
            get { return _TabTitle; }
            set { _TabTitle = value; }
        }

        /// <summary>
        /// Tag starts null until a caller assigns it.
        /// </summary>
        private object _Tag = null;
        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
    }
}
