using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障信息
    /// </summary>
    [DataContract]
    public class FaultInfo
    {
        /// <summary>
        /// 第一个地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "mainFautlAddress")]
        public int MainFautlAddress { get; set; }

        /// <summary>
        /// 从第一个地址向后依次连续加十
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "subFautlAddress")]
        public int SubFautlAddress { get; set; }

        /// <summary>
        /// 分组组名,为故障分组配置中的组名
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultInfoGroupName")]
        public string FaultInfoGroupName { get; set; }
    }
}
