/*
 * Gives the core library its JSON conversion and message timestamps, passing the JSON work on to
 * JsonFilePersister's helper so that both share one set of serializer settings.
 */
using System;

namespace GarreRia.Core.Utility
{
    internal static class Helper
    {
        #region Public Methods

        /// <summary>
        /// 序列化为json字符串
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>序列化后的字符串</returns>
        public static string SerializeToJsonString(Object obj)
        {
            // Property names come out camelCased, so RoomId becomes roomId, unless a JsonProperty
            // name such as "from" sets them.
            return JsonFilePersister.Utility.Helper.SerializeToJsonString(obj);
        }

        /// <summary>
        /// 反序列化json字符串
        /// </summary>
        /// <typeparam name="TTargetObject">类型</typeparam>
        /// <param name="jsonString">json</param>
        /// <returns>反序列化之后的对象</returns>
        public static object DeserializeJsonString<TTargetObject>(string jsonString)
        {
            // The result is typed as object, so callers cast it, as PackageManage does for
            // WSBasicInfo.
            return JsonFilePersister.Utility.Helper.DeserializeJsonString<TTargetObject>(jsonString);
        }

        /// <summary>
        /// 时间戳: milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetTimestamp()
        {
            // The cast to long drops any fraction of a millisecond, so 1.9 ms gives 1.
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
        #endregion Public Methods
    }
}
