using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 具有轴概念的设备
    /// </summary>
    [DataContract]
    public class WithShaftDevice : Device
    {
        /// <summary>
        /// 轴的集合
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "shafts")]
        public Shaft[] Shafts { get; set; }
    }
}
