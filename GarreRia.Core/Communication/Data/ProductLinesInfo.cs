using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    /// 产品线信息的响应
    /// </summary>
    [DataContract, Serializable]
    internal class ProductLinesInfo : GetProductExpertBaseInfo
    {
        /// <summary>
        /// 响应参数信息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "data")] 
        public ProductLinesDataInfo Data { get; set; }
    }

    /// <summary>
    /// 全部产品线信息
    /// </summary>
    [DataContract, Serializable]
    internal class ProductLinesDataInfo
    {
        /// <summary>
        /// 记录总数量
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "total")] 
        public int Total { get; set; }

        /// <summary>
        /// 各行记录信息
        /// </summary> 
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "rows")] 
        public ProductLinesData[] Rows { get; set; } 
    }

    /// <summary>
    /// 产品线信息
    /// </summary>
    [DataContract, Serializable]
    internal class ProductLinesData
    {
        /// <summary>
        ///  产品线编号
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "productLineCode")] 
        public int ProductLineCode { get; set; }

        /// <summary>
        /// 产品线名称
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "productLineName")] 
        public string ProductLineName { get; set; }
    }
}
