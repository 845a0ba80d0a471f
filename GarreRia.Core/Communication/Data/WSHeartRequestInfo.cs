/*
 * Builds a heartbeat message from the given user to the single recipient "system", with a new GUID
 * as its id and the timestamp taken at construction, so every instance is a distinct message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Helper = GarreRia.Core.Utility.Helper;

namespace GarreRia.Core.Communication.Data
{
    /// <summary>
    /// WebSocket心跳的请求
    /// </summary>
    [DataContract, Serializable]
    internal class WSHeartRequestInfo : WSBasicInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userId">登录的用户id</param>
        public WSHeartRequestInfo(string userId)
        {
            List<string> to = new List<string>() { "system" };
            From = userId;
            To = to.ToArray();
            Id = Guid.NewGuid().ToString();
            Type = "heartbeat";
            Timestamp = Helper.GetTimestamp();
        }
    }
}
