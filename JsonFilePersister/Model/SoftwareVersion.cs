/*
 * Holds one software version entry with id, address and code, serialized under lowercase JSON
 * names by both DataContract and Newtonsoft serializers.
 */
namespace JsonFilePersister.Model
{
    using Newtonsoft.Json;
    using System.Runtime.Serialization;

    [DataContract]
    public class SoftwareVersion
    {
        [DataMember]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }
    }
}
