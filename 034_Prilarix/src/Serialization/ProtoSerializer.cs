/*
 * Wraps protobuf-net to turn objects into byte arrays and back through a MemoryStream. Failures
 * are logged, and the methods return null or default(T) instead of throwing.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Logging;
using ProtoBuf;
using Resources;

namespace Serialization
{
    class ProtoSerializer
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] Serialize<T>(T value)
        {
            try
            {

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    Serializer.Serialize(memoryStream, value);
                    // ToArray copies only the bytes that were written, not the stream's whole
                    // internal buffer.
                    return memoryStream.ToArray();
                }

            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7870), ex);

                return null;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static T Deserialize<T>(byte[] data)
        {
            try
            {

                // A null array makes the MemoryStream constructor throw, which ends in default(T).
                // For reference types, the caller gets null for that case and for any parse
                // failure.
                using (MemoryStream memoryStream = new MemoryStream(data))
                {
                    return Serializer.Deserialize<T>(memoryStream);
                }

            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(7892), ex);

                return default(T);
            }
        }
    }
}
