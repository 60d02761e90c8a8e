/*
 * Adapts a callback taking an Ipc and a typed object to IFunc's string interface by deserializing
 * the incoming text with MyJson.
 */
using System;
using Prilarix.Common;
using Prilarix.Common.Ipcc;

namespace Handlers
{
    internal class JsonActionHandler<T> : IFunc where T : class, new()
    {
        private readonly Action<Ipc, T> _action;

        internal JsonActionHandler(Action<Ipc, T> action)
        {
            this._action=action;
        }

        public string Invoke(Ipc arg, string data)
        {
            // With no callback, data is never parsed and null is returned; after the callback
            // runs, the result is the empty string instead.
            if(this._action==null)
            {
                return null;
            }

            var a = MyJson.Deserialize<T>(data);
            this._action(arg, a);
            return string.Empty;
        }
    }
}
