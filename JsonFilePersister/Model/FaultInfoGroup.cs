using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障详细
    /// </summary>
    [DataContract]
    public class FaultInfoGroup
    {
        /// <summary>
        /// 故障详情在具体解析的时候的归属分组
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultInfoGroupName")]
        public string FaultInfoGroupName { get; set; }

        /// <summary>
        /// 主故障
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "mainFaults")]
        public MainFault[] MainFaults { get; set; }
    }
}
