/*
 * Sorts a pushed text message by substring checks and raises one of five events, passing the raw
 * text wrapped in ActPushEventArgs. ActivePushHandler is the only public entry point. Each private
 * Recv method builds the argument object only when its event has subscribers, so a kind of message
 * nobody listens for is dropped silently. The checks run in a fixed order and stop at the first
 * match, so a message reaches at most one event, and no state is kept between calls.
 */
using System;
using System.Linq;

namespace GarreRia.Core.Communication
{
    /// <summary>
    /// 主动推送事件的参数
    /// </summary>
    internal class ActPushEventArgs : EventArgs
    {
        /// <summary>
        /// Keeps the pushed text unchanged; the setter is private, so handlers cannot replace it
        /// for later subscribers.
        /// </summary>
        public ActPushEventArgs(string msg)
        {
            PushMsg = msg;
        }
       /// <summary>
       /// 返还消息
       /// </summary>
        public string PushMsg { get; private set;}
    }


    /// <summary>
    /// 主动推送消息
    /// </summary> 
    internal class ActivePushMsgManager
    {
        // 通知消息事件
        public event EventHandler<ActPushEventArgs> NotificationHandler;

        // 邀请专家消息事件
        public event EventHandler<ActPushEventArgs> InviteExpertHandler;

        // 协助消息
        public event EventHandler<ActPushEventArgs> AssistanceHandler;

        // 命令消息
        public event EventHandler<ActPushEventArgs> CommandHandler;

        // 被踢消息
        public event EventHandler<ActPushEventArgs> KickHandler;

        /// <summary>
        /// 主动推送消息处理函数
        /// </summary>
        public void ActivePushHandler(string msg)
        { 
             // Order matters: a text containing both "command" and "message" goes to
             // CommandHandler even if it also contains "assistance" or "kick". Matching is a
             // case-sensitive substring search over the whole text, so a keyword anywhere, even
             // inside a value, counts. A null msg throws NullReferenceException here.
             if (msg.Contains("command") && msg.Contains("message"))
             {
                 RecvCommandInfo(msg);
             }


            else if (msg.Contains("assistance") && msg.Contains("message"))
             {
                RecvAssistanceInfo(msg);
             }


            else if (msg.Contains("remote_debug_invite") && msg.Contains("message"))
             {
                RecvInviteExpertInfo(msg);
             }

            else if (msg.Contains("kick"))
             {
                RecvKickInfo(msg);
             }

            else if (msg.Contains("notification"))
            {
                RecvNotificationInfo(msg);
            }
        }

        /// <summary>
        /// 接受推送的系统通知消息
        /// </summary>
        private void RecvNotificationInfo(string msg)
        {
            // No event is raised when no handler is attached; the same pattern repeats in every
            // Recv method below.
            if (NotificationHandler != null)
            {
                ActPushEventArgs e = new ActPushEventArgs(msg);
                NotificationHandler(this, e);
            }
        }

        /// <summary>
        /// 接受推送的协助消息
        /// </summary>
        private void RecvAssistanceInfo(string msg)
        {
            if (AssistanceHandler != null)
            {
                ActPushEventArgs e = new ActPushEventArgs(msg);
                AssistanceHandler(this, e);
            }
        }

        /// <summary>
        /// 接受推送的命令消息
        /// </summary>
        private void RecvCommandInfo(string msg)
        {
            if (CommandHandler != null)
            { 
                ActPushEventArgs e = new ActPushEventArgs(msg);
                CommandHandler(this, e);
            }
        }

        // 处理推送的邀请专家消息
        private void RecvInviteExpertInfo(string msg)
        {
             if (InviteExpertHandler != null)
             { 
                ActPushEventArgs e = new ActPushEventArgs(msg);
                InviteExpertHandler(this, e);
             }

        }

        // 接受推送的踢出消息
        private void RecvKickInfo(string msg)
        {
            if (KickHandler != null)
            {
                ActPushEventArgs e = new ActPushEventArgs(msg);
                KickHandler(this, e);
            }
        }
    }

}
