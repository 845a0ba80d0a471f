/*
 * Wraps a WebSocketSharp connection and ties together the helpers that process its traffic. The
 * constructor builds the package manager, the response queue (whose worker thread starts at once)
 * and the push classifier, but opens nothing until Connect is called. Each received text is queued
 * for background parsing and also raised through OnMessageEvent on the socket's callback thread.
 * After the socket opens, a timer sends a heartbeat every 10 seconds while connected and while
 * LoginInfo is set. Exceptions inside these methods are written to the console instead of being
 * thrown.
 */
using System;
using GarreRia.Core.Packages;
using WebSocketSharp;
using GarreRia.Core.Communication.Data;
using GarreRia.Core.Utility;
using GarreRia.Core.Model;

namespace GarreRia.Core.Communication
{
    /// <summary>
    /// 用于处理WebSocket通信。
    /// </summary>
    internal class WebSocketClient : IDisposable
    {
        private WebSocket       _webSocket = null;                                  // 原始WebSocket对象
        /// <summary>
        /// Set true in OnOpen and false in OnClose; SendHeart checks it, but Send does not.
        /// </summary>
        private bool            _connectState = false;                              // 连接状态  

        private readonly PackageManage _packetManager = null;                       // 命令包管理器 
        private readonly ActivePushMsgManager _activePushMsgMgr = null;             // 主动推送通知消息处理类
        private readonly ResponseMsgManager _responseMsgManager = null;             // 回复消息队列管理类
        /// <summary>
        /// Created on each open and disposed on close or Dispose; it is null while no connection is
        /// open.
        /// </summary>
        private System.Timers.Timer _heartTimer = null;                             // 心跳定时器
        // 定义事件相关对象
        public event OnErrorEventHandler OnErrorEvent; 
        public event OnMessageEventHandler OnMessageEvent;     

        public bool ConnectState
        {
            get
            {
                return _connectState;
            }
        }

        public PackageManage PacketManager
        {
            get
            {
                return _packetManager;
            }
        }

        public LoginDataInfo LoginInfo
        {
            // This property can only be set from outside. The heartbeat reads UserId from it, so
            // no heartbeat is sent until it is assigned.
            private get;
            set;
        }

