/*
 * Wraps a typed handler as a string-in, string-out call: JSON text is deserialized into TRequest,
 * passed with the Ipc object to the stored delegate, and the result is serialized back to JSON.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;

namespace App.Adapters
{
	class JsonDelegateAdapter<TRequest, TResponse>:
		Prilarix.Common.Ipcc.IFunc
		where TRequest : class, new()
		
	{
		readonly Func<Prilarix.Common.Ipcc.Ipc, TRequest, TResponse> handler;
		[System.Runtime.CompilerServices.MethodImpl
		(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		internal JsonDelegateAdapter(Func<Prilarix.Common.Ipcc.Ipc, TRequest, TResponse> func)
		{
			handler = func;
		}
		[System.Runtime.CompilerServices.MethodImpl
		(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		public string Invoke(Prilarix.Common.Ipcc.Ipc ipc, string json)
		{
			// With no delegate stored, returns null without reading the input.
			if (handler == null)
			{
				return null;
			}
			// Deserializing happens before the handler runs.
			return Prilarix.Common.MyJson.SerializeObject(handler(ipc, Prilarix.Common.MyJson.Deserialize<TRequest>(json)), null);
		}
	}
}
