using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 故障绑定变量
    /// </summary>
    [DataContract]
    public class FaultBindingVariable
    {
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "precision")]
        public int Precision { get; set; }

        /// <summary>
        /// 符号
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "signed")]
        public bool Signed { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "dataType")]
        public int DataType { get; set; }

        /// <summary>
        /// 偏置
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "offset")]
        public int Offset { get; set; }

        /// <summary>
        /// 增益
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "gain")]
        public float Gain { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "byteLength")]
        public int ByteLength { get; set; }

        /// <summary>
        /// 是否为公共参数
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "isCommonParameter")]
        public bool IsCommonParameter { get; set; }

    }
}
