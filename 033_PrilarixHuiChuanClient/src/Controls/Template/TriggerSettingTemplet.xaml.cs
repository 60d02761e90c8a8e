/*
 * Holds a start and end hour as plain integers; unlike TimeSpanItem, it raises no change
 * notifications.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Template
{
    /// <summary>
    /// Setters accept any int, so values outside a day's hours or an end before the start are
    /// stored unchanged.
    /// </summary>
    public class TimeSpanModel
    {
        private int _startHour;
        public int StartHour
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _startHour;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _startHour = value;
            }
        }

        private int _endHour;
        public int EndHour
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _endHour;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _endHour = value;
            }
        }
    }
}
