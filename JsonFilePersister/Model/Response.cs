using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace JsonFilePersister.Model
{
    /// <summary>
    /// Json格式返回体
    /// </summary>
    [DataContract]
    public class Response
    {
        /// <summary>
        /// code:0=查询成功，1=查询失败可能文件不存在或服务器报错
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// data
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "data")]
        public VariableInfoList Data { get; set; }

        /// <summary>
        /// msg:查询失败时的错误说明
        /// </summary>
        [JsonProperty(PropertyName = "msg")]
        [DataMember]
        public String Msg { get; set; }
    }

    /// <summary>
    /// 版本文件列表
    /// </summary>
    [DataContract]
    public class VariableInfoList
    {
        /// <summary>
        /// 总数
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "total")]
        public int Total { get; set; }


        /// <summary>
        /// 数据
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "rows")]
        public VariableInfo[] Rows { get; set; }
    }

    /// <summary>
    ///  变量信息
    /// </summary>
    [DataContract]
    public class VariableInfo
    {
        /// <summary>
        /// //键值key
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "key")]
        public String Key { get; set; }

        /// <summary>
        /// //文件标签
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "etag")]
        public String Etag { get; set; }

        /// <summary>
        /// //版本号
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "version")]
        public String Version { get; set; }

        /// <summary>
        /// //产品线
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "productLineName")]
        public String ProductLineName { get; set; }

        /// <summary>
        /// //产品型号
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "productTypeName")]
        public String ProductTypeName { get; set; }

        /// <summary>
        /// //模块名称
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "moduleName")]
        public String ModuleName { get; set; }

        /// <summary>
        /// //文件名
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "fileName")]
        public String FileName { get; set; }

        /// <summary>
        /// //文件语言
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "lang")]
        public String Lang { get; set; }

        /// <summary>
        /// //上传人员
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "uploadBy")]
        public String UploadBy { get; set; }

        /// <summary>
        /// //协议版本
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "protocolVersion")]
        public String ProtocolVersion { get; set; }

        /// <summary>
        /// //软件版本
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "soft")]
        public String Soft { get; set; }

        /// <summary>
        /// //创建时间
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "createTime")]
        public String CreateTime { get; set; }

        /// <summary>
        /// //更新时间
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "updateTime")]
        public String UpdateTime { get; set; }
    }
}
