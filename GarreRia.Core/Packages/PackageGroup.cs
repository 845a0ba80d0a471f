using System;
using GarreRia.Core.Interface;

namespace GarreRia.Core.Packages
{
    /// <summary>
    /// 命令包: one sent request that awaits its reply.
    /// </summary>
    internal class PackageGroup
    {
        private readonly string _id;
        private readonly IDataParser _dataParser;
        private readonly Action<object> _callback;
        private readonly int _timeout;
        private readonly DateTime _createTime;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">the request's id, which its reply carries</param>
        /// <param name="dataParser">parses the reply</param>
        /// <param name="callback">takes the parsed reply, or null when none came in time</param>
        /// <param name="timeout">milliseconds to wait for the reply, from now</param>
        public PackageGroup(string id, IDataParser dataParser, Action<object> callback, int timeout)
        {
            _id = id;
            _dataParser = dataParser;
            _callback = callback;
            _timeout = timeout;
            _createTime = DateTime.UtcNow;
        }

        public string Id
        {
            get
            {
                return _id;
            }
        }

        public IDataParser DataParser
        {
            get
            {
                return _dataParser;
            }
        }

        public Action<object> Callback
        {
            get
            {
                return _callback;
            }
        }

        /// <summary>
        /// 是否超时
        /// </summary>
        public bool IsTimeout(DateTime now)
        {
            return (now - _createTime).TotalMilliseconds > _timeout;
        }
    }
}
