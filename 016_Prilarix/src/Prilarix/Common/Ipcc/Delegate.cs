/*
 * Defines handler shapes for incoming Ipc messages: IFunc yields a reply string, ISignal returns
 * nothing, and MyFunc wraps a typed Action by deserializing the string parameter with MyJson.
 */
using System;

namespace Prilarix.Common.Ipcc
{
    public interface IFunc
    {
        /// <summary>
        /// 如果返回值不是null则会自动回复对方，如果返回值是null应用代码就需自行调用 Ipc.SendResult 回复对方
        /// </summary>
        string Invoke(Ipc conn, string param);
    }

    public interface ISignal
    {
        void Invoke(Ipc conn, string param);
    }


    class MyFunc<TParam> : IFunc where TParam : class, new()
    {
        readonly Action<Ipc, TParam> func;
        public MyFunc(Action<Ipc, TParam> func)
        {
            this.func = func;
        }
        public string Invoke(Ipc conn, string param)
        {
            if (func == null)
                return null;
            func(conn, MyJson.Deserialize<TParam>(param));
            // Returning empty rather than null means the caller treats the call as answered.
            return string.Empty;
        }
    }

}
