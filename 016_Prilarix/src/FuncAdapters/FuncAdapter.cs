/*
 * Lets a handler that returns a value be called with JSON text: the text is deserialized into In,
 * the handler runs with the caller's endpoint, and its result is serialized back to JSON.
 */
using System;
using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace FuncAdapters
{
    internal class FuncAdapter<In, Out> : IFunc where In : class, new()
    {
        private readonly Func<IpcEndpoint, In, Out> func;

        internal FuncAdapter(Func<IpcEndpoint, In, Out> func)
        {
            this.func = func;
        }

        public string Invoke(IpcEndpoint ipc, string data)
        {
            if (this.func == null)
            {
                return null;
            }

            var @out = this.func.Invoke(ipc, MyJson.Deserialize<In>(data));
            return MyJson.SerializeObject(@out, null);
        }
    }
}
