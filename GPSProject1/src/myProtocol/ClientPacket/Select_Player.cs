/*
 * Request packet pairing a player Guid with the current latitude and longitude as doubles. All
 * three public read-write properties are written as XML elements when the packet is sent.
 */
using System; 

namespace myProtocol.ClientPacket
{    
    public class Select_Player		//選擇玩家
    {
        Guid 玩家id_;
        public  Guid 玩家id
        {
            set { this.玩家id_ = value; }
            get { return this.玩家id_; }
        }
        double NowLat_;
        public double NowLat
        {
            set { this.NowLat_ = value; }
            get { return this.NowLat_; }
        }
        double NowLng_;
        public double NowLng
        {
            set { this.NowLng_ = value; }
            get { return this.NowLng_; }
        }
    }
}
