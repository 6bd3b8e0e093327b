/*
 * Exercises the packet protocol over a real loopback TCP pair: the constructor opens a listener on
 * a free port, connects a TcpClient to it, and wraps each end's stream in a Client or a Server.
 * Every event on either end whose name starts with e_ is hooked to Record through reflection, so
 * raised collects packet type names in the order the events fire. The tests send packets one way,
 * read them at the other end, and compare the XML form of each packet and the recorded event
 * order. Other tests write raw lines to the socket to feed broken input, and the last runs the
 * same checks on the client's own protocol copy reached through the client alias.
 */
extern alias client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using myProtocol;
using Xunit;
using CP = myProtocol.ClientPacket;
using SP = myProtocol.ServerPacket;

namespace Tests.Protocol
{
    public class ProtocolTests : IDisposable
    {
        readonly TcpClient clientSide;
        readonly TcpClient serverSide;
        readonly Client client;
        readonly Server server;
        readonly List<string> raised = new List<string>();

        public ProtocolTests()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint
            // for the connect.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            clientSide = new TcpClient();
            clientSide.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            serverSide = listener.AcceptTcpClient();
            // Stopping the listener after its one accepted connection leaves both connected
            // sockets open.
            listener.Stop();
            client = new Client(clientSide.GetStream());
            server = new Server(serverSide.GetStream());
            foreach (var e in typeof(Client).GetEvents()) Listen(client, e);
            foreach (var e in typeof(Server).GetEvents()) Listen(server, e);
        }

