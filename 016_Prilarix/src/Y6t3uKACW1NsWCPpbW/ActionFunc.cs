using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace Y6t3uKACW1NsWCPpbW
{
    class ActionFunc<T> : IFunc where T : class, new()
    {
        private readonly Action<Ipc, T> _action;


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ActionFunc(Action<Ipc, T> b)
        {
            _action = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Invoke(Ipc b, string o)
        {
            // Null, not empty, signals that no handler is registered.
            if (_action == null)
            {
                return null;
            }

            _action(b, MyJson.Deserialize<T>(o));

            // An empty reply means the message reached the handler.
            return string.Empty;
        }
    }

}
