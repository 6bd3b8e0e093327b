// Stand-in for the game server, which is not part of this project: a plain program that listens on
// 127.0.0.1 (appSettings Port) and runs one myProtocol.Server per connection. It answers every
// packet the client sends from in-memory state that those packets change: accounts from its
// settings, each account's characters with attributes, a few map objects, places (one a task place)
// and another player around the character, tasks with steps and rewards, and each character's
// accepted tasks. Positions go out as X, Y in the site's pixel space (latlng.getPoint, zoom 19).
// Unasked, it sends preload_Img when a character enters the map, and play_Music, a ServerMsg and
// re_Mining when a character comes near the task place.
// Start: mono GameServer.exe [port]
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using myProtocol;
using myProtocol.ClientPacket;
using myProtocol.ServerPacket;

static class GameServer
{
    static readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
    static readonly Dictionary<string, List<玩家物件>> characters = new Dictionary<string, List<玩家物件>>();
    static readonly Dictionary<Guid, List<任務>> accepted = new Dictionary<Guid, List<任務>>();
    static readonly Guid[] imageIds = ConfigurationManager.AppSettings["ImageIds"].Split(',').Select(Guid.Parse).ToArray();
    static readonly List<任務> tasks = new List<任務>();

    static void Main(string[] args)
    {
        foreach (string pair in ConfigurationManager.AppSettings["Accounts"].Split(','))
        {
            string[] parts = pair.Split(':');
            passwords[parts[0]] = parts[1];
            characters[parts[0]] = new List<玩家物件> { NewCharacter("勇者" + parts[0]) };
        }
        for (int i = 1; i <= 12; i++)
            tasks.Add(new 任務
            {
                任務id = Guid.NewGuid(), 任務編號 = i, 任務名稱 = "任務" + i, 發布時間 = DateTime.Today.AddDays(-i).Ticks,
                任務描述 = "到任務地點" + i + "並帶回寶物", 獎勵清單 = new[] { "金幣 " + (i * 10), "經驗 " + (i * 5) },
                流程清單 = new[] { new 任務流程 { 排序 = 0, 類型 = "跑點", 流程名稱 = "出發", 流程內容 = "前往任務地點" }, new 任務流程 { 排序 = 1, 類型 = "撿物", 流程名稱 = "尋寶", 流程內容 = "挖出寶物" } }
            });
        int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("game server stand-in on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient connection = listener.AcceptTcpClient();
            new Thread(() => Serve(connection)) { IsBackground = true }.Start();
        }
    }

    static 玩家物件 NewCharacter(string name)
    {
        return new 玩家物件
        {
            玩家id = Guid.NewGuid(), 玩家名稱 = name, 圖片id = imageIds[0],
            玩家屬性清單 = new[] { new 玩家物件.屬性 { 屬性名稱 = "力量", 數值 = 10 }, new 玩家物件.屬性 { 屬性名稱 = "敏捷", 數值 = 8 }, new 玩家物件.屬性 { 屬性名稱 = "體力", 數值 = 12 } }
        };
    }

    static pixel Point(double lat, double lng)
    {
        return new latlng(lat, lng).getPoint();
    }

    /// <summary>One connection: who logged in, which character plays, and the map around it.</summary>
    class Session
    {
        public string account;
        public 玩家物件 player;
        public pixel start, position;
        public 玩家 other;
        public bool arrived;
    }