        // Records the packet type of every typed event either end raises.
        void Listen(object target, System.Reflection.EventInfo e)
        {
            // Only e_ events are hooked; their handler type is generic and its first type argument
            // is taken as the packet type.
            if (!e.Name.StartsWith("e_")) return;
            var packetType = e.EventHandlerType.GetGenericArguments()[0];
            // Record is private, so NonPublic | Instance is needed to find it; closing it over the
            // sender's type and the packet type gives a method whose signature matches the event's
            // delegate type, which CreateDelegate requires.
            var record = GetType().GetMethod("Record", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .MakeGenericMethod(target.GetType(), packetType);
            e.AddEventHandler(target, Delegate.CreateDelegate(e.EventHandlerType, this, record));
        }

        void Record<TSender, TPacket>(TSender sender, TPacket packet) { raised.Add(typeof(TPacket).Name); }

        /// <summary>
        /// Closing both TcpClients ends the streams that the Client and Server wrap.
        /// </summary>
        public void Dispose() { clientSide.Close(); serverSide.Close(); }

        [Fact]
        public void EveryPacketTypeCrossesAndRaisesItsEvent()
        {
            var player = new SP.玩家物件 { 玩家id = Guid.NewGuid(), 玩家名稱 = "阿明", 玩家屬性清單 = new[] { new SP.玩家物件.屬性 { 屬性名稱 = "力量", 數值 = 5 } } };
            var task = new SP.任務 { 任務id = Guid.NewGuid(), 任務編號 = 7, 任務名稱 = "送信", 發布時間 = 634000000000000000, 任務描述 = "d", 獎勵清單 = new[] { "金幣 10" }, 流程清單 = new[] { new SP.任務流程 { 排序 = 0, 類型 = "跑點", 流程名稱 = "a", 流程內容 = "b" } } };
            object[] toServer = { new CP.Check_User { 帳號 = "u", 密碼 = "p" }, new CP.Create_User { 玩家名稱 = "n" }, new CP.Update_LatLng { NowLat = 25.1, NowLng = 121.5 },
                new CP.Select_Player { 玩家id = Guid.NewGuid(), NowLat = 1, NowLng = 2 }, new CP.Del_User { 玩家id = Guid.NewGuid() }, new CP.Get_PostTask { 開始索引 = 3, 任務數量 = 4 },
                new CP.Get_TaskData { 任務id = Guid.NewGuid() }, new CP.Sign_Task { 任務id = Guid.NewGuid() }, new CP.Get_SignTask(), new CP.Get_PlayerData(), new CP.Mining { NowLat = 1, NowLng = 2 } };
            object[] toClient = { new SP.re_Check_User { isLogined = true, playlist = new[] { player } }, new SP.re_Create_User { isCanCreat = true, playlist = new[] { player } },
                new SP.Update_Map_Object { Map_Object = new[] { new SP.地圖物件 { 物件id = Guid.NewGuid(), 名稱 = "樹", X = 10, Y = 20, Width = 30, Height = 40 } },
                    Locations = new[] { new SP.一般地點 { 名稱 = "站", is任務地點 = true } }, Players = new[] { new SP.玩家 { 名稱 = "p" } } },
                new SP.re_PostTask { 開始索引 = 0, 總任務數量 = 1, 任務清單 = new[] { task } }, new SP.re_TaskData { 任務 = task },
                new SP.re_SignTask { 接受任務清單 = new[] { new SP.接收任務 { 任務編號 = 7, 任務名稱 = "送信" } } }, new SP.ServerMsg { Msg = "hi" },
                new SP.Update_Player { Player = player }, new SP.preload_Img { 圖片id = new[] { Guid.NewGuid() } },
                new SP.play_Music { Music = SP.play_Music.MusicStyle.完成任務 }, new SP.re_Mining { hasItem = true } };

            // All packets are sent before any is read, so the reader has to keep each packet apart
            // while several sit in the socket at once.
            foreach (var packet in toServer) client.Send(packet);
            foreach (var packet in toServer)
                Assert.Equal(TransferProtocolXml(packet), TransferProtocolXml(server.Read()));
            foreach (var packet in toClient) server.Send(packet);
            foreach (var packet in toClient)
                Assert.Equal(TransferProtocolXml(packet), TransferProtocolXml(client.Read()));

            var expected = new List<string>();
            foreach (var packet in toServer) expected.Add(packet.GetType().Name);
            foreach (var packet in toClient) expected.Add(packet.GetType().Name);
            // expected holds the toServer names and then the toClient names, so raised must hold
            // exactly one name per packet, in the order they were sent and read.
            Assert.Equal(expected, raised);
        }

        /// <summary>
        /// The serializer is built for the packet's runtime type, so each packet's own fields are
        /// written.
        /// </summary>
        static string TransferProtocolXml(object packet)
        {
            var writer = new StringWriter();
            new System.Xml.Serialization.XmlSerializer(packet.GetType()).Serialize(writer, packet);
            return writer.ToString();
        }

        [Fact]
        public void UnknownTypeAndBadXmlAreReportedAndReadGoesOn()
        {
            var errors = new List<string>();
            server.debug_Error_Msg += errors.Add;
            var raw = new StreamWriter(clientSide.GetStream());
            // Each raw packet is a type-name line followed by a line of XML: first an unknown
            // type, then a Check_User whose XML is cut off, both ahead of two good packets.
            raw.Write("myProtocol.ClientPacket.No_Such_Packet\n<x/>\n");
            raw.Write("myProtocol.ClientPacket.Check_User\n<Check_User><帳號>broken\n");
            raw.Flush();
            client.Send(new CP.Create_User { 玩家名稱 = "n" });
            client.Send(new CP.Check_User { 帳號 = "good" });

            // The bad XML's type is dropped with it, so the next packet is read whatever its type.
            Assert.IsType<CP.Create_User>(server.Read());
            var read = Assert.IsType<CP.Check_User>(server.Read());
            Assert.Equal("good", read.帳號);
            // Each of the two bad packets must be reported through debug_Error_Msg with its own
            // error code.
            Assert.Contains(errors, e => e.Contains("ErrorNo(0001)"));
            Assert.Contains(errors, e => e.Contains("ErrorNo(0002)"));
            // The bad packets raise no events; only the two good ones are recorded.
            Assert.Equal(new[] { "Create_User", "Check_User" }, raised);

            // The other end closes after a type line: Read ends instead of reading the end for ever.
            raw.Write("myProtocol.ClientPacket.Check_User\n");
            raw.Flush();
            clientSide.Close();
            // Read runs on another task, so a Read that never returns fails the five-second Wait
            // instead of hanging the test run.
            var end = Task.Run(() => Assert.Throws<EndOfStreamException>(() => server.Read()));
            Assert.True(end.Wait(5000), "Read spins at the end of the stream");
        }

        // The client's own copy of the protocol (GPSProject1) reads on the same way.
        [Fact]
        public void ClientCopyDropsBadXmlWithItsTypeAndEndsAtTheEndOfTheStream()
        {
            // Both ends here use the client alias types on the same sockets; the Client and Server
            // made by the constructor are not read in this test.
            var copy = new client::myProtocol.Client(clientSide.GetStream());
            var peer = new client::myProtocol.Server(serverSide.GetStream());
            var raw = new StreamWriter(serverSide.GetStream());
            // The broken re_Check_User comes first, so reading the ServerMsg next shows that the
            // bad XML's type was dropped with it and not applied to the following line.
            raw.Write("myProtocol.ServerPacket.re_Check_User\n<re_Check_User><isLogined>broken\n");
            raw.Flush();
            peer.Send(new client::myProtocol.ServerPacket.ServerMsg { Msg = "hi" });
            peer.Send(new client::myProtocol.ServerPacket.re_Check_User { isLogined = true });
            Assert.Equal("hi", Assert.IsType<client::myProtocol.ServerPacket.ServerMsg>(copy.Read()).Msg);
            Assert.IsType<client::myProtocol.ServerPacket.re_Check_User>(copy.Read());

            raw.Write("myProtocol.ServerPacket.ServerMsg\n");
            raw.Flush();
            serverSide.Close();
            // ThrowsAny accepts any exception type, so this copy only has to stop at the end of
            // the stream, not throw EndOfStreamException in particular.
            var end = Task.Run(() => Assert.ThrowsAny<Exception>(() => copy.Read()));
            Assert.True(end.Wait(5000), "Read spins at the end of the stream");
        }
    }
}
