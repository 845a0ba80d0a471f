/*
 * Defines the WebSocket registration exchange: a request that binds the logged-in user id to a
 * sid, and the reply that reports whether registration worked. RegisterRequestInfo fills every
 * field in its constructor: it sets the sender, the "system" recipient, a new id, the type, the
 * "pc" platform, the sid inside content, and a timestamp from Helper. The reply is read into
 * RegisterResponseInfo, whose content holds only code and msg, and its IsErrorResponse is the
 * success test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Helper = GarreRia.Core.Utility.Helper;

namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    /// WebSocket注册的信息
    /// </summary>
    [DataContract, Serializable]
    internal class RegisterInfo : WSBasicInfo
    {
        /// <summary>
        /// 平台类型
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "platform")] 
        public string Platform { get; set; }
    }

    /// <summary>
    /// WebSocket注册的请求
    /// </summary>
    [DataContract, Serializable]
    internal class RegisterRequestInfo : RegisterInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userId">登录的用户id</param>
        /// <param name="sid">sid</param>
        public RegisterRequestInfo(string userId, string sid)
        {
            // To takes an array, so this list exists only to produce {"system"}.
            List<string> to = new List<string>() { "system"};
            // 初始化
            From = userId;
            To = to.ToArray();
            // A new GUID for each request object, so no two registrations share an id.
            Id = Guid.NewGuid().ToString();
            // The literal "regist" is what goes over the wire; changing its spelling changes the
            // message type sent.
            Type = "regist";
            Platform = "pc";
            // The sid is wrapped in its own content object, so it serializes under "content" as
            // {"sid": ...}.
            Content = new RegisterRequestData()
            {
                Sid = sid
            };
            Timestamp = Helper.GetTimestamp();
        }

        /// <summary>
        /// 请求参数内容
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")] 
        public RegisterRequestData Content { get; set; }
    }

    /// <summary>
    /// WebSocket注册的请求参数内容
    /// </summary>
    [DataContract, Serializable]
    internal class RegisterRequestData
    {
        /// <summary>
        /// sid
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "sid")] 
        public string Sid { get; set; }
    }

    /// <summary>
    /// WebSocket注册的响应 
    /// </summary>
    [DataContract, Serializable]
    internal class RegisterResponseInfo : RegisterInfo
    {
        /// <summary>
        /// 响应参数信息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")] 
        public RegisterResponseData Content { get; set; }
    }


    /// <summary>
    /// WebSocket注册的响应参数信息
    /// </summary>
    [DataContract, Serializable]
    internal class RegisterResponseData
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
            // This follows the same rule as the other replies: code "0" and msg "ok" mean success,
            // and anything else, including null, is an error.
            bool ret = Code == "0" && Msg == "ok";
            return !ret;
        }
    }

}
