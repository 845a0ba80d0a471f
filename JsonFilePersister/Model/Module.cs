using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// 模块
    /// </summary>
    [DataContract]
    public class Module
    {
        #region Public Properties

        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// 变量组集合
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "variableGroups")]
        public VariableGroup[] VariableGroups { get; set; }

        /// <summary>
        /// 故障集合
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "faultCollection")]
        public FaultCollection FaultCollection { get; set; }

        /// <summary>
        /// 状态集合
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "stateParameterCollection")]
        public StateParameterCollection StateParameterCollection { get; set; }

        /// <summary>
        /// 定义集合
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "controlParameterCollection")]
        public ControlParameter[] ControlParameterCollection { get; set; }

        /// <summary>
        /// 启动指示
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "bootShows")]
        public BootShow[] BootShows { get; set; }

        /// <summary>
        /// 调试助手
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "debugAssistants")]
        public DebugAsssistant[] DebugAssistants { get; set; }

        /// <summary>
        /// 软件版本
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "softwareVersions")]
        public SoftwareVersion[] SoftwareVersions { get; set; }

        /// <summary>
        /// 特殊功能配置
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "specialFunctionalities")]
        public SpecialFunctionality[] SpecialFunctionalities { get; set; }

        /// <summary>
        /// 地址映射
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "addressMappings")]
        public AddressMapping[] AddressMappings { get; set; }
        #endregion Public Properties
    }
}
