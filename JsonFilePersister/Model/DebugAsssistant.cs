using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 调试助手
    /// </summary>
    [DataContract]
    public class DebugAsssistant
    {
        /// <summary>
        /// 助手Id
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }
    }
}
