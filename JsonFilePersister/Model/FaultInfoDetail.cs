using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障详情
    /// </summary>
    [DataContract]
    public class FaultInfoDetail
    {
        /// <summary>
        /// 故障原因
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "cause")]
        public string Cause { get; set; }

        /// <summary>
        /// 故障解决方案
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "solution")]
        public string Solution { get; set; }

        /// <summary>
        /// 确认方式
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "confirm")]
        public string Confirm { get; set; }
    }
}
