using Newtonsoft.Json;
using JsonFilePersister.Model;
using System;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 设备
    /// </summary>
    [DataContract]
    public class Device
    {
        /// <summary>
        /// 类型
        /// BaseType
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// 电子标签
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "electronicTag")]
        public string ElectronicTag { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        /// <summary>
        /// 语言
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "createdTime")]
        public string CreatedTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// 示波通道
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "oscChannelCollection")]
        public OscChannelCollection OscChannelCollection { get; set; }
    }
}
