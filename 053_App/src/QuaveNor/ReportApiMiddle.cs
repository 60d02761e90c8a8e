/*
 * Pairs a ProgressState with a sequence of T items; both properties read and write their fields
 * directly, without checks, so either may be null.
 */
using Prilarix.Common;
using System.Collections;
using System.Collections.Generic;

namespace QuaveNor
{
    public class ReportApiMiddle<T>
    {
        private ProgressState _state;

        public ProgressState State
        {
            get => _state; set => _state = value;
        }

        private IEnumerable<T> _datas;

        /// <summary>
        /// Keeps the assigned reference, so a lazy sequence runs again on each enumeration.
        /// </summary>
        public IEnumerable<T> Datas
        {
            get => _datas; set => _datas = value;
        }
    }
}
