/*
 * Holds one named integer state value, written to JSON as "name" and "value".
 */
namespace JsonFilePersister.Model
{
    using Newtonsoft.Json;
    using System.Runtime.Serialization;

    [DataContract]
    public class StateParameter
    {
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "value")]
        public int Value { get; set; }
    }
}
