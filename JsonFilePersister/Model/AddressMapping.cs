using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 地址映射
    /// </summary>
    [DataContract]
    public class AddressMapping
    {
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }

        /// <summary>
        /// 地址组名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "groupName")]
        public string GroupName { get; set; }
    }
}
