using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 变量
    /// </summary>
    [DataContract]
    public class Variable
    {
        /// <summary>
        /// 变量Id
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// 变量名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 变量说明
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// 变量地址
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "address")]
        public int Address { get; set; }

        /// <summary>
        /// 选项
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "option")]
        public string Option { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "maximumValue")]
        public string MaximumValue { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "minimumValue")]
        public string MinimumValue { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "defaultValue")]
        public string DefaultValue { get; set; }

        /// <summary>
        /// 精度
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "precision")]
        public int Precision { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "unit")]
        public string Unit { get; set; }

        /// <summary>
        /// 值是否含正负
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "sign")]
        public bool Sign { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "dataType")]
        public int DataType { get; set; }

        /// <summary>
        /// 显示类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "showType")]
        public int ShowType { get; set; }

        /// <summary>
        /// 编辑类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "editType")]
        public int EditType { get; set; }

        /// <summary>
        /// 修改类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "modifyType")]
        public int ModifyType { get; set; }

        /// <summary>
        /// 有效类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "effectiveType")]
        public int EffectiveType { get; set; }

        /// <summary>
        /// 权限类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "authorityType")]
        public int AuthorityType { get; set; }

        /// <summary>
        /// 工控机权限类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "iPanelAuthorityType")]
        public int IPanelAuthorityType { get; set; }

        /// <summary>
        /// 是否是电机变量
        /// </summary>
        [DataMember(IsRequired = false)]
        [JsonProperty(PropertyName = "isMotorVariable")]
        public bool IsMotorVariable { get; set; }
    }
}
