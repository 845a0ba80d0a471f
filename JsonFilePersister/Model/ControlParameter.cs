using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 控制定义
    /// </summary>
    [DataContract]
    public class ControlParameter
    {
        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "value")]
        public int Value { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }
    }
}
