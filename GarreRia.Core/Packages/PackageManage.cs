using System;
using System.Collections.Generic;
using System.Threading;
using GarreRia.Core.Communication.Data;
using GarreRia.Core.Utility;

namespace GarreRia.Core.Packages
{
    /// <summary>
    /// 命令包管理类: matches each reply to the request that awaits it, and ends requests whose reply
    /// does not come in time.
    /// </summary>
    internal class PackageManage
    {
        /// <summary>
        /// Synchronized, since requests are added from the caller's thread while replies and
        /// timeouts remove them on other threads.
        /// </summary>
        private readonly SynchronizedCollection<PackageGroup> _packageCmdList;
        private bool _bValid = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageManage()
        {
            _packageCmdList = new SynchronizedCollection<PackageGroup>();
            // 初始化后台超时检查线程
            InitPackageThread();
        }

        /// <summary>
        /// 等待响应的命令包
        /// </summary>
        public SynchronizedCollection<PackageGroup> PackageCmdList
        {
            get
            {
                return _packageCmdList;
            }
        }

        /// <summary>
        /// 添加响应: hands msg to the request with the same id and returns true; returns false when no
        /// request awaits it, so that it is treated as a push.
        /// </summary>
        public bool AddReponse(string msg)
        {
            string id;
            try
            {
                var info = (WSBasicInfo)Helper.DeserializeJsonString<WSBasicInfo>(msg);
                id = info == null ? null : info.Id;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }

            PackageGroup group = null;
            lock (PackageCmdList.SyncRoot)
            {
                foreach (PackageGroup item in PackageCmdList)
                {
                    if (id != null && item.Id == id)
                    {
                        group = item;
                        break;
                    }
                }
                if (group == null)
                {
                    return false;
                }
                PackageCmdList.Remove(group);
            }

            group.Callback(group.DataParser.ParseResponseString(msg));
            return true;
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void StopPackageThread()
        {
            _bValid = false;
        }

        /// <summary>
        /// 初始化超时检查的后台线程
        /// </summary>
        private void InitPackageThread()
        {
            Thread thread = new Thread(ThreadPackage);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 线程: hands null to each request whose reply has not come within its timeout.
        /// </summary>
        private void ThreadPackage(object parameter)
        {
            while (_bValid == true)
            {
                System.Threading.Thread.Sleep(10);
                List<PackageGroup> timeoutList = new List<PackageGroup>();
                lock (PackageCmdList.SyncRoot)
                {
                    DateTime now = DateTime.UtcNow;
                    foreach (PackageGroup item in PackageCmdList)
                    {
                        if (item.IsTimeout(now))
                        {
                            timeoutList.Add(item);
                        }
                    }
                    foreach (PackageGroup item in timeoutList)
                    {
                        PackageCmdList.Remove(item);
                    }
                }
                foreach (PackageGroup item in timeoutList)
                {
                    item.Callback(null);
                }
            }
        }
    }
}