        public ActivePushMsgManager ActivePushMsgMgr
        {
            get
            {
                return _activePushMsgMgr;
            }
        }
        /// <summary>
        /// 构造函数 
        /// </summary>
        public WebSocketClient(string webSocketUrl)
        {
            _packetManager = new PackageManage();
            // Passing this lets the response worker call back into PacketManager and
            // ActivePushHandler; _packetManager is assigned first, so it is already set when the
            // queue starts.
            _responseMsgManager = new ResponseMsgManager(this);
            _activePushMsgMgr = new ActivePushMsgManager();
            // 创建连接对象
            _webSocket = new WebSocket(webSocketUrl);
            if (_webSocket != null)
            {
                // 绑定事件
                _webSocket.OnClose += OnClose<CloseEventArgs>;
                _webSocket.OnOpen += OnOpen;
                _webSocket.OnMessage += OnMessage<MessageEventArgs>;
                _webSocket.OnError += OnError<WebSocketSharp.ErrorEventArgs>;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        { 
            try
            {
                if (_responseMsgManager != null)
                {
                    // Both worker threads are told to stop before the socket is touched. An
                    // exception at any step skips the steps after it and is only logged.
                    _responseMsgManager.StopPackageThread();
                }
                if (_packetManager != null)
                {
                    _packetManager.StopPackageThread();
                }
                if (_webSocket != null)
                {
                    // 解除绑定
                    _webSocket.OnClose -= OnClose<CloseEventArgs>;
                    _webSocket.OnOpen -= OnOpen;
                    _webSocket.OnMessage -= OnMessage<MessageEventArgs>;
                    _webSocket.OnError -= OnError<WebSocketSharp.ErrorEventArgs>;
                    // OnClose is unbound above, so the heartbeat timer is stopped here.
                    StopHeartTimer();
                    // 关闭
                    _webSocket.Close();
                    // With the socket set to null, later Connect and Send calls do nothing.
                    _webSocket = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        } 

        public void Connect()
        {
            try
            {
                if (_webSocket != null)
                {
                    // Exceptions from connecting are logged and swallowed, so a caller sees the
                    // result only through ConnectState.
                    _webSocket.Connect();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    
        public void Send(string data)
        { 
            try
            {
                if (_webSocket != null)
                {
                    // ConnectState is not checked here; a send on a closed socket is left to
                    // WebSocketSharp, and any exception it throws is only logged.
                    _webSocket.Send(data);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void AddPacketGroup(Packages.PackageGroup packetGroup)
        {
            if (PacketManager != null)
            {
                PacketManager.PackageCmdList.Add(packetGroup);
            }
        }

        /// <summary>
        /// The response worker calls this for texts the package manager did not take; it forwards
        /// them to the substring classifier.
        /// </summary>
        public void ActivePushHandler(string msg)
        {
            if (_activePushMsgMgr != null)
            {
                _activePushMsgMgr.ActivePushHandler(msg);
            }
        }
        // 连接打开事件
        private void OnOpen(object sender, EventArgs e)
        {
            try
            {
                // The connection is marked up before the heartbeat starts, because each tick
                // checks ConnectState.
                _connectState = true;
                InitHeartTimer();
            }
            catch (Exception ex)
            { 
                Console.WriteLine(ex.Message);
            }
        }


        private void OnMessage<TEventArgs>(object sender, TEventArgs e) where TEventArgs : MessageEventArgs
        {
            try
            {
                // The text is queued for background parsing first and then raised to subscribers
                // synchronously. Subscribers therefore see every text, responses and pushes alike,
                // possibly before the worker has parsed it.
                string msg = e.Data;
                // 添加响应到消息管理队列
                _responseMsgManager.AddMsg(msg);
                
                if (OnMessageEvent != null)
                {
                    OnMessageEvent(msg);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void OnError<TEventArgs>(object sender, TEventArgs e) where TEventArgs : ErrorEventArgs
        {
            try
            {
                if (OnErrorEvent != null)
                {
                    OnErrorEvent(e.Message);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void OnClose<TEventArgs>(object sender, TEventArgs e) where TEventArgs : CloseEventArgs
        {
            try
            {
                // Stopping the heartbeat means nothing more is sent after close; the next OnOpen
                // creates a new timer.
                _connectState = false;
                StopHeartTimer();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void InitHeartTimer()
        {
            // Stopping first keeps a repeated open from leaving two timers running. Example: if
            // the socket opens twice without closing, the first timer is disposed before the
            // second is made.
            StopHeartTimer();
            _heartTimer = new System.Timers.Timer();
            if (_heartTimer != null)
            {
                _heartTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnHeartTimerElapsed);
                // At 10000 ms there is one heartbeat every 10 seconds. AutoReset defaults to true,
                // so the timer keeps firing until StopHeartTimer runs.
                _heartTimer.Interval = 10000;
                _heartTimer.Enabled = true;
            }
        }

        private void StopHeartTimer()
        {
            if (_heartTimer != null)
            {
                _heartTimer.Enabled = false;
                // 释放资源
                _heartTimer.Dispose();
                _heartTimer = null;
            }
        }

        private void OnHeartTimerElapsed(object source, System.Timers.ElapsedEventArgs e)
        {
            // This runs on a thread-pool thread and sends nothing until LoginInfo has been
            // assigned.
            if (LoginInfo != null)
            {
                SendHeart(LoginInfo.UserId);
            }
        }

        private void SendHeart(string userId)
        {
            try
            {
                if (ConnectState == true)
                {
                    // A new request is built on each tick with the current user id, serialized by
                    // Helper, and sent through Send.
                    WSHeartRequestInfo wsRequestInfo = new WSHeartRequestInfo(userId);
                    string reqMsg = Helper.SerializeToJsonString(wsRequestInfo);

                    Send(reqMsg);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

    }

}
