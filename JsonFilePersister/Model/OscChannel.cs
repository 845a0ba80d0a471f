using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 示波通道
    /// </summary>
    [DataContract]
    public class OscChannel
    {
        /// <summary>
        /// 示波通道Id
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 示波通道名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "maximumValue")]
        public Double MaximumValue { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "minimumValue")]
        public Double MinimumValue { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "precision")]
        public int Precision { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "dataType")]
        public int DataType { get; set; }

        /// <summary>
        /// 是否正负
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "signed")]
        public bool Signed { get; set; }

        /// <summary>
        /// 是否连续显示
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "continuousOscShow")]
        public bool ContinuousOscShow { get; set; }

        /// <summary>
        /// 是否触发显示
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "triggerOscShow")]
        public bool TriggerOscShow { get; set; }

        /// <summary>
        /// 触发条件显示
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "triggerConditionShow")]
        public bool TriggerConditionShow { get; set; }
    }
}
