using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 变量组
    /// </summary>
    [DataContract]
    public class VariableGroup
    {
        /// <summary>
        /// id
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// 变量
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "variables")]
        public Variable[] Variables { get; set; }

        /// <summary>
        /// 子变量组
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "childVariableGroups")]
        public VariableGroup[] ChildVariableGroups { get; set; }
    }
}
