/*
 * Wraps an Ipc function as an IFunc that turns JSON text into TRequest, calls the function and
 * returns its TResponse serialized back to JSON.
 */
using System;
using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace FuncHandlers
{
    class FuncHandler<TRequest, TResponse> : IFunc where TRequest : class, new()
    {
        readonly Func<Ipc, TRequest, TResponse> _func;
        internal FuncHandler(Func<Ipc, TRequest, TResponse> func)
        {
            _func = func;
        }
        public string Invoke(Ipc ipc, string json)
        {
            // When no function was given, this returns null instead of serialized output.
            if (_func == null) return null;
            return MyJson.SerializeObject(_func(ipc, MyJson.Deserialize<TRequest>(json)), null);
        }
    }
}
