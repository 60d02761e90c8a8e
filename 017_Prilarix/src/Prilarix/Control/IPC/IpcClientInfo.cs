/*
 * Holds a named pipe and a process id as two independent settable values, with no validation or
 * link between them. The fields keep their defaults, null and 0, until the properties are
 * assigned.
 */
using System.Windows;

namespace Prilarix.Control.IPC
{
    public class IpcClientInfo
    {
        /// <summary>
        /// Stays null until PipeName is set, so readers must handle an unassigned name.
        /// </summary>
        private string pipeName;
        /// <summary>
        /// Defaults to 0 until Pid is assigned.
        /// </summary>
        private int pid;
        public string PipeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return pipeName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                pipeName = value;
            }
        }
        public int Pid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return pid;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                pid = value;
            }
        }
    }
}
