/*
 * Holds the reply to a query for product lines and their assigned experts.
 * GetProductExpertBaseInfo supplies code, msg and the success test. GetProductExpertInfo adds data
 * with a total count and an array of rows, one per product-line and expert pairing, each with ids,
 * names, creator and modifier, integer times and an integer disabled flag. Keys here are
 * camelCase, unlike the snake_case keys of the WebSocket message types, and are bound through both
 * DataContract and Newtonsoft attributes.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    /// 用于获得产品线信息和专家信息
    /// </summary>
    [DataContract, Serializable]
    internal class GetProductExpertBaseInfo
    {
        /// <summary>
        /// 代码 
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "code")] 
        public string Code { get; set; }

        /// <summary>
        /// 响应的消息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "msg")] 
        public string Msg { get; set; }

        /// <summary>
        /// 是否是错误的响应
        /// </summary>
        public bool IsErrorResponse()
        {
            // Success needs code exactly "0" and msg exactly "ok"; a null or differently cased
            // value counts as an error. Callers should check this before trusting Data.
            bool ret = Code == "0" && Msg == "ok";
            // The negation turns the success test into an error test. Example: code "0" with msg
            // "ok" gives false; code "1" with msg "ok" gives true.
            return !ret;
        }
    }

    /// <summary>
    /// 产品线对应专家信息的响应
    /// </summary>
    [DataContract, Serializable]
    internal class GetProductExpertInfo : GetProductExpertBaseInfo
    {
        /// <summary>
        /// 响应参数信息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "data")] 
        public GetProductExpertDataInfo Data { get; set; }
    }


    /// <summary>
    /// 全部产品线对应的专家信息
    /// </summary>
    [DataContract, Serializable]
    internal class GetProductExpertDataInfo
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
        public GetProductExpertData[] Rows { get; set; } 
    }

    /// <summary>
    /// 产品线对应专家信息
    /// </summary>
    [DataContract, Serializable]
    internal class GetProductExpertData
    {
        // id编号
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "id")] 
        public int Id { get; set; }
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

        // 专家用户名编号
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "uid")] 
        public string Uid { get; set; }

        /// <summary>
        /// 专家姓名
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "userName")] 
        public string UserName { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "createBy")] 
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "modifyBy")] 
        public string ModifyBy { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "createTime")] 
        public int CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "updateTime")] 
        public int UpdateTime { get; set; }

        /// <summary>
        /// 是否被禁用
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "disabled")] 
        public int Disabled { get; set; }
    }
}
