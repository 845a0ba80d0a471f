using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace JsonFilePersister.Model
{
    /// <summary>
    /// 通用器件
    /// </summary>
    [DataContract]
    public class GenericDevice : Device
    {
        /// <summary>
        /// Module
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "module")]
        public Module Module { get; set; }
    }
}
