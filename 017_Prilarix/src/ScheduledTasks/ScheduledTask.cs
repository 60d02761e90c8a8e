/*
 * Holds a callback, an object state, a delay and an interval in plain fields with accessors; no
 * shown code here runs the callback or gives units to the numbers.
 */
using System;

namespace ScheduledTasks
{
    internal class ScheduledTask
    {
        private Action<object> searchCallback;
        private int idleTime;
        private int timerInterval;
        private object searchData;

        internal Action<object> GetCallback()
        {
            return searchCallback;
        }

        internal void SetCallback(Action<object> callback)
        {
            searchCallback = callback;
        }

        internal int GetDelay()
        {
            return idleTime;
        }

        /// <summary>
        /// Any int is stored unchecked, including zero and negatives.
        /// </summary>
        internal void SetDelay(int delay)
        {
            idleTime = delay;
        }

        /// <summary>
        /// The interval is a property rather than a getter and setter pair, and is just as
        /// unchecked.
        /// </summary>
        internal int Interval
        {
            get => timerInterval;
            set => timerInterval = value;
        }

        internal object GetState()
        {
            return searchData;
        }

        internal void SetState(object state)
        {
            searchData = state;
        }
    }
}
