/*
 * Wraps an action so it fits the string-returning IFunc shape: Invoke deserializes the JSON into
 * TArg, runs the action with the Ipc, and returns an empty string.
 */
using System;

namespace Prilarix.Common.Ipcc
{
    internal class ActionFunc<TArg> : IFunc where TArg: class, new()
    {
        private readonly Action<Ipc, TArg> action;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ActionFunc(Action<Ipc, TArg> action) { this.action = action; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string Invoke(Ipc ipc, string json)
        {
            // A missing action yields null, so callers can tell it apart from a completed call's
            // empty string.
            if (this.action == null) { return null; }
            this.action(ipc, MyJson.Deserialize<TArg>(json));
            return string.Empty;
        }
    }
}
