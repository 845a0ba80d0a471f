using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 主故障
    /// </summary>
    [DataContract]
    public class MainFault : Fault
    {
        /// <summary>
        /// 子故障信息
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "subFaults")]
        public Fault[] SubFaults { get; set; }
    }
}
