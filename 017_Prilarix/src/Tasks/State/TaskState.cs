/*
 * Holds one scheduled request: the callback to run, the state passed to it, and the generation
 * number stamped at scheduling. The runner compares that number with its current generation before
 * invoking the callback.
 */
namespace Tasks.State
{
    using System;
    using Prilarix.Common;
    using Tasks.Scheduling;
    using System.Windows;
    using System.Windows.Threading;

    internal class TaskState
    {
        private Action<object> callback;
        private int generation;
        private object state;

        internal Action<object> GetCallback()
        {
            return this.callback;
        }
         internal void SetCallback(Action<object> value)
        {
            this.callback = value;
        }
         internal int GetGeneration()
        {
            return this.generation;
        }
         internal void SetGeneration(int value)
        {
            this.generation = value;
        }
         internal object GetState()
        {
            return this.state;
        }
         internal void SetState(object value)
        {
            this.state = value;
        }
    }
}
