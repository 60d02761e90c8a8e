/*
 * Keeps every handler in one static map and routes calls to them. Register fills the map. Dispatch
 * finds a handler by the target endpoint and controller, runs it with the source endpoint and
 * wraps the outcome in a Result. QueueInvoke runs Dispatch on the thread pool and drops that
 * Result.
 */
using System.Collections.Generic;
using System.Threading;
using Prilarix.Common.Ipcc;

namespace IpcDispatch
{
    internal static class IpcRegistry
    {
        private static readonly Dictionary<string, IFunc> funcs = new Dictionary<string, IFunc>();
        private static readonly Result NotFoundFuncResult = new Result { State = State.None, Data = "没有找到对应的方法！" };

        /// <summary>
        /// Keys take the form AppName/UniqueId/controller, and a null UniqueId becomes empty, as in
        /// "App//Echo".
        /// </summary>
        private static string __ipclink__(IpcEndpoint ipc, string controller)
        {
            return ipc.AppName + "/" + ipc.UniqueId + "/" + controller;
        }

        internal static void Register(IpcEndpoint ipc, string controller, IFunc func)
        {
            // Registering a key that is already present replaces the earlier handler.
            funcs[__ipclink__(ipc, controller)] = func;
        }

        internal static void QueueInvoke(IpcEndpoint source, IpcEndpoint target, string controller, string jsonData)
        {
            ThreadPool.QueueUserWorkItem((obj) => Dispatch(source, target, controller, jsonData));
        }

        internal static Result Dispatch(IpcEndpoint source, IpcEndpoint target, string controller, string jsonData)
        {
            var key = __ipclink__(target, controller);
            if (funcs.TryGetValue(key, out var func))
            {
                try
                {
                    return new Result { State = State.Success, Data = func.Invoke(source, jsonData) };
                }
                catch (System.Exception ex)
                {
                    // A handler that throws yields Fail with the exception message, and the
                    // exception does not propagate.
                    return new Result { State = State.Fail, Data = ex.Message };
                }
            }
            return NotFoundFuncResult;
        }
    }
}
