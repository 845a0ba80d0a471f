namespace GarreRia.Core.Model
{
    /// <summary>
    /// 登录用户的信息
    /// </summary>
    public class LoginDataInfo
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
    }
}
