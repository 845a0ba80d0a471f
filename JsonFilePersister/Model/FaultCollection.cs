using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障信息集合
    /// </summary>  
    [DataContract]
    public class FaultCollection
    {
        /// <summary>
        /// 故障信息
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultInfos")]
        public FaultInfo[] FaultInfos { get; set; }

        /// <summary>
        /// 故障绑定的变量
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultBindingVariables")]
        public FaultBindingVariable[] FaultBindingVariables { get; set; }


        /// <summary>
        /// 故障等级设置
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultLevels")]
        public FaultLevel[] FaultLevels { get; set; }

        /// <summary>
        /// 故障分组配置
        /// </summary> 
        [DataMember]
        [JsonProperty(PropertyName = "faultInfoGroups")]
        public FaultInfoGroup[] FaultInfoGroups { get; set; }
    }
}
