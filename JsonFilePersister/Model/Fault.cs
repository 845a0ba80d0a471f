using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障
    /// </summary>
    [DataContract]
    public class Fault
    {
        /// <summary>
        /// 故障Id
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 故障名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 故障状态对应的故障及对策
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultInfoDetail")]
        public FaultInfoDetail[] FaultInfoDetails { get; set; }

        /// <summary>
        /// 故障等级
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "level")]
        public int Level { get; set; }

        /// <summary>
        /// 故障显示形式
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "showType")]
        public int ShowType { get; set; }

        /// <summary>
        /// 是否支持复位
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "supportReset")]
        public bool SupportReset { get; set; }

        /// <summary>
        /// 故障绑定的变量
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "bindingVariables")]
        public int[] BindingVariables { get; set; }
    }
}
