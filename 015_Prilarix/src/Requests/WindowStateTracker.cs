/*
 * Holds a timestamp and an active flag as plain read-write properties, with no validation or
 * locking.
 */
using System;

namespace Requests
{
    internal class WindowStateTracker
    {
        private DateTime lastUpdate;
        private bool isActive;

        internal DateTime LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }

        internal bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
    }
}
