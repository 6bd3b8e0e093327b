/*
 * Server side of the packet protocol, mirroring Client. It reads request packets from its Stream,
 * dispatches each to the handler registered for its exact type, and writes reply packets back.
 * Stream has to be set before Read or Send. Read blocks until a packet arrives and runs handlers
 * on the calling thread, so a handler can answer through sender.Send on the same connection.
 */
using System.IO;
using System.Xml.Serialization;
using myProtocol.ClientPacket;
using myProtocol.ServerPacket;

namespace myProtocol
{
    public class Server : TransferProtocol
    {        
        /// <summary>
        /// Handler signature: the Server that read the packet, so replies go to the same Stream,
        /// and the packet cast to its type.
        /// </summary>
        public delegate void PacketHandler<T>(Server sender, T packet);

        /// <summary>
        /// Private delegates behind the e_ events, one per request type; each is null until
        /// something subscribes.
        /// </summary>
        PacketHandler<Check_User> checkUserHandler;
        PacketHandler<Create_User> createUserHandler;
        PacketHandler<Update_LatLng> updateLatLngHandler;

        PacketHandler<Select_Player> selectPlayerHandler;        
        PacketHandler<Del_User> delUserHandler;        

        PacketHandler<Get_PostTask> getPostTaskHandler;
        PacketHandler<Get_TaskData> getTaskDataHandler;

        PacketHandler<Sign_Task> signTaskHandler;
        PacketHandler<Get_SignTask> getSignTaskHandler;

        PacketHandler<Get_PlayerData> getPlayerDataHandler;        
        PacketHandler<Mining> miningHandler;

        /// <summary>
        /// Uses type equality rather than is-a, so only the exact T matches. A match with no
        /// handler still returns true and stops the chain in Read.
        /// </summary>
        private bool Check_Packet<T>(object obj, PacketHandler<T> packet_event)
        {
            if (obj.GetType() ==typeof(T))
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
        /// Leaves Stream null until the property is assigned.
        /// </summary>
        public Server()
            : base()
        {
        }
        public Server(Stream Stream)
            : base()
        {
            this.Stream = Stream;
        }
        /// <summary>
        /// Whichever check matches first runs its handler; the packet is returned in every case,
        /// including types with no check here.
        /// </summary>
        public object Read()
        {            
            object pac = Receive(Stream);
            if (Check_Packet(pac, checkUserHandler)) { }
            else if (Check_Packet(pac, createUserHandler)) { }
            else if (Check_Packet(pac, updateLatLngHandler)) { }            

            else if (Check_Packet(pac, selectPlayerHandler)) { }           
            else if (Check_Packet(pac, delUserHandler)) { }                       

            else if (Check_Packet(pac, getPostTaskHandler)) { }
            else if (Check_Packet(pac, getTaskDataHandler)) { }

            else if (Check_Packet(pac, signTaskHandler)) { }
            else if (Check_Packet(pac, getSignTaskHandler)) { }
            
            else if (Check_Packet(pac, getPlayerDataHandler)) { }            
            else if (Check_Packet(pac, miningHandler)) { }

            return pac;
        }
        /// <summary>
        /// Custom accessors store subscribers in the private fields so the Check_Packet calls in
        /// Read can invoke them directly.
        /// </summary>
        public event PacketHandler<Check_User> e_Check_User
        {
            add { checkUserHandler += value; }
            remove { checkUserHandler -= value; }
        }
        public event PacketHandler<Create_User> e_Create_User
        {
            add { createUserHandler += value; }
            remove { createUserHandler -= value; }
        }
        public event PacketHandler<Update_LatLng> e_Update_LatLng
        {
            add { updateLatLngHandler += value; }
            remove { updateLatLngHandler -= value; }
        }

        public event PacketHandler<Select_Player> e_Select_Player
        {
            add { selectPlayerHandler += value; }
            remove { selectPlayerHandler -= value; }
        }
        public event PacketHandler<Del_User> e_Del_User
        {
            add { delUserHandler += value; }
            remove { delUserHandler -= value; }
        }

        public event PacketHandler<Get_PostTask> e_Get_PostTask
        {
            add { getPostTaskHandler += value; }
            remove { getPostTaskHandler -= value; }
        }
        public event PacketHandler<Get_TaskData> e_Get_TaskData
        {
            add { getTaskDataHandler += value; }
            remove { getTaskDataHandler -= value; }
        }

        public event PacketHandler<Sign_Task> e_Sign_Task
        {
            add { signTaskHandler += value; }
            remove { signTaskHandler -= value; }
        }
        public event PacketHandler<Get_SignTask> e_Get_SignTask
        {
            add { getSignTaskHandler += value; }
            remove { getSignTaskHandler -= value; }
        }

        public event PacketHandler<Get_PlayerData> e_Get_PlayerData
        {
            add { getPlayerDataHandler += value; }
            remove { getPlayerDataHandler -= value; }
        }
        public event PacketHandler<Mining> e_Mining
        {
            add { miningHandler += value; }
            remove { miningHandler -= value; }
        }

        /// <summary>
        /// Typed overloads for the reply packets; each, like Send(object), writes the type line and
        /// the XML line to Stream through the base class.
        /// </summary>
        public void Send(re_Check_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(re_Create_User packet)
        {
            Send(Stream, packet);
        }

        public void Send(Update_Map_Object packet)
        {
            Send(Stream, packet);
        }

        public void Send(re_PostTask packet)
        {
            Send(Stream, packet);
        }
        public void Send(re_TaskData packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerMsg packet)
        {
            Send(Stream, packet);
        }

        public void Send(Update_Player packet)
        {
            Send(Stream, packet);
        }
        public void Send(preload_Img packet)
        {
            Send(Stream, packet);
        }
        public void Send(re_Mining packet)
        {
            Send(Stream, packet);
        }
        public void Send(play_Music packet)
        {
            Send(Stream, packet);
        }

        /// <summary>
        /// Any other object is also accepted; Receive on the far side only builds it if its type is
        /// in one of the two packet namespaces.
        /// </summary>
        public void Send(object packet)
        {
            Send(Stream, packet);
        }
    }
}
