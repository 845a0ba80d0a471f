using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 示波器示波通道组同时包括示波通道
    /// </summary>
    [DataContract]
    public class OscChannelGroup
    {
        /// <summary>
        /// 示波通道组名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 该通道组下的示波通道
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "oscChannels")]
        public OscChannel[] OscChannels { get; set; }

        /// <summary>
        /// 子示波通道组
        /// </summary>

        [DataMember]
        [JsonProperty(PropertyName = "childOscChannelGroups")]
        public OscChannelGroup[] ChildOscChannelGroups { get; set; }
    }
}
