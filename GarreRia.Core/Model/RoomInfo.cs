namespace GarreRia.Core.Model
{
    /// <summary>
    /// 调试房间的信息
    /// </summary>
    public class RoomInfo
    {
        /// <summary>
        /// 调试房间id
        /// </summary>
        public string RoomId { get; set; }

        /// <summary>
        /// 调试房间名
        /// </summary>
        public string RoomName { get; set; }

        /// <summary>
        /// 调试房间密码
        /// </summary>
        public string RoomPwd { get; set; }
    }
}
