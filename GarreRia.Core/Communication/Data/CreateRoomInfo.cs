/*
 * Defines the JSON shapes for asking the server to create a debug room and for reading its reply.
 * Both DataContract and Newtonsoft JsonProperty attributes name the same keys, so either
 * serializer maps them. CreateRoomRequestInfo fills every field in its constructor. A reply is
 * read into CreateRoomResponseInfo, whose content carries code, msg and the room data, and
 * IsErrorResponse decides whether the call worked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json; 
namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    /// 创建调试房间的信息
    /// </summary>
    [DataContract, Serializable]
    internal class CreateRoomInfo : WSBasicInfo
    { 
        /// <summary>
        /// Shared by the request and the response; the request constructor always sets "pc".
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "platform")] 
        public string Platform { get; set; }
    }

    /// <summary>
    /// 创建调试房间的请求
    /// </summary>
    [DataContract, Serializable]
    internal class CreateRoomRequestInfo : CreateRoomInfo
    {
        /// <summary>
        /// Both arguments are stored as given; a null userId or roleInfo is not rejected here.
        /// </summary>
        public CreateRoomRequestInfo(string userId, string roleInfo)
        {
            From = userId;
            // To takes an array, so the list exists only to produce the one-element array
            // {"system"}, which makes the server the sole recipient.
            List<string> to = new List<string>(){"system"};
            To = to.ToArray();
            // A new GUID is generated for each request object, so two requests never share an id.
            Id = Guid.NewGuid().ToString();
            Type = "create_room";//类型为创建房间
            Platform = "pc";
            // This constructor always sends an empty room name; only the role string comes from
            // the caller, passed through unchanged.
            Content = new CreateRoomRequestData()
            {
                RoomName = "",
                Role = roleInfo
            };
            // Stamped when the object is built, not when it is sent.
            Timestamp = Utility.Helper.GetTimestamp();
        }

        /// <summary>
        /// 请求参数内容
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")] 
        public CreateRoomRequestData Content { get; set; }
    }

    /// <summary>
    /// 创建房间通知的请求参数内容
    /// </summary>
    [DataContract, Serializable]
    internal class CreateRoomRequestData
    {
        /// <summary>
        /// 调试房间名
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "room_name")] 
        public string RoomName { get; set; }

        /// <summary>
        /// 角色信息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "role")] 
        public string Role { get; set; }
    }

    /// <summary>
    /// 创建房间通知的响应
    /// </summary>
    [DataContract, Serializable]
    internal class CreateRoomResponseInfo : CreateRoomInfo
    { 
        /// <summary>
        /// 响应参数信息
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")] 
        public CreateRoomResponseContent Content { get; set; }
    }

    /// <summary>
    /// 创建房间的响应参数信息
    /// </summary>
    [DataContract, Serializable]
    internal class CreateRoomResponseContent
    {
        /// <summary>
        /// 响应消息内容
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "data")] 
        public CreateRoomResponseContentData Data { get; set; }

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
        /// 判断是否错误
        /// </summary>
        public bool IsErrorResponse()
        {
            // Success needs both code exactly "0" and msg exactly "ok", compared case-sensitively.
            // Anything else, including a null code or msg, counts as an error. Example: code "0"
            // with msg "OK" makes ret false, so the method returns true.
            bool ret = Code == "0" && Msg == "ok";
            return !ret;
        }
    }

    /// <summary>
    /// 创建的调试房间信息: the same room_id, room_name and room_pwd as an invitation's room.
    /// </summary>
    [DataContract, Serializable]
    internal class CreateRoomResponseContentData : InviteExpertRoomInfo
    {
    }
}
