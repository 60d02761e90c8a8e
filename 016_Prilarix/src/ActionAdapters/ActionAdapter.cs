/*
 * Lets a void handler be called with JSON text: the text is deserialized into In and passed along
 * with the caller's endpoint.
 */
using System;
using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace ActionAdapters
{
    internal class ActionAdapter<In> : IFunc where In : class, new()
    {
        private readonly Action<IpcEndpoint, In> func;

        internal ActionAdapter(Action<IpcEndpoint, In> func)
        {
            this.func = func;
        }

        public string Invoke(IpcEndpoint ipc, string data)
        {
            if (this.func == null)
            {
                // Null here tells that no handler was set.
                return null;
            }

            this.func.Invoke(ipc, MyJson.Deserialize<In>(data));
            // An empty string rather than null shows that the handler ran.
            return string.Empty;
        }
    }
}
