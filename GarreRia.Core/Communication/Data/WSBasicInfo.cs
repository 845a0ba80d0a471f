using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    /// WebSocket消息的基本信息: the fields that every message carries.
    /// </summary>
    [DataContract, Serializable]
    internal class WSBasicInfo
    {
        /// <summary>
        /// 发送者
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "from")]
        public string From { get; set; }

        /// <summary>
        /// 接收者
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "to")]
        public string[] To { get; set; }

        /// <summary>
        /// 消息id; a reply carries the id of its request.
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// 时间戳: milliseconds since 1970-01-01 UTC.
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "timestamp")]
        public long Timestamp { get; set; }
    }
}
