using System;
using System.Runtime.CompilerServices;
using Prilarix.Common.Ipcc;

namespace IpcJsonFunctions
{
	internal class JsonFuncHandler<TRequest, TResponse> : IFunc where TRequest : class, new() {
        private readonly Func<Ipc, TRequest, TResponse> func;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JsonFuncHandler(Func<Ipc, TRequest, TResponse> func) {
            this.func = func;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Invoke(Ipc ipc, string json) {
            // Returns null without reading the JSON when no function was given; otherwise the
            // request is parsed before the function runs.
            return func == null ? null : Prilarix.Common.MyJson.SerializeObject(func(ipc, Prilarix.Common.MyJson.Deserialize<TRequest>(json)));
        }
    }
}
