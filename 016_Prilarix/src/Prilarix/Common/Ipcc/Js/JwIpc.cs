/*
 * Routes calls between Ipc endpoints in one process through a lock-guarded table of handlers.
 * Register stores a handler under the target's app name, unique id and controller. Execute
 * rebuilds that key from the target, runs the handler with the source endpoint and the JSON text,
 * and wraps the outcome in a Result. Send runs Execute on the thread pool and discards its Result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.Common.Ipcc;

namespace Prilarix.Common.Ipcc.Js
{
    internal static class JwIpc
    {
        static JwIpc()
        {
            Dictionary = new Dictionary<string, IFunc>();
            DefaultResult = new Result
            {
                State = State.None,
                Data = "未响应任何请求",
            };
        }

        /// <summary>
        /// 回调映射
        /// </summary>
        static readonly Dictionary<string, IFunc> Dictionary;

        /// <summary>
        /// 默认返回值
        /// </summary>
        static readonly Result DefaultResult;

        /// <summary>
        /// 获取标识
        /// </summary>
        static string Key(Ipc jwipc, string controller)
        {
            // Joins the three parts with hyphens, so app "a", id 1 and controller "x" give
            // "a-1-x".
            return jwipc.AppName + '-' + jwipc.UniqueId + '-' + controller;
        }

        /// <summary>
        /// 注册访问函数
        /// </summary>
        internal static void Register(Ipc jwipc, string controller, IFunc func)
        {
            lock (Dictionary)
            {
                // Assigning through the indexer replaces an earlier handler under the same key
                // instead of throwing.
                Dictionary[Key(jwipc, controller)] = func;
            }
        }

        /// <summary>
        /// 异步发送消息
        /// </summary>
        internal static void Send(Ipc source, Ipc target, string controller, string jsonData)
        {
            ThreadPool.QueueUserWorkItem(state => { Execute(source, target, controller, jsonData); });
        }

        /// <summary>
        /// 执行函数
        /// </summary>
        internal static Result Execute(Ipc jwipc, Ipc target, string controller, string jsonData)
        {
            var key = Key(target, controller);
            IFunc func;
            bool found;
            // Only the lookup holds the lock, so a slow handler does not block other registrations
            // or calls.
            lock (Dictionary)
            {
                found = Dictionary.TryGetValue(key, out func);
            }
            if (found)
            {
                try
                {
                    return new Result
                    {
                        State = State.Success,
                        Data = func(jwipc, jsonData),
                    };
                }
                catch (Exception ex)
                {
                    // A handler that throws yields a Fail result holding only the exception
                    // message.
                    return new Result
                    {
                        State = State.Fail,
                        Data = ex.Message,
                    };
                }
            }
            // With no handler registered, every call gets this one shared None instance.
            return DefaultResult;
        }
    }
}
