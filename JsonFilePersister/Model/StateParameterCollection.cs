/*
 * Groups state parameters under a shared address and name for JSON serialization.
 */
namespace JsonFilePersister.Model
{
    using Newtonsoft.Json;
    using System.Runtime.Serialization;

    [DataContract]
    public class StateParameterCollection
    {
        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Serialized as a JSON array under "stateParameters"; an empty array is allowed.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "stateParameters")]
        public StateParameter[] StateParameters { get; set; }
    }
}
