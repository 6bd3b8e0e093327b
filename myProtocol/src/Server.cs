/*
 * Mirrors the client wrapper for the server end of one stream. Read receives a client request
 * through the inherited Receive and raises the matching e_ event. The Send overloads push server
 * packets back out through the inherited Send(Stream, object). Because the inherited reader
 * follows this Stream, giving each client stream its own Server keeps that stream's buffered input
 * with its own reader.
 */
using System.IO;

namespace myProtocol
{
    public class Server : TransferProtocol
    {

        /// <summary>
        /// The sender argument is the Server whose Read raised the event, so a handler can reply on
        /// the same stream.
        /// </summary>
        public delegate void PacketHandler<T>(Server sender, T packet);

        #region event

        public event PacketHandler<ClientPacket.Check_User> e_Check_User;

        public event PacketHandler<ClientPacket.Create_User> e_Create_User;

        public event PacketHandler<ClientPacket.Update_LatLng> e_Update_LatLng;

        public event PacketHandler<ClientPacket.Select_Player> e_Select_Player;

        public event PacketHandler<ClientPacket.Del_User> e_Del_User;

        public event PacketHandler<ClientPacket.Get_PostTask> e_Get_PostTask;

        public event PacketHandler<ClientPacket.Get_TaskData> e_Get_TaskData;

        public event PacketHandler<ClientPacket.Sign_Task> e_Sign_Task;

        public event PacketHandler<ClientPacket.Get_SignTask> e_Get_SignTask;

        public event PacketHandler<ClientPacket.Get_PlayerData> e_Get_PlayerData;

        public event PacketHandler<ClientPacket.Mining> e_Mining;

        #endregion

        public Server() { }
        /// <summary>
        /// Binds the wrapper to a stream; the parameterless form leaves Stream null until the
        /// setter is used.
        /// </summary>
        public Server(System.IO.Stream Stream)
        {
            this.Stream = Stream;
        }

        Stream _Stream;

        public Stream Stream
        {
            get { return _Stream; }
            set { _Stream = value; }
        }

        /// <summary>
        /// Matches by exact runtime type and reports a match even when the event has no handlers,
        /// so a request nobody handles still stops the search.
        /// </summary>
        bool Check_Packet<T>(object obj, PacketHandler<T> packet_event)
        {
            if (obj.GetType() == typeof(T))
            {
                if (packet_event != null)
                    packet_event(this, (T)obj);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries the request types in a fixed order, stops at the first exact match, and then
        /// returns the packet whatever happened. For example, a Del_User request fails the first
        /// four tests, raises e_Del_User on the fifth, and is returned. A type from this assembly
        /// that is not in the list raises nothing and is only returned.
        /// </summary>
        public object Read()
        {
            object rpacket = Receive(Stream);
            if (Check_Packet<ClientPacket.Check_User>(rpacket, e_Check_User)) { }
            else if (Check_Packet<ClientPacket.Create_User>(rpacket, e_Create_User)) { }
            else if (Check_Packet<ClientPacket.Update_LatLng>(rpacket, e_Update_LatLng)) { }
            else if (Check_Packet<ClientPacket.Select_Player>(rpacket, e_Select_Player)) { }
            else if (Check_Packet<ClientPacket.Del_User>(rpacket, e_Del_User)) { }
            else if (Check_Packet<ClientPacket.Get_PostTask>(rpacket, e_Get_PostTask)) { }
            else if (Check_Packet<ClientPacket.Get_TaskData>(rpacket, e_Get_TaskData)) { }
            else if (Check_Packet<ClientPacket.Sign_Task>(rpacket, e_Sign_Task)) { }
            else if (Check_Packet<ClientPacket.Get_SignTask>(rpacket, e_Get_SignTask)) { }
            else if (Check_Packet<ClientPacket.Get_PlayerData>(rpacket, e_Get_PlayerData)) { }
            else if (Check_Packet<ClientPacket.Mining>(rpacket, e_Mining)) { }
            return rpacket;
        }




        public void Send(ServerPacket.re_Check_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.re_Create_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.Update_Map_Object packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.re_PostTask packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.re_TaskData packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.ServerMsg packet)
        {
            Send(Stream, packet);

        }
        public void Send(ServerPacket.Update_Player packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.preload_Img packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.re_Mining packet)
        {
            Send(Stream, packet);
        }
        public void Send(ServerPacket.play_Music packet)
        {
            Send(Stream, packet);
        }
        /// <summary>
        /// Covers packets without a typed overload, such as re_SignTask. What goes out depends only
        /// on the runtime type, so it is written exactly as a typed overload would write it.
        /// </summary>
        public void Send(object packet)
        {
            Send(Stream, packet);
        }
    }
}
