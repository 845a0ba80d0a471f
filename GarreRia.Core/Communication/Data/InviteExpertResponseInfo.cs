/*
 * Builds the reply to a remote-debug invitation. It uses the same inherited envelope fields as the
 * invite: sender, a single recipient, a new GUID id, type "message" and a timestamp. The topic is
 * "remote_debug_invite_ack", and the payload carries a status string and an optional description.
 */
using GarreRia.Core.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarreRia.Core.Communication.Data
{
    [DataContract]
    [Serializable]
    class InviteExpertResponseInfo : WSBasicInfo
    {
        /// <summary>
        /// state is copied into Status without any check. des defaults to "", so Desc is empty
        /// rather than null when the argument is omitted.
        /// </summary>
        public InviteExpertResponseInfo(string userId, string toWhat, string state,string des ="")
        {
            From = userId;
            To = new List<string> { toWhat }.ToArray();
            Id = Guid.NewGuid().ToString();
            Type = "message";
            Timestamp = Helper.GetTimestamp();
            Content = new InviteExpertResponseContentInfo
            {
                Topic = "remote_debug_invite_ack",
                Data = new InviteExpertResponseDataInfo
                {
                    Status = state,
                    Desc = des
                }
            };
        }
        /// <summary>
        /// Only the nested Content and Data objects are created here. Topic, Status and Desc stay
        /// null until they are assigned.
        /// </summary>
        public InviteExpertResponseInfo()
        {
            Content = new InviteExpertResponseContentInfo()
            {
                Data = new InviteExpertResponseDataInfo()
            };
        }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "content")]
        public InviteExpertResponseContentInfo Content { get; set; }
    }
    [DataContract]
    [Serializable]
    class InviteExpertResponseContentInfo
    {
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "topic")]
        public string Topic { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "data")]
        public InviteExpertResponseDataInfo Data { get; set; }
    }
    [DataContract]
    [Serializable]
    class InviteExpertResponseDataInfo
    {
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        [DataMember(IsRequired = true)]
        [JsonProperty(PropertyName = "desc")]
        public string Desc { get; set; }
    }
}
