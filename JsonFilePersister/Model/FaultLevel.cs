using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障等级设置
    /// </summary>
    [DataContract]
    public class FaultLevel
    {
        /// <summary>
        /// 等级
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "level")]
        public int Level { get; set; }

        /// <summary>
        /// 等级在显示时的必要说明
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
    }
}
