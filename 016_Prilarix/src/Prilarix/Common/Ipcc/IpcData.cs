/*
 * Serializable carriers that pair a source endpoint with a payload, either raw JSON text or a
 * typed value; only this assembly can set their properties.
 */
namespace Prilarix.Common.Ipcc
{
    [System.Serializable]
    public class IpcData
    {
        public IpcEndpoint Source { get; internal set; }

        /// <summary> JSON的业务数据 调用SerializeObject序列化的数据</summary>
        public string Json { get; internal set; }
    }

    [System.Serializable]
    public class IpcData<T>
    {
        public IpcEndpoint Source { get; internal set; }

        public T Value { get; internal set; }
    }
}
