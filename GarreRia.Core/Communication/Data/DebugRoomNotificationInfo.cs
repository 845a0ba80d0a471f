/*
 * Describes a pushed debug-room notification so it can be deserialized. It holds the base message
 * fields plus a content object with a topic and a data object carrying an array of users. Each
 * user has a name, id, role, platform, a status string and a creator flag. There is no logic here;
 * the attributes give the JSON key names for both the DataContract and the Newtonsoft serializers.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    ///  调试房间通知的信息
    /// </summary>
    [DataContract, Serializable]
    internal class DebugRoomNotificationInfo : WSBasicInfo
    { 
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")] 
        public DebugRoomNotificationContent Content { get; set; }
    }

    /// <summary>
    /// 调试房间用户通知内容信息定义
    /// </summary>
    [DataContract, Serializable]
    internal class DebugRoomNotificationContent
    {
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "data")] 
        public DebugRoomNotificationContentData Data { get; set; }

        /// <summary>
        /// Topic is free text; nothing in these types checks its value.
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "topic")] 
        public string Topic { get; set; }
    }

    /// <summary>
    /// 调试房间时用户数据定义
    /// </summary>
    [DataContract, Serializable]
    internal class DebugRoomNotificationContentData
    {
        /// <summary>
        /// One entry per user in the room; the order is whatever the JSON array holds.
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "users")] 
        public DebugRoomNotificationContentDataUser[] Users { get; set; }
    }

    /// <summary>
    /// 调试房间用户定义
    /// </summary>
    [DataContract, Serializable]
    internal class DebugRoomNotificationContentDataUser
    {
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "user_name")] 
        public string UserName { get; set; }

        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "user_id")] 
        public string UserId { get; set; }

        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "role")] 
        public string Role { get; set; }

        /// <summary>
        /// A JSON boolean, unlike status, which is read as a string.
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "creator")] 
        public bool Creator { get; set; }

        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "status")] 
        public string Status { get; set; }

        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "platform")] 
        public string Platform { get; set; }
    }
}
