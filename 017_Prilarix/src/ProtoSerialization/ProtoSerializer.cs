/*
 * Wraps protobuf-net's Serializer to turn objects into byte arrays and back through a
 * MemoryStream, logging and swallowing any failure.
 */
using System;
using System.IO;
using ProtoBuf;
using Logging;

namespace ProtoSerialization
{
    internal class ProtoSerializer
    {
        /// <summary>
        /// 序列化为二进制字节组，用于发送消息
        /// </summary>
        /// <typeparam name="T">对象的类型</typeparam>
        /// <param name="obj">要序列化的对象</param>
        internal static byte[] Serialize<T>(T obj)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    Serializer.Serialize(memoryStream, obj);
                    // ToArray copies only the bytes written. A failure anywhere returns null, so a
                    // null result means serialization failed.
                    return memoryStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("Buffer序列化 对象出错!", ex);
                return null;
            }
        }

        /// <summary>
        /// 二进制反序列化为object对象
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="data">序列化后的字节数组</param>
        internal static T Deserialize<T>(byte[] data)
        {
            try
            {
                using (var memoryStream = new MemoryStream(data))
                {
                    return Serializer.Deserialize<T>(memoryStream);
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error("Buffer反序列化 对象出错！", ex);
                // A null data array makes the MemoryStream constructor throw, and that also ends
                // here. default(T) is null for reference types and zero for value types, so
                // callers get that value rather than an exception.
                return default(T);
            }
        }
    }
}