    static void Serve(TcpClient connection)
    {
        var server = new Server(connection.GetStream());
        var s = new Session();
        server.e_Check_User += (sender, p) =>
        {
            string password;
            bool ok = p.帳號 != null && passwords.TryGetValue(p.帳號, out password) && password == p.密碼;
            if (ok) s.account = p.帳號;
            sender.Send(new re_Check_User { isLogined = ok, playlist = ok ? characters[s.account].ToArray() : null });
        };
        server.e_Create_User += (sender, p) =>
        {
            List<玩家物件> list = characters[s.account];
            bool ok = !string.IsNullOrEmpty(p.玩家名稱) && list.Count < 5 && list.All(c => c.玩家名稱 != p.玩家名稱);
            if (ok) list.Add(NewCharacter(p.玩家名稱));
            sender.Send(new re_Create_User { isCanCreat = ok, playlist = list.ToArray() });
        };
        server.e_Del_User += (sender, p) =>
        {
            characters[s.account].RemoveAll(c => c.玩家id == p.玩家id);
            sender.Send(new re_Check_User { isLogined = true, playlist = characters[s.account].ToArray() });
        };
        server.e_Select_Player += (sender, p) =>
        {
            s.player = characters[s.account].First(c => c.玩家id == p.玩家id);
            s.start = s.position = Point(p.NowLat, p.NowLng);
            s.other = new 玩家 { 物件id = Guid.NewGuid(), 圖片id = imageIds[0], 名稱 = "路人", X = s.start.X - 60, Y = s.start.Y + 40, Width = 32, Height = 32 };
            if (!accepted.ContainsKey(s.player.玩家id)) accepted[s.player.玩家id] = new List<任務>();
            sender.Send(MapAround(s));
            sender.Send(new preload_Img { 圖片id = imageIds });
        };
        server.e_Update_LatLng += (sender, p) =>
        {
            s.position = Point(p.NowLat, p.NowLng);
            s.other.X += 8;
            // The task place lies 80 px east of where the character entered the map.
            bool arriving = !s.arrived && Math.Abs(s.position.X - (s.start.X + 80)) < 24 && Math.Abs(s.position.Y - s.start.Y) < 24;
            s.arrived |= arriving;
            sender.Send(MapAround(s));
            if (arriving)
            {
                sender.Send(new play_Music { Music = play_Music.MusicStyle.到達任務地點 });
                sender.Send(new ServerMsg { Msg = "到達任務地點" });
                sender.Send(new re_Mining { hasItem = false, 地圖物件id = Guid.Empty });
            }
        };
        server.e_Get_PostTask += (sender, p) =>
        {
            int count = p.任務數量 > 0 ? p.任務數量 : 10;
            sender.Send(new re_PostTask { 開始索引 = p.開始索引, 總任務數量 = tasks.Count, 任務清單 = tasks.Skip(p.開始索引).Take(count).ToArray() });
        };
        server.e_Get_TaskData += (sender, p) =>
        {
            sender.Send(new re_TaskData { 任務 = tasks.First(t => t.任務id == p.任務id) });
        };
        server.e_Sign_Task += (sender, p) =>
        {
            任務 task = tasks.First(t => t.任務id == p.任務id);
            List<任務> mine = accepted[s.player.玩家id];
            if (!mine.Contains(task)) mine.Add(task);
            sender.Send(new ServerMsg { Msg = "已接受" + task.任務名稱 });
            sender.Send(SignedTasks(s));
        };
        server.e_Get_SignTask += (sender, p) => sender.Send(SignedTasks(s));
        server.e_Get_PlayerData += (sender, p) => sender.Send(new Update_Player { Player = s.player });
        server.e_Mining += (sender, p) =>
        {
            sender.Send(new ServerMsg { Msg = "挖到了寶物" });
            sender.Send(new re_Mining { hasItem = true, 地圖物件id = Guid.Empty });
        };
        try
        {
            while (true)
                server.Read();
        }
        catch (Exception)
        {
            connection.Close();
        }
    }

    static re_SignTask SignedTasks(Session s)
    {
        return new re_SignTask { 接受任務清單 = accepted[s.player.玩家id].Select(t => new 接收任務 { 任務id = t.任務id, 任務編號 = t.任務編號, 任務名稱 = t.任務名稱, 發布時間 = t.發布時間 }).ToArray() };
    }

    /// <summary>The map objects, places and players around where the character entered the map.</summary>
    static Update_Map_Object MapAround(Session s)
    {
        int x = s.start.X, y = s.start.Y;
        var chest = new 地圖物件 { 物件id = new Guid(1, 0, 0, new byte[8]), 圖片id = imageIds[2], 名稱 = "寶箱", X = x - 40, Y = y - 80, Width = 32, Height = 32 };
        var station = new 一般地點 { 物件id = new Guid(3, 0, 0, new byte[8]), 圖片id = imageIds[1], 名稱 = "車站", X = x - 20, Y = y + 100, Width = 40, Height = 40 };
        return new Update_Map_Object
        {
            // Once the character has reached the task place, the place gives way to the treasure found there.
            Map_Object = s.arrived ? new[] { chest, new 地圖物件 { 物件id = new Guid(4, 0, 0, new byte[8]), 圖片id = imageIds[2], 名稱 = "寶物", X = x + 80, Y = y, Width = 32, Height = 32 } } : new[] { chest },
            Locations = s.arrived
                ? new[] { station }
                : new[] { new 一般地點 { 物件id = new Guid(2, 0, 0, new byte[8]), 圖片id = imageIds[1], 名稱 = "任務地點", X = x + 80, Y = y, Width = 40, Height = 40, is任務地點 = true }, station },
            Players = new[]
            {
                new 玩家 { 物件id = s.player.玩家id, 圖片id = s.player.圖片id, 名稱 = s.player.玩家名稱, X = s.position.X, Y = s.position.Y, Width = 32, Height = 32 },
                s.other
            }
        };
    }
}
