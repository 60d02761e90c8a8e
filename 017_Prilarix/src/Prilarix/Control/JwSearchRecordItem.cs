/*
 * Holds one search-history word and raises PropertyChanged whenever it is assigned, so bound rows
 * refresh; the event fires on every set, even when the value is unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    public class JwSearchRecordItem : INotifyPropertyChanged
    {
        #region 字段和属性

        private string _word;
        public string Word
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _word;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                _word = value; 
                // Passes the name explicitly, so the event reports Word without relying on
                // CallerMemberName.
                NotifyPropertyChanged(nameof(Word));
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
