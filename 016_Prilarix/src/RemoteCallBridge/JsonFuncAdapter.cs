/*
 * Lets a typed delegate be called with JSON: the text becomes a TRequest, the delegate runs with
 * the Ipc, and its result is serialized back to a string.
 */
using Prilarix.Common;
using Prilarix.Common.Ipcc;
using System;

namespace RemoteCallBridge
{
    internal class JsonFuncAdapter<TRequest, TResponse> : IFunc where TRequest : class, new()
    {
        private readonly Func<Ipc, TRequest, TResponse> func;

        internal JsonFuncAdapter(Func<Ipc, TRequest, TResponse> func)
        {
            this.func = func;
        }

        public string Invoke(Ipc ipc, string json)
        {
            // With no delegate, null is returned and the JSON is never parsed.
            if (func == null)
                return null;
            return MyJson.SerializeObject(func(ipc, MyJson.Deserialize<TRequest>(json)));
        }
    }
}
