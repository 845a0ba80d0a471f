// Stand-in for the remote-debugging server, which can't be had here. It listens on 127.0.0.1 and does
// the work for the messages that GarreRia.Core's WebSocketClient sends: "regist" (with the kick of an
// older connection of the same user), "create_room" (with the room's user notification), "message"
// (relayed unchanged to the users named in "to") and "heartbeat" (noted). It writes one line for each
// message it receives.
using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace RemoteDebugServer
{
    public class RemoteDebugServer : IDisposable
    {
        private readonly WebSocketServer _server;
        private readonly Action<string> _log;
        private readonly object _sync = new object();
        private readonly Random _random = new Random();
        private readonly Dictionary<string, string> _sessionOfUser = new Dictionary<string, string>();
        private readonly Dictionary<string, JArray> _usersOfRoom = new Dictionary<string, JArray>();

        public RemoteDebugServer(int port, Action<string> log)
        {
            _log = log;
            _server = new WebSocketServer(IPAddress.Loopback, port);
            _server.AddWebSocketService<Connection>("/", connection => connection.Owner = this);
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
        }

        private void Receive(Connection connection, string text)
        {
            JObject msg;
            try
            {
                msg = JObject.Parse(text);
            }
            catch (JsonException ex)
            {
                _log("not a message: " + ex.Message);
                return;
            }
            string type = (string)msg["type"];
            _log(type + " from " + (string)msg["from"] + ": " + text);

            lock (_sync)
            {
                switch (type)
                {
                    case "regist":
                        Register(connection, msg);
                        break;
                    case "create_room":
                        CreateRoom(connection, msg);
                        break;
                    case "message":
                        foreach (JToken to in (JArray)msg["to"] ?? new JArray())
                        {
                            string session;
                            if (_sessionOfUser.TryGetValue((string)to, out session))
                            {
                                connection.Sessions.SendTo(text, session);
                            }
                        }
                        break;
                }
            }
        }

        private void Register(Connection connection, JObject msg)
        {
            string userId = (string)msg["from"];
            if (string.IsNullOrEmpty((string)msg["content"]?["sid"]))
            {
                Reply(connection, msg, new JObject { { "code", "1" }, { "msg", "sid is empty" } });
                return;
            }

            string older;
            if (_sessionOfUser.TryGetValue(userId, out older) && older != connection.ID)
            {
                var kick = Message("kick", Guid.NewGuid().ToString(), userId, new JObject { { "msg", "signed in again elsewhere" } });
                connection.Sessions.SendTo(kick.ToString(Formatting.None), older);
            }
            _sessionOfUser[userId] = connection.ID;
            Reply(connection, msg, new JObject { { "code", "0" }, { "msg", "ok" } });
        }

        private void CreateRoom(Connection connection, JObject msg)
        {
            string userId = (string)msg["from"];
            var room = new JObject
            {
                { "room_id", Guid.NewGuid().ToString("N") },
                { "room_name", msg["content"]?["room_name"] },
                { "room_pwd", _random.Next(100000, 1000000).ToString() }
            };
            var users = new JArray
            {
                new JObject
                {
                    { "user_name", userId }, { "user_id", userId }, { "role", msg["content"]?["role"] },
                    { "creator", true }, { "status", "online" }, { "platform", msg["platform"] }
                }
            };
            _usersOfRoom[(string)room["room_id"]] = users;
            Reply(connection, msg, new JObject { { "code", "0" }, { "msg", "ok" }, { "data", room } });

            foreach (JToken user in users)
            {
                string session;
                if (!_sessionOfUser.TryGetValue((string)user["user_id"], out session))
                {
                    session = connection.ID;
                }
                var content = new JObject { { "topic", "room_users" }, { "data", new JObject { { "users", users } } } };
                var notification = Message("notification", Guid.NewGuid().ToString(), (string)user["user_id"], content);
                connection.Sessions.SendTo(notification.ToString(Formatting.None), session);
            }
        }

        private void Forget(string session)
        {
            lock (_sync)
            {
                foreach (var pair in new List<KeyValuePair<string, string>>(_sessionOfUser))
                {
                    if (pair.Value == session)
                    {
                        _sessionOfUser.Remove(pair.Key);
                    }
                }
            }
        }

        /// <summary>
        /// A reply carries the request's type and id.
        /// </summary>
        private static void Reply(Connection connection, JObject request, JObject content)
        {
            var reply = Message((string)request["type"], (string)request["id"], (string)request["from"], content);
            connection.Send(reply.ToString(Formatting.None));
        }

        private static JObject Message(string type, string id, string to, JObject content)
        {
            long timestamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            return new JObject
            {
                { "from", "system" }, { "to", new JArray(to) }, { "id", id }, { "type", type },
                { "timestamp", timestamp }, { "content", content }
            };
        }

        private class Connection : WebSocketBehavior
        {
            public RemoteDebugServer Owner { get; set; }

            public new WebSocketSessionManager Sessions
            {
                get { return base.Sessions; }
            }

            public new void Send(string data)
            {
                base.Send(data);
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                Owner.Receive(this, e.Data);
            }

            protected override void OnClose(CloseEventArgs e)
            {
                Owner.Forget(ID);
            }
        }
    }
}
