/*
 * Wraps a typed handler so it can be called with JSON text, deserializing the argument and
 * serializing the handler's result back to JSON.
 */
using System;

using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace FuncBridge
{

    class JsonFuncAdapter<TArgument, TResult> : IFunc where TArgument : class, new()
    {
        readonly Func<Ipc, TArgument, TResult> handler;
        internal JsonFuncAdapter(Func<Ipc, TArgument, TResult> handler) => this.handler = handler;
        /// <summary>
        /// A null handler makes Invoke return null without parsing the JSON.
        /// </summary>
        public string Invoke(Ipc ipc, string json) => handler == null ? null : MyJson.SerializeObject(handler.Invoke(ipc, MyJson.Deserialize<TArgument>(json)), null);
    }

}
