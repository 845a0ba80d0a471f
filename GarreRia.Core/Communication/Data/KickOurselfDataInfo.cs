using System; 
using System.Runtime.Serialization;
using Newtonsoft.Json;
 
namespace GarreRia.Core.Communication.Data
{

    /// <summary>
    ///  被踢推送通知的数据信息
    /// </summary>
    [DataContract, Serializable]
    internal class KickOurselfDataInfo : WSBasicInfo
    {
        /// <summary>
        /// 请求参数内容
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")] 
        public KickOurselfContentInfo Content { get; set; }
    }


    /// <summary>
    /// 被踢通知内容的信息
    /// </summary>
    [DataContract, Serializable]
    internal class KickOurselfContentInfo
    {
        /// <summary>
        /// 提示的内容消息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "msg")] 
        public string Msg { get; set; }
    }

}
