/*
 * Holds one account entry for a bindable button list: account id, name, tip text, enabled flag and
 * free-form model info. Setting AccID, AccName, Tip or IsEnable raises PropertyChanged with a name
 * taken from hBqFLmVfI5TebCC8nI.RCI7UiLdhuU, so bound views refresh. ModelInfo and the public
 * IsWhiteAcc field change silently. AccIDName is rebuilt from AccName and AccID on every read and
 * has no change event of its own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GHNq0XPexM8iHBgsEQ;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ButtonModel : INotifyPropertyChanged
    {
        private long _AccID;

        private string _AccName;

        private string _Tip;

        private bool _IsEnable;

        /// <summary>
        /// Plain public field, so assigning it raises no PropertyChanged.
        /// </summary>
        public bool IsWhiteAcc;

        private string _ModelInfo;

        public long AccID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AccID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _AccID = value;
                // Raised on every set, even when the value is unchanged; the null-conditional call
                // makes a set with no subscribers a no-op.
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(71466)));
            }
        }

        public string AccName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AccName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _AccName = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(28720)));
            }
        }

        public string Tip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Tip;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Tip = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(74754)));
            }
        }

        public string AccIDName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Computed on each read, so it reflects the current AccName and AccID, but
                // bindings only re-read it when something else triggers a refresh.
                return string.Format(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(71480), AccName, AccID);
            }
        }

        public bool IsEnable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _IsEnable;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _IsEnable = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(64556)));
            }
        }

        public string ModelInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ModelInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Unlike the other setters, this one raises no PropertyChanged, so bound views
                // keep showing the old text.
                _ModelInfo = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ButtonModel()
        {
            // Writes the field directly, so a new button starts enabled without raising an event
            // before anyone subscribes.
            _IsEnable = true;
        }
    }
}
