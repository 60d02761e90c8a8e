/*
 * Wraps an Ipc callback as an IFunc: the incoming JSON is deserialized into TRequest and then
 * passed to the callback.
 */
using System;
using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace ActionHandlers
{
    class ActionHandler<TRequest> : IFunc where TRequest : class, new()
    {
        readonly Action<Ipc, TRequest> _action;
        internal ActionHandler(Action<Ipc, TRequest> action)
        {
            _action = action;
        }
        public string Invoke(Ipc ipc, string json)
        {
            if (_action == null) return null;
            _action(ipc, MyJson.Deserialize<TRequest>(json));
            // An empty string marks a finished call with no payload, unlike the null returned when
            // no callback was given.
            return string.Empty;
        }
    }
}
