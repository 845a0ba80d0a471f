/*
 * Tests GarreRia.Core's WebSocketClient and its helpers against a RemoteDebugServer running in the
 * same process on a free loopback port, with one server per test instance. Replies and pushes go
 * into BlockingCollections filled by the client's callbacks, and the test thread takes them with
 * the five-second Wait, so a missing message fails the test instead of hanging it. Covered are
 * registration replies, the kick of an older connection, relaying of an invitation and its answer,
 * room creation, heartbeats, reply matching in PacketManager, push routing and ProductLinesParser.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GarreRia.Core.Communication;
using GarreRia.Core.Communication.Data;
using GarreRia.Core.Communication.DataParser;
using GarreRia.Core.Model;
using GarreRia.Core.Packages;
using GarreRia.Core.Utility;
using Xunit;

namespace ServoDriveClient.Tests
{
    public class RemoteClientTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Receives every line the server logs, possibly from the server's own threads; the
        /// heartbeat test waits on it.
        /// </summary>
        private readonly BlockingCollection<string> _serverLog = new BlockingCollection<string>();
        private readonly RemoteDebugServer.RemoteDebugServer _server;
        private readonly string _url;

        public RemoteClientTests()
        {
            // Listening on port 0 lets the OS choose a free port, which is read and released so
            // the server can take it; another program could take it in the short gap.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _url = "ws://127.0.0.1:" + port + "/";
            _server = new RemoteDebugServer.RemoteDebugServer(port, _serverLog.Add);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so every test's server is stopped.
            _server.Dispose();
        }

        private WebSocketClient Connect()
        {
            var client = new WebSocketClient(_url);
            client.Connect();
            // Asserting the connection here keeps a failed connect from showing up later as a
            // missing reply.
            Assert.True(client.ConnectState);
            return client;
        }

        /// <summary>
        /// The group is added before sending, so the reply is matched by request.Id; on timeout the
        /// callback gets null, which IsType rejects, as it rejects a reply of any other type.
        /// </summary>
        private static RegisterResponseInfo Register(WebSocketClient client, string userId, string sid)
        {
            var request = new RegisterRequestInfo(userId, sid);
            var replies = new BlockingCollection<object>();
            client.AddPacketGroup(new PackageGroup(request.Id, new RegistDataParser(), replies.Add, 5000));
            client.Send(Helper.SerializeToJsonString(request));
            object reply;
            Assert.True(replies.TryTake(out reply, Wait));
            return Assert.IsType<RegisterResponseInfo>(reply);
        }

        private static string Next(BlockingCollection<string> pushes)
        {
            string msg;
            Assert.True(pushes.TryTake(out msg, Wait));
            return msg;
        }

        [Fact]
        public void RegisterHandsTheParsedReplyToItsCallback()
        {
            using (var client = Connect())
            {
                // The server answers code "0" for a non-empty sid and "1" for an empty one, and
                // IsErrorResponse must tell them apart.
                Assert.False(Register(client, "u1", "sid-1").Content.IsErrorResponse());
                Assert.True(Register(client, "u1", "").Content.IsErrorResponse());
            }
        }

        [Fact]
        public void RegisteringTheSameUserAgainKicksTheFirstClient()
        {
            using (var first = Connect())
            using (var second = Connect())
            {
                var kicks = new BlockingCollection<string>();
                // Subscribing before either registration means the kick can't be missed.
                first.ActivePushMsgMgr.KickHandler += (sender, e) => kicks.Add(e.PushMsg);
                Register(first, "u1", "sid-1");
                // The same user registering from a second connection makes the server send a kick
                // to the first connection's session.
                Register(second, "u1", "sid-2");

                var kick = (KickOurselfDataInfo)Helper.DeserializeJsonString<KickOurselfDataInfo>(Next(kicks));
                Assert.Equal("kick", kick.Type);
                Assert.False(string.IsNullOrEmpty(kick.Content.Msg));
            }
        }

        [Fact]
        public void InvitationAndItsAnswerReachTheOtherUser()
        {
            using (var expert = Connect())
            using (var customer = Connect())
            {
                var expertPushes = new BlockingCollection<string>();
                var customerPushes = new BlockingCollection<string>();
                expert.ActivePushMsgMgr.InviteExpertHandler += (sender, e) => expertPushes.Add(e.PushMsg);
                customer.ActivePushMsgMgr.InviteExpertHandler += (sender, e) => customerPushes.Add(e.PushMsg);
                // Both users register so the server knows which session each relayed message goes
                // to.
                Register(expert, "expert", "sid-1");
                Register(customer, "customer", "sid-2");

                var login = new LoginDataInfo { UserId = "customer", UserName = "Customer" };
                var room = new RoomInfo { RoomId = "r1", RoomName = "Line 3", RoomPwd = "123456" };
                // The invitation is addressed to "expert", and the server relays it unchanged to
                // that user's connection, where it reaches InviteExpertHandler.
                customer.Send(Helper.SerializeToJsonString(new InviteExpertRequestInfo(login, "expert", room)));

                var invite = (InviteExpertRequestInfo)Helper.DeserializeJsonString<InviteExpertRequestInfo>(Next(expertPushes));
                Assert.Equal("remote_debug_invite", invite.Content.Topic);
                Assert.Equal("123456", invite.Content.Data.Room.RoomPwd);

                // The answer goes to invite.From, the customer who invited, and it also reaches
                // the customer through InviteExpertHandler.
                expert.Send(Helper.SerializeToJsonString(new InviteExpertResponseInfo("expert", invite.From, "accept")));

                var answer = (InviteExpertResponseInfo)Helper.DeserializeJsonString<InviteExpertResponseInfo>(Next(customerPushes));
                Assert.Equal("remote_debug_invite_ack", answer.Content.Topic);
                Assert.Equal("accept", answer.Content.Data.Status);
            }
        }

        [Fact]
        public void CreatingARoomRepliesWithTheRoomAndNotifiesTheCreator()
        {
            using (var client = Connect())
            {
                var notifications = new BlockingCollection<string>();
                var messages = new BlockingCollection<string>();
                client.ActivePushMsgMgr.NotificationHandler += (sender, e) => notifications.Add(e.PushMsg);
                // The create_room reply has no reply group, so it is looked for among all raw
                // messages from OnMessageEvent.
                client.OnMessageEvent += messages.Add;
                Register(client, "u1", "sid-1");
                var request = new CreateRoomRequestInfo("u1", "customer");

                client.Send(Helper.SerializeToJsonString(request));

                string text;
                // Other messages can come through the same event, so they are skipped until one
                // contains the request's id; each take waits at most Wait.
                do
                {
                    text = Next(messages);
                }
                while (!text.Contains(request.Id));
                var reply = (CreateRoomResponseInfo)Helper.DeserializeJsonString<CreateRoomResponseInfo>(text);
                Assert.False(reply.Content.IsErrorResponse());
                Assert.False(string.IsNullOrEmpty(reply.Content.Data.RoomId));
                // The server draws the password from 100000 to 999999, so it always has six
                // digits.
                Assert.Equal(6, reply.Content.Data.RoomPwd.Length);

                // The room holds only its creator, so the notification lists exactly one user,
                // flagged as creator.
                var notification = (DebugRoomNotificationInfo)Helper.DeserializeJsonString<DebugRoomNotificationInfo>(Next(notifications));
                var user = Assert.Single(notification.Content.Data.Users);
                Assert.Equal("u1", user.UserId);
                Assert.True(user.Creator);
            }
        }

        [Fact]
        public void HeartbeatReachesTheServerOnceLoggedIn()
        {
            using (var client = Connect())
            {
                // The test sends nothing itself; once LoginInfo is set, the heartbeat must come
                // from the client on its own.
                client.LoginInfo = new LoginDataInfo { UserId = "u1", UserName = "User" };
                var deadline = DateTime.UtcNow.AddSeconds(12);
                string line;
                do
                {
                    // The time left is recomputed on each pass and floored at zero, because
                    // TryTake throws on a negative timeout other than infinite; with zero it
                    // returns at once and the assertion fails with its message.
                    var left = deadline - DateTime.UtcNow;
                    Assert.True(_serverLog.TryTake(out line, left > TimeSpan.Zero ? left : TimeSpan.Zero), "no heartbeat within 12 s");
                }
                while (!line.StartsWith("heartbeat from u1"));
            }
        }

        [Fact]
        public void PackageManageMatchesRepliesByIdAndEndsThoseThatTimeOut()
        {
            using (var client = Connect())
            {
                var replies = new BlockingCollection<object>();
                // r1's 60000 timeout lets it wait for its reply, while r2's 100 expires within
                // Wait and hands null to the callback.
                client.AddPacketGroup(new PackageGroup("r1", new RegistDataParser(), replies.Add, 60000));
                client.AddPacketGroup(new PackageGroup("r2", new RegistDataParser(), replies.Add, 100));
                string reply = "{\"id\":\"r1\",\"type\":\"regist\",\"content\":{\"code\":\"0\",\"msg\":\"ok\"}}";

                // An unknown id and non-JSON text are both refused, the matching reply is taken,
                // and the same reply sent again is refused, so a group answers only once.
                Assert.False(client.PacketManager.AddReponse("{\"id\":\"other\",\"type\":\"regist\"}"));
                Assert.False(client.PacketManager.AddReponse("not json"));
                Assert.True(client.PacketManager.AddReponse(reply));
                Assert.False(client.PacketManager.AddReponse(reply));

                object first, second;
                // r1's parsed reply is expected first, then the null from r2's timeout.
                Assert.True(replies.TryTake(out first, Wait));
                Assert.Equal("r1", Assert.IsType<RegisterResponseInfo>(first).Id);
                Assert.True(replies.TryTake(out second, Wait));
                Assert.Null(second);
            }
        }

        [Fact]
        public void PushesAreRoutedByTheFirstKindTheyName()
        {
            // The manager is used on its own, without a client, and ActivePushHandler is called
            // directly with each text.
            var manager = new ActivePushMsgManager();
            var routed = new System.Collections.Generic.List<string>();
            manager.CommandHandler += (sender, e) => routed.Add("command");
            manager.AssistanceHandler += (sender, e) => routed.Add("assistance");
            manager.InviteExpertHandler += (sender, e) => routed.Add("invite");
            manager.KickHandler += (sender, e) => routed.Add("kick");
            manager.NotificationHandler += (sender, e) => routed.Add("notification");

            manager.ActivePushHandler("message command assistance");
            manager.ActivePushHandler("message assistance remote_debug_invite");
            manager.ActivePushHandler("message remote_debug_invite kick");
            manager.ActivePushHandler("command kick notification");
            manager.ActivePushHandler("notification");
            manager.ActivePushHandler("assistance without the type");

            // Each push reaches at most one handler: "command kick notification" goes only to kick
            // although it names command, and a push that names assistance without message reaches
            // no handler.
            Assert.Equal(new[] { "command", "assistance", "invite", "kick", "notification" }, routed);
        }

        [Fact]
        public void ProductLinesParserReadsTheRows()
        {
            // Code is given as the string "0", which IsErrorResponse must treat as success.
            var text = "{\"code\":\"0\",\"msg\":\"ok\",\"data\":{\"total\":2,\"rows\":[{\"productLineCode\":1,\"productLineName\":\"Servo\"},{\"productLineCode\":2,\"productLineName\":\"Inverter\"}]}}";

            var info = Assert.IsType<ProductLinesInfo>(new ProductLinesParser().ParseResponseString(text));

            Assert.False(info.IsErrorResponse());
            Assert.Equal(2, info.Data.Total);
            Assert.Equal(new[] { "Servo", "Inverter" }, info.Data.Rows.Select(r => r.ProductLineName));
        }
    }
}
