/*
 * Wraps one stream for the client end of the link. Each Send overload passes its packet to the
 * inherited Send(Stream, object). Read takes one packet from the inherited Receive and raises the
 * event whose packet type matches it exactly. The Stream property is the only state these members
 * share, and it must be set before the first Read or Send. Handlers run inside Read, before Read
 * returns the same packet object.
 */
using System.IO;

namespace myProtocol
{
    public class Client : TransferProtocol
    {
        public TransferProtocol TransferProtocol;
        /// <summary>
        /// Handlers receive this Client as sender, so one handler can serve several clients and
        /// answer through sender.Send.
        /// </summary>
        public delegate void PacketHandler<T>(Client sender, T packet);
        #region event

        public event PacketHandler<ServerPacket.re_Check_User> e_re_Check_User;

        public event PacketHandler<ServerPacket.re_Create_User> e_re_Create_User;

        public event PacketHandler<ServerPacket.Update_Map_Object> e_Update_Map_Object;

        public event PacketHandler<ServerPacket.re_PostTask> e_re_PostTask;

        public event PacketHandler<ServerPacket.re_TaskData> e_re_TaskData;

        public event PacketHandler<ServerPacket.re_SignTask> e_re_SignTask;

        public event PacketHandler<ServerPacket.ServerMsg> e_ServerMsg;

        public event PacketHandler<ServerPacket.Update_Player> e_Update_Player;

        public event PacketHandler<ServerPacket.preload_Img> e_preload_Img;

        public event PacketHandler<ServerPacket.play_Music> e_play_Music;

        public event PacketHandler<ServerPacket.re_Mining> e_re_Mining;


        #endregion

        /// <summary>
        /// Leaves Stream null until the setter is used; until then the StreamWriter or StreamReader
        /// built over it throws ArgumentNullException.
        /// </summary>
        public Client() { }
        public Client(System.IO.Stream Stream)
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
        /// Compares exact runtime types, so a subclass of T would not match. It returns true once
        /// the type matches, even with no subscriber, and that is what ends the else-if chain in
        /// Read at the first match.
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
        /// Blocks in Receive until a whole packet is parsed, and throws EndOfStreamException once
        /// the server closes the stream. For example, a re_Mining packet fails the ten earlier
        /// tests, raises e_re_Mining on the last one, and is returned. A type from this assembly
        /// that is not in the list raises nothing and is only returned.
        /// </summary>
        public object Read()
        {
            object rpacket = Receive(Stream);
            if (Check_Packet<ServerPacket.re_Check_User>(rpacket, e_re_Check_User)) { }
            else if(Check_Packet<ServerPacket.re_Create_User>(rpacket, e_re_Create_User)) { }
            else if(Check_Packet<ServerPacket.Update_Map_Object>(rpacket, e_Update_Map_Object)) { }
            else if(Check_Packet<ServerPacket.re_PostTask>(rpacket, e_re_PostTask)) { }
            else if(Check_Packet<ServerPacket.re_TaskData>(rpacket, e_re_TaskData)) { }
            else if(Check_Packet<ServerPacket.re_SignTask>(rpacket, e_re_SignTask)) { }
            else if(Check_Packet<ServerPacket.ServerMsg>(rpacket, e_ServerMsg)) { }
            else if(Check_Packet<ServerPacket.Update_Player>(rpacket, e_Update_Player)) { }
            else if(Check_Packet<ServerPacket.preload_Img>(rpacket, e_preload_Img)) { }
            else if(Check_Packet<ServerPacket.play_Music>(rpacket, e_play_Music)) { }
            else if(Check_Packet<ServerPacket.re_Mining>(rpacket, e_re_Mining)) { }
            return rpacket;
        }



        /// <summary>
        /// Typed overloads only narrow what callers may pass; the text written comes from the
        /// packet's runtime type, so it equals what Send(object) would write.
        /// </summary>
        public void Send(ClientPacket.Check_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Create_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Select_Player packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Update_LatLng packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Del_User packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Get_PostTask packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Get_TaskData packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Sign_Task packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Get_SignTask packet)
        {
            Send(Stream, packet);
        }
        public void Send(ClientPacket.Get_PlayerData packet)
        {
            Send(Stream, packet);
        }

        public void Send(ClientPacket.Mining packet)
        {
            Send(Stream, packet);
        }

        //通用型發送,用來發送未指定的格式型送
        public void Send(object packet)
        {
            Send(Stream, packet);
        }

    }
    
}
