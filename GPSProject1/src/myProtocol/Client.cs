/*
 * Client side of the packet protocol: it sends request packets over a shared Stream and reads
 * server packets from it, handing each to the handler registered for its exact type. Stream has to
 * be set, by constructor or property, before any Send or Read. Each Read blocks in Receive until a
 * whole packet arrives, then runs at most one handler before returning the packet. Handlers
 * therefore run on whichever thread calls Read.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using myProtocol.ClientPacket;
using myProtocol.ServerPacket;

namespace myProtocol
{
    public class Client : TransferProtocol
    {   
        public TransferProtocol TransferProtocol;
        /// <summary>
        /// Handler signature for received packets: the Client that read the packet and the packet
        /// already cast to its type.
        /// </summary>
        public delegate void PacketHandler<T>(Client sender, T packet);

        /// <summary>
        /// One delegate per server packet type; these back the e_ events below and are null until a
        /// handler is added.
        /// </summary>
        PacketHandler<re_Check_User> reCheckUserHandler;
        PacketHandler<re_Create_User> reCreateUserHandler;
        PacketHandler<Update_Map_Object> updateMapObjectHandler;
       
        PacketHandler<re_PostTask> rePostTaskHandler;
        PacketHandler<re_TaskData> reTaskDataHandler;        
        PacketHandler<re_SignTask> reSignTaskHandler;
        PacketHandler<ServerMsg> serverMsgHandler;

        PacketHandler<Update_Player> updatePlayerHandler;
        PacketHandler<preload_Img> preloadImgHandler;
        PacketHandler<play_Music> playMusicHandler;
        PacketHandler<re_Mining> reMiningHandler;

        /// <summary>
        /// Matches on the exact runtime type, so a subclass of T does not match. Returns true
        /// whenever the type matches, even with no handler attached, which ends the else-if chain
        /// in Read.
        /// </summary>
        private bool Check_Packet<T>(object obj, PacketHandler<T> packet_event)
        {
            if (obj.GetType() == typeof(T))
            {
                if (packet_event != null)
                    packet_event(this, (T)obj);
                return true;
            }
            return false;
        }
        
        Stream _stream;
        public Stream Stream 
        {
            get { return _stream; }
            set { _stream = value; }
        }
        
        /// <summary>
        /// Leaves Stream null; assign it before calling Read or Send.
        /// </summary>
        public Client()
            : base()
        {
        }
        public Client(Stream Stream)
            : base()
        {
            this.Stream = Stream;
        }
        /// <summary>
        /// Tries each packet type in turn; the first exact match runs its handler and stops the
        /// chain. A packet of any other type is returned without running a handler, so the caller
        /// can still inspect it.
        /// </summary>
        public object Read()
        {
            object obj = Receive(Stream);
            if (Check_Packet(obj, reCheckUserHandler)) { }
            else if (Check_Packet(obj, reCreateUserHandler)) { }
            else if (Check_Packet(obj, updateMapObjectHandler)) { }            
            
            else if (Check_Packet(obj, rePostTaskHandler)) { }
            else if (Check_Packet(obj, reTaskDataHandler)) { }            
            else if (Check_Packet(obj, reSignTaskHandler)) { }            
            else if (Check_Packet(obj, serverMsgHandler)) { }

            else if (Check_Packet(obj, updatePlayerHandler)) { }
            else if (Check_Packet(obj, preloadImgHandler)) { }
            else if (Check_Packet(obj, playMusicHandler)) { }
            else if (Check_Packet(obj, reMiningHandler)) { }
            return obj;
        }
        /// <summary>
        /// Each event has explicit add and remove accessors that combine into the private delegate
        /// field, which Check_Packet then invokes.
        /// </summary>
        public event PacketHandler<re_Check_User> e_re_Check_User
        {
            add { reCheckUserHandler += value; }
            remove { reCheckUserHandler -= value; }
        }
        public event PacketHandler<re_Create_User> e_re_Create_User
        {
            add { reCreateUserHandler += value; }
            remove { reCreateUserHandler -= value; }
        }
        public event PacketHandler<Update_Map_Object> e_Update_Map_Object
        {
            add { updateMapObjectHandler += value; }
            remove { updateMapObjectHandler -= value; }
        }
        

        public event PacketHandler<re_PostTask> e_re_PostTask
        {
            add { rePostTaskHandler += value; }
            remove { rePostTaskHandler -= value; }
        }
        public event PacketHandler<re_TaskData> e_re_TaskData
        {
            add { reTaskDataHandler += value; }
            remove { reTaskDataHandler -= value; }
        }
        public event PacketHandler<re_SignTask> e_re_SignTask
        {
            add { reSignTaskHandler += value; }
            remove { reSignTaskHandler -= value; }
        }
        public event PacketHandler<ServerMsg> e_ServerMsg
        {
            add { serverMsgHandler += value; }
            remove { serverMsgHandler -= value; }
        }

        public event PacketHandler<Update_Player> e_Update_Player
        {
            add { updatePlayerHandler += value; }
            remove { updatePlayerHandler -= value; }
        }
        public event PacketHandler<preload_Img> e_preload_Img
        {
            add { preloadImgHandler += value; }
            remove { preloadImgHandler -= value; }
        }
        public event PacketHandler<play_Music> e_play_Music
        {
            add { playMusicHandler += value; }
            remove { playMusicHandler -= value; }
        }
        public event PacketHandler<re_Mining> e_re_Mining
        {
            add { reMiningHandler += value; }
            remove { reMiningHandler -= value; }
        }

        /// <summary>
        /// The typed overloads limit at compile time which request packets a caller sends; each
        /// writes to Stream through the inherited Send, the same as Send(object).
        /// </summary>
        public void Send(Check_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(Create_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(Select_Player packet)
        {
            Send(Stream, packet);
        }
        public void Send(Update_LatLng packet)
        {
            Send(Stream, packet);
        }
        public void Send(Del_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(Get_PostTask packet)
        {
            Send(Stream, packet);
        }
        public void Send(Get_TaskData packet)
        {
            Send(Stream, packet);
        }
        public void Send(Sign_Task packet)
        {
            Send(Stream, packet);
        }
        public void Send(Get_SignTask packet)
        {
            Send(Stream, packet);
        }
        public void Send(Get_PlayerData packet)
        {
            Send(Stream, packet);
        }
        public void Send(Mining packet)
        {
            Send(Stream, packet);
        }
        /// <summary>
        /// Accepts any object. TransferProtocol.Send writes its type name and XML, and the
        /// receiving side only builds it if the type is in one of the two packet namespaces.
        /// </summary>
        public void Send(object packet)
        {
            Send(Stream, packet);
        }
    }
}
