/*
 * Request packet with just the current latitude and longitude, each a double serialized as its own
 * element.
 */
namespace myProtocol.ClientPacket
{    
    public class Update_LatLng
    {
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
