using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 示波通道集合
    /// </summary>
    public class OscChannelCollection
    {
        /// <summary>
        /// 根下的示波通道
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "oscChannels")]
        public OscChannel[] OscChannels { get; set; }

        /// <summary>
        /// 根下的示波通道组
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "oscChannelGroups")]
        public OscChannelGroup[] OscChannelGroups { get; set; }
    }
}
