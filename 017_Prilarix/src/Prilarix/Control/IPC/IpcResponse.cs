/*
 * Protobuf-net reply messages carrying raw Body bytes with a status, a numeric code and a
 * description; both classes use tags 1 to 4 the same way, so their wire layout matches.
 */
using ProtoBuf;
using System.Runtime.CompilerServices;

namespace Prilarix.Control.IPC
{
    // server->client
    [ProtoContract]
    [System.Serializable]
    public class IpcResponse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResponse() {}

        /// <summary>
        /// Sets only status, code and description; Body stays null until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IpcResponse(EIpcStatus aIpcStatus, int aCode, string aDesc)
        {
            Status = aIpcStatus;
            Code = aCode;
            Desc = aDesc;
        }

        /// <summary>
        /// Tag numbers identify members on the wire, so renumbering breaks reading previously
        /// written data.
        /// </summary>
        [ProtoMember(1)] public byte[] Body { get; set; }
        [ProtoMember(2)] public EIpcStatus Status { get; set; }
        [ProtoMember(3)] public int Code { get; set; }
        [ProtoMember(4)] public string Desc { get; set; }
    }

    [ProtoContract]
    [System.Serializable]
    public class IpcResponse<T>
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		public IpcResponse() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public IpcResponse(EIpcStatus aIpcStatus, int aCode, string aDesc)
		{
			Status = aIpcStatus;
			Code = aCode;
			Desc = aDesc;
		}

		/// <summary>
		/// Same tags as the non-generic class, so bytes from either type read into the other.
		/// </summary>
		[ProtoMember(1)] public byte[] Body { get; set; }
		[ProtoMember(2)] public EIpcStatus Status { get; set; }
		[ProtoMember(3)] public int Code { get; set; }
		[ProtoMember(4)] public string Desc { get; set; }
	}
}
