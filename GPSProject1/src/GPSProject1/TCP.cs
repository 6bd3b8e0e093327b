/*
 * Client side of the server link. Start opens a TCP socket, wraps it in a myProtocol.Client and
 * subscribes one handler per server packet type. ReStartConnect tears down the threads and the
 * socket, then starts GV.form1.ConnectServerLoop on a background thread. Handlers move the scene
 * along: a successful re_Check_User switches to InputPlayerName, and the first Update_Map_Object
 * in that state builds the object dictionaries and switches to Scene1. Later map updates go to
 * Scene1.me. Handlers that fill WinForms controls go through GV.form1.Invoke so that the work runs
 * on the form's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Media;
using System.Threading;
using System.Net;
using myProtocol;
using myProtocol.ServerPacket;

namespace GPSProject1
{
    public class TCP
    {

        /// <summary>
        /// Status line drawn 60 px from the top, written by Start, CloseSocket, the login reply and
        /// GameMenu.
        /// </summary>
        public FontText networkText = null;
        private Socket socket = null;
        private IPEndPoint ipep = null;

        /// <summary>
        /// Non-null only from a successful Start until CloseSocket; GameMenu sends login packets
        /// only while it is set.
        /// </summary>
        public myProtocol.Client server = null;

        /// <summary>
        /// Replaced by both the login reply and the create-player reply.
        /// </summary>
        public 玩家物件[] playerObjectList = null;

        public 玩家物件 usePlayer = null;

        /// <summary>
        /// All three are keyed by 物件id and built once, when the map packet arrives in the
        /// InputPlayerName state.
        /// </summary>
        public Dictionary<Guid, myProtocol.ServerPacket.地圖物件> mapObjList = null;
        public Dictionary<Guid, myProtocol.ServerPacket.一般地點> placeList = null;
        public Dictionary<Guid, myProtocol.ServerPacket.玩家> playerList = null;

        public TCP()
        {
            networkText = new FontText("", 12, new RectangleF(0, 60, GV.ScaleWidth, 20), Color.White, true);

        }
        /// <summary>
        /// Stops the receive thread and the connect thread, then closes the socket, and only then
        /// starts a new connect thread, so the new loop starts with no socket. Marked background so
        /// it does not keep the process alive.
        /// </summary>
        public void ReStartConnect()
        {
            if (GV.form1.RxThread != null)
            {
                GV.form1.RxThread.Abort();
                GV.form1.RxThread = null;
            }
            if (GV.form1.connectThread != null)
            {
                GV.form1.connectThread.Abort();
                GV.form1.connectThread = null;
            }

            GV.tcp.CloseSocket();

            GV.form1.connectThread = new Thread(new ThreadStart(GV.form1.ConnectServerLoop));
            GV.form1.connectThread.IsBackground = true;
            GV.form1.connectThread.Start();
        }

        /// <summary>
        /// Returns false with the socket closed when Connect throws. On success it builds a new
        /// Client over a NetworkStream, and because that Client is new each time, every handler is
        /// subscribed again.
        /// </summary>
        public bool Start(IPAddress IP, int port)
        {
            ipep = new IPEndPoint(IP, port);
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(ipep);
            }
            catch
            {
                socket.Close();
                // The failure text is written only while the scene state is Scene1.
                if (GDI.currentSceneState == GDI.SceneState.Scene1)
                {
                    if (networkText != null)
                    {
                        networkText.message = "無法連接Server";
                    }
                }

                return false;
            }
            server = new myProtocol.Client(new NetworkStream(socket));
            server.e_re_Check_User += new Client.PacketHandler<myProtocol.ServerPacket.re_Check_User>(server_e_re_Check_User);
            server.e_re_Create_User += new Client.PacketHandler<myProtocol.ServerPacket.re_Create_User>(server_e_re_Create_User);
            server.e_Update_Map_Object += new Client.PacketHandler<myProtocol.ServerPacket.Update_Map_Object>(server_e_Update_Map_Object);
            server.e_re_PostTask += new Client.PacketHandler<myProtocol.ServerPacket.re_PostTask>(server_e_re_PostTask);
            server.e_re_SignTask += new Client.PacketHandler<myProtocol.ServerPacket.re_SignTask>(server_e_re_SignTask);
            server.e_re_TaskData += new Client.PacketHandler<myProtocol.ServerPacket.re_TaskData>(server_e_re_TaskData);
            server.e_ServerMsg += new Client.PacketHandler<myProtocol.ServerPacket.ServerMsg>(server_e_ServerMsg);
            server.e_Update_Player += new Client.PacketHandler<myProtocol.ServerPacket.Update_Player>(server_e_Update_Player);
            server.e_preload_Img += new Client.PacketHandler<myProtocol.ServerPacket.preload_Img>(server_e_preload_Img);
            server.e_play_Music += new Client.PacketHandler<myProtocol.ServerPacket.play_Music>(server_e_play_Music);
            server.e_re_Mining += new Client.PacketHandler<myProtocol.ServerPacket.re_Mining>(server_e_re_Mining);

            networkText.message = "已連接到Server";
            return true;
        }
        /// <summary>
        /// Clears Scene1's mining flag; ignored when Scene1 is not loaded.
        /// </summary>
        void server_e_re_Mining(Client sender, myProtocol.ServerPacket.re_Mining packet)
        {
            if (Scene1.me != null)
            {
                Scene1.me.isMining = false;

            }
           

        }
        /// <summary>
        /// Two music styles map to sounds; any other style plays nothing.
        /// </summary>
        void server_e_play_Music(Client sender, myProtocol.ServerPacket.play_Music packet)
        {
            switch (packet.Music)
            {
                case play_Music.MusicStyle.到達任務地點:
                    GV.PlaySounds(GV.Sounds.吃到東西);
                    break;
                case play_Music.MusicStyle.完成任務:
                    GV.PlaySounds(GV.Sounds.任務完成);
                    break;
                default:
                    break;
            }

        }

        void server_e_preload_Img(Client sender, myProtocol.ServerPacket.preload_Img packet)
        {

            // An empty id array starts nothing; otherwise one Scene1.AsyImageThread is created per
            // id, and the objects are not kept here.
            if (packet.圖片id.Length > 0)
            {
                foreach (Guid guid in packet.圖片id)
                {
                    new Scene1.AsyImageThread(guid);
                }
            }
        }
        /// <summary>
        /// Lets three handlers share Agent_PacketMethod through Invoke, passing which sidebar list
        /// view to fill.
        /// </summary>
        private delegate void AgentPacket(SiderBar.siderBarTexts siderBarTextItem, object obj);

        private void server_e_Update_Player(Client sender, myProtocol.ServerPacket.Update_Player packet)
        {
            GV.form1.Invoke(new AgentPacket(Agent_PacketMethod), SiderBar.siderBarTexts.attrib, packet);

        }

        /// <summary>
        /// Keeps a two-line history. The first distinct message goes to lastText; each later one
        /// moves communicationText up into lastText and takes its place. For A, B, C this gives
        /// lastText A with no current line, then A/B, then B/C. Repeating the last message only
        /// makes the box visible again.
        /// </summary>
        private void server_e_ServerMsg(Client sender, myProtocol.ServerPacket.ServerMsg packet)
        {
            if (SiderBar.me != null)
            {
                SiderBar.me._message = packet.Msg;
                SiderBar.me.textBoxObj.visible = true;

                if (SiderBar.me._message != SiderBar.me._lastMessage)
                {
                    if (SiderBar.me.lastText.message == "")
                    {
                        SiderBar.me.lastText.message = SiderBar.me._message;
                    }
                    else
                    {
                        if(SiderBar.me.communicationText.message!="")
                            SiderBar.me.lastText.message = SiderBar.me.communicationText.message;

                        SiderBar.me.communicationText.message = SiderBar.me._message;
                    }
                    SiderBar.me._lastMessage = SiderBar.me._message;
                }
            }
        }

        private delegate void Agent();

        /// <summary>
        /// Builds one text on the form's thread: 發布時間 read as DateTime ticks, the name and the
        /// description, then each reward, then each step numbered from 排序 + 1 as "[1] [類型]
        /// 流程名稱：流程內容". The same text goes to both detail boxes.
        /// </summary>
        private void server_e_re_TaskData(Client sender, myProtocol.ServerPacket.re_TaskData packet)
        {
            GV.form1.Invoke(new Agent(
                    delegate()
                    {

                        string message;
                        message = "發佈時間：" + new DateTime(packet.任務.發布時間).ToShortDateString() + "任務名稱：" + packet.任務.任務名稱 +
                        "\r\n任務描述：" + packet.任務.任務描述 + "\r\n獎勵清單：";
                        foreach (string s in packet.任務.獎勵清單)
                        {
                            message += s + "\r\n　　";
                        }
                        foreach (任務流程 arg in packet.任務.流程清單)
                        {
                            message += "[" + (arg.排序 + 1) + "] [" + arg.類型 + "] " + arg.流程名稱 + "：" + arg.流程內容 + "\r\n　　";
                        }
                        SiderBar.me.myMissionDetail.Text = message;
                        SiderBar.me.allMissionDetail.Text = message;

                    }
                    )
                );
        }

        private void server_e_re_SignTask(Client sender, myProtocol.ServerPacket.re_SignTask packet)
        {

            GV.form1.Invoke(new AgentPacket(Agent_PacketMethod), SiderBar.siderBarTexts.myMission, packet);
        }

        private void server_e_re_PostTask(Client sender, myProtocol.ServerPacket.re_PostTask packet)
        {
            GV.form1.Invoke(new AgentPacket(Agent_PacketMethod), SiderBar.siderBarTexts.AllMission, packet);
        }
        /// <summary>
        /// Picks the branch by the packet's runtime type and casts the enum to an index into
        /// SiderBar.me.listView1. Each branch clears and refills that list between BeginUpdate and
        /// EndUpdate; any other type is ignored. SiderBar.me must be set.
        /// </summary>
        private void Agent_PacketMethod(SiderBar.siderBarTexts listViewIndex,object packet)
        {

            Type type = packet.GetType();
            int index = (int)listViewIndex;
            if (type == typeof(myProtocol.ServerPacket.re_PostTask))
            {
                var rePostTask = (myProtocol.ServerPacket.re_PostTask)packet;

                SiderBar.me.missionList = rePostTask.任務清單;
                // The label shows the 1-based start over the total, so 開始索引 0 with 總任務數量 25 reads
                // "1/25".
                SiderBar.me.issueMissionLabel1.Text = (rePostTask.開始索引 + 1) + "/" + rePostTask.總任務數量;
                SiderBar.me.listView1[index].BeginUpdate();
                SiderBar.me.listView1[index].Items.Clear();

                for (int i = 0; i < rePostTask.任務清單.GetLength(0); i++)
                {
                    ListViewItem li = new ListViewItem(rePostTask.任務清單[i].任務編號.ToString());
                    li.SubItems.Add(rePostTask.任務清單[i].任務名稱);
                    li.SubItems.Add(new DateTime(rePostTask.任務清單[i].發布時間).ToShortDateString());

                    SiderBar.me.listView1[index].Items.Add(li);
                }
                SiderBar.me.listView1[index].EndUpdate();

            }
            else if (type == typeof(myProtocol.ServerPacket.re_SignTask))
            {
                var reSignTask = (myProtocol.ServerPacket.re_SignTask)packet;
               
                
                
                SiderBar.me.acceptList = reSignTask.接受任務清單;

                SiderBar.me.listView1[index].BeginUpdate();
                SiderBar.me.listView1[index].Items.Clear();

                for (int i = 0; i < reSignTask.接受任務清單.GetLength(0); i++)
                {
                    ListViewItem li = new ListViewItem(reSignTask.接受任務清單[i].任務編號.ToString());
                    li.SubItems.Add(reSignTask.接受任務清單[i].任務名稱);
                    li.SubItems.Add(new DateTime(reSignTask.接受任務清單[i].發布時間).ToShortDateString());

                    SiderBar.me.listView1[index].Items.Add(li);
                }
                SiderBar.me.listView1[index].EndUpdate();

            }
                
            else if (type == typeof(myProtocol.ServerPacket.Update_Player))
            {
                var updatePlayer = (myProtocol.ServerPacket.Update_Player)packet;

                SiderBar.me.listView1[index].BeginUpdate();
                SiderBar.me.listView1[index].Items.Clear();
                foreach (玩家物件.屬性 arg in updatePlayer.Player.玩家屬性清單)
                {
                    string[] ss = { arg.屬性名稱, arg.數值.ToString() };

                    var lvi = new ListViewItem(ss);
                    SiderBar.me.listView1[index].Items.Add(lvi);

                }
                SiderBar.me.listView1[index].EndUpdate();

            }
        }
        /// <summary>
        /// On success it switches the scene state directly, not through Invoke, stores the player
        /// list and refreshes InputPlayerName through Invoke if that scene is loaded. On failure
        /// only the status text changes.
        /// </summary>
        private void server_e_re_Check_User(Client sender, myProtocol.ServerPacket.re_Check_User packet)
        {

            if (packet.isLogined)
            {
                networkText.message = "登入成功";
                GDI.currentSceneState = GDI.SceneState.InputPlayerName;
                SystemSounds.Asterisk.Play();
                playerObjectList = packet.playlist;

                if (InputPlayerName.me != null)
                {
                    GV.form1.Invoke(new Agent(AgentUserUpdate));
                }

            }
            else
            {
                networkText.message = "帳號或密碼錯誤!";
            }
        }

        /// <summary>
        /// Runs on the form's thread; InputPlayerName.me must be set, and the create-player handler
        /// calls this without checking it.
        /// </summary>
        private void AgentUserUpdate()
        {
            InputPlayerName.me.removePlayerButton();
            InputPlayerName.me.updateRoleEvent();
        }

        private void server_e_re_Create_User(Client sender, myProtocol.ServerPacket.re_Create_User packet)
        {

            if (packet.isCanCreat)
            {
                playerObjectList = packet.playlist;
                GV.form1.Invoke(new Agent(AgentUserUpdate));
            }
            else
            {
                MessageBox.Show("創造失敗");
            }

        }

        /// <summary>
        /// In Scene1 the packet is handed over through updatePacket and the isUpdate flag, and
        /// packets without Players are dropped. Before Scene1 only the InputPlayerName state
        /// reacts, by building the dictionaries and entering Scene1; any other state ignores the
        /// packet.
        /// </summary>
        private void server_e_Update_Map_Object(Client sender, myProtocol.ServerPacket.Update_Map_Object packet)
        {

            if (Scene1.me != null)
            {
                if (packet.Players != null)
                {
                    // The packet is stored before the flag is raised, so a set flag always has a
                    // packet behind it.
                    Scene1.me.updatePacket = packet;
                    Scene1.me.isUpdate = true;
                }
                
            }
            else
            {
               
                if (GDI.currentSceneState == GDI.SceneState.InputPlayerName)
                {

                    
                    // ToDictionary throws if two objects share one 物件id. A list the packet lacks
                    // starts empty.
                    this.mapObjList = (packet.Map_Object ?? new 地圖物件[0]).ToDictionary(a => a.物件id);
                    this.placeList = (packet.Locations ?? new 一般地點[0]).ToDictionary(a => a.物件id);
                    this.playerList = (packet.Players ?? new 玩家[0]).ToDictionary(a => a.物件id);

                    SystemSounds.Exclamation.Play();
                    // Switched only after the dictionaries are built, so Scene1 finds them filled.
                    GDI.currentSceneState = GDI.SceneState.Scene1;
                }
            }
        }

        /// <summary>
        /// server is cleared with the socket, so login is refused until the next connect; a
        /// Shutdown that throws, as on a socket that never connected, is shown and the socket is
        /// closed all the same.
        /// </summary>
        public void CloseSocket()
        {
            if (socket != null)
            {
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception e)
                {
                    networkText.message = e.Message;
                }
                socket.Close();
                socket = null;
                server = null;
                
            }
        }

  
    }
}
