/*
 * Builds the remote-debug invitation message and its nested JSON payload. The three-argument
 * constructor fills the envelope fields inherited from WSBasicInfo: the sender, a single
 * recipient, a fresh id, the type and a timestamp. It then nests the caller's room credentials
 * under content.data.room and leaves webrtc_room with empty strings. The parameterless constructor
 * creates the nested objects ahead of time so that fields can be set without null checks. Neither
 * constructor assigns Options.
 */
using GarreRia.Core.Model;
using GarreRia.Core.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarreRia.Core.Communication.Data
{
    [DataContract]
    [Serializable]
    class InviteExpertRequestInfo : WSBasicInfo
    {
        public InviteExpertRequestInfo(LoginDataInfo loginfo, string toWhat,RoomInfo roominfo)
        {
            // Both loginfo and roominfo are read directly, so passing null for either throws
            // NullReferenceException.
            From = loginfo.UserId;
            // The message always has exactly one recipient. For example, toWhat "u2" yields To =
            // ["u2"].
            To = new List<string> { toWhat }.ToArray();
            // Each invite gets a new GUID string, so two invites to the same room still have
            // distinct ids.
            Id = Guid.NewGuid().ToString();
            this.Type = "message";
            this.Timestamp = Helper.GetTimestamp();
            // WebrtcRoom uses the default room constructor, so its id, name and password are ""
            // rather than null.
            Content = new InviteExpertContentInfo {
                Topic = "remote_debug_invite",
                Data = new InviteExpertdataInfo {
                    Name = loginfo.UserName,
                    Room = new InviteExpertRoomInfo {
                        RoomId = roominfo.RoomId,
                        RoomName = roominfo.RoomName,
                        RoomPwd = roominfo.RoomPwd,
                    },
                    WebrtcRoom = new InviteExpertRoomInfo()
                }
            };
            
        }
        public InviteExpertRequestInfo()
        {
            Content = new InviteExpertContentInfo()
            {
                Data = new InviteExpertdataInfo
                {
                    Room = new InviteExpertRoomInfo(),
                    WebrtcRoom = new InviteExpertRoomInfo()
                }
            };
        }
        /// <summary>
        /// Options stays null unless a caller assigns it, because neither constructor sets it.
        /// </summary>
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "options")]
        public InviteExpertOptionsInfo Options { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")]
        public InviteExpertContentInfo Content { get; set; }
    }

    [DataContract]
    [Serializable]
    class InviteExpertOptionsInfo
    {
        public InviteExpertOptionsInfo()
        {

        }
    }

    [DataContract]
    [Serializable]
    class InviteExpertContentInfo
    {
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "topic")]
        public string Topic { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "data")]
        public InviteExpertdataInfo Data { get; set; }
    }
    [DataContract]
    [Serializable]
    class InviteExpertdataInfo
    {
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "room")]
        public InviteExpertRoomInfo Room { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "webrtc_room")]
        public InviteExpertRoomInfo WebrtcRoom { get; set; }
    }
    [DataContract]
    [Serializable]
    class InviteExpertRoomInfo
    {
        /// <summary>
        /// The empty strings keep a freshly built room's three fields non-null.
        /// </summary>
        public InviteExpertRoomInfo()
        {
            RoomId = "";
            RoomName = "";
            RoomPwd = "";
        }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "room_id")]
        public string RoomId { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "room_name")]
        public string RoomName { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "room_pwd")]
        public string RoomPwd { get; set; }
    }
}
