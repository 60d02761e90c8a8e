/*
 * Base for classes that register handlers under one endpoint; subclasses call SetFunc once per
 * controller, and the endpoint passed to the constructor becomes part of every registry key.
 */
using System;
using ActionAdapters;
using FuncAdapters;
using IpcDispatch;

namespace Prilarix.Common.Ipcc
{
    public class RoutedBasic
    {
        private readonly IpcEndpoint ipc;

        public RoutedBasic(IpcEndpoint target)
        {
            this.ipc = target;
        }

        public IpcEndpoint Ipc => this.ipc;

        protected void SetFunc<In, Out>(string controller, Func<IpcEndpoint, In, Out> func) where In : class, new()
        {
            IpcRegistry.Register(this.ipc, controller, new FuncAdapter<In, Out>(func));
        }

        /// <summary>
        /// Overload for handlers that return no value.
        /// </summary>
        protected void SetFunc<In>(string controller, Action<IpcEndpoint, In> func) where In : class, new()
        {
            IpcRegistry.Register(this.ipc, controller, new ActionAdapter<In>(func));
        }
    }
}
