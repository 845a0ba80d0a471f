/*
 * Buffers incoming WebSocket text and handles it on one background thread, so the socket's receive
 * callback only has to enqueue. AddMsg appends to the queue under a lock. The worker thread
 * started by the constructor polls the queue, dequeues under the same lock, and hands each message
 * to the parent client's PackageManage. If that manager does not take it as a response, the
 * message is routed to the parent's push handling. Messages are handled one at a time in arrival
 * order, and StopPackageThread clears the flag that ends the loop.
 */
using System.Collections.Generic;
using System.Threading;


namespace GarreRia.Core.Communication
{
    /// <summary>
    /// 响应消息队列管理类
    /// </summary>
    internal class ResponseMsgManager
    {
        private readonly WebSocketClient _parent = null;
        private readonly Queue<string> _respMsgQueue;
        /// <summary>
        /// Read by the worker on every pass; once it is false the loop exits, and nothing sets it
        /// back to true.
        /// </summary>
        private bool _bValid = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ResponseMsgManager(WebSocketClient parent)
        {
            _parent = parent;
            _respMsgQueue = new Queue<string>();
            // 初始化后台消息队列处理线程
            InitPackageThread();
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~ResponseMsgManager()
        {
            StopPackageThread();
        }

        /// <summary>
        /// 添加消息
        /// </summary>
        public void AddMsg(string msg)
        {
            lock (RespMsgQueue)
            {
                RespMsgQueue.Enqueue(msg);
            }
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void StopPackageThread()
        {
            _bValid = false;
        }

        /// <summary>
        /// 响应消息队列
        /// </summary>
        private Queue<string> RespMsgQueue
        {
            get
            {
                return _respMsgQueue;
            }
        }

        /// <summary>
        /// 初始化响应消息的后台处理线程
        /// </summary>
        private void InitPackageThread()
        {
            // The thread takes the object parameter that ThreadMsg accepts, but Start is called
            // with no argument, so the parameter is null.
            Thread thread = new Thread(ThreadMsg);
            thread.IsBackground = true;
            // STA apartment is set before Start, as it must be. Being a background thread, the
            // worker does not keep the process alive at exit.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// 线程
        /// </summary>
        private void ThreadMsg(object parameter)
        {
            while (_bValid == true)
            {
                // 如果消息队列中没有消息，则睡眠1毫秒
                if (_respMsgQueue.Count == 0)
                {
                    // When the queue is empty the worker sleeps for 1 ms and checks again rather
                    // than blocking.
                    System.Threading.Thread.Sleep(1);
                    continue;
                }
                // 取得一条消息
                string msg;
                // This is the same lock AddMsg takes, so an enqueue and a dequeue never
                // interleave.
                lock (RespMsgQueue)
                {
                    msg = RespMsgQueue.Dequeue();
                }
                // AddMsg accepts null and enqueues it as is, so a null entry is skipped here.
                if (msg == null)
                {
                    continue;
                }
                ParseMessage(msg);
            }
        }

        /// <summary>
        /// 解析消息
        /// </summary>
        private void ParseMessage(string msg)
        {
            // Without a parent there is nowhere to route the message, so every message is
            // discarded.
            if (_parent == null)
            {
                return;
            }
            // 判断是响应报还是主动推送
            bool bresp = _parent.PacketManager.AddReponse(msg);
            // A false result from AddReponse marks the text as not a response, and only then is it
            // passed to the parent's push handling.
            if (bresp == false)
            {
                _parent.ActivePushHandler(msg);
            }
        }

    }

}
