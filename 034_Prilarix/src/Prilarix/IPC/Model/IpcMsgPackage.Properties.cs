/*
 * Carries an IPC message: an identifier created on first read, a type defaulting to Pulse, and
 * flag, channel and JSON payload strings that start empty.
 */
using System;
using Prilarix.IPC.Enums;
using Newtonsoft.Json;
using Prilarix.IPC.Helpers;

namespace Prilarix.IPC.Model
{
    public partial class IpcMsgPackage
    {
        private UUID _UUID = null;
        [JsonConverter(typeof(UUID.Converter))]
        public UUID UUID
        {
            get
            {
                // Assigning null, or never setting it, makes the next read create a fresh
                // identifier, so the getter never returns null.
                if (_UUID == null) _UUID = UUIDFactory.Create();
                return _UUID;
            }
            set => _UUID = value;
        }

        public EIpcMsgType Type { get; set; } = EIpcMsgType.Pulse;
        /// <summary>
        /// 请求方法唯一标志
        /// </summary>
        public string Flag { get; set; } = String.Empty;
        /// <summary>
        /// 通信通道
        /// </summary>
        public string ChannelId { get; set; } = String.Empty;
        /// <summary>
        /// Json数据
        /// </summary>
        public string JsonData { get; set; } = String.Empty;
    }
}
