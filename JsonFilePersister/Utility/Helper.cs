/*
 * Converts objects to and from JSON text with Newtonsoft.Json. Both methods use camel-case
 * property naming, so a string written by one can be read back by the other. Each call builds its
 * own settings, so the class keeps no shared state.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

namespace JsonFilePersister.Utility
{
    public static class Helper
    {
        #region Public Methods

        /// <summary>
        /// 序列化为json字符串
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>序列化后的字符串</returns>
        public static string SerializeToJsonString(Object obj)
        {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            // Formatting.None writes compact single-line output, with no indentation or line
            // breaks.
            return JsonConvert.SerializeObject(obj, Formatting.None, jsonSettings);
        }

        /// <summary>
        /// 反序列化json字符串
        /// </summary>
        /// <typeparam name="TTargetObject">类型</typeparam>
        /// <param name="jsonString">json</param>
        /// <returns>反序列化之后的对象</returns>
        public static object DeserializeJsonString<TTargetObject>(string jsonString)
        {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            // The result is created as TTargetObject but returned as object, so callers must cast
            // it back.
            return JsonConvert.DeserializeObject<TTargetObject>(jsonString, jsonSettings);
        }
        #endregion Public Methods
    }
}
