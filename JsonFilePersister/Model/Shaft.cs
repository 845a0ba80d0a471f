using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using JsonFilePersister.Model;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 轴
    /// </summary>
    [DataContract]
    public class Shaft : Module
    {
        /// <summary>
        /// 索引
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "index")]
        public int Index { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 偏移地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "offsetAddress")]
        public int OffsetAddress { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
    }
}
