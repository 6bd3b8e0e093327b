/*
 * Carries a current latitude and longitude as two doubles; left unset, each stays 0, which is a
 * real place on the equator.
 */
namespace myProtocol.ClientPacket
{
    public class Mining
    {
        private double _NowLat;
        private double _NowLng;
        public double NowLat
        {
            get { return _NowLat; }
            set { _NowLat = value; }
        }
        public double NowLng
        {
            get { return _NowLng; }
            set { _NowLng = value; }
        }
    }
}
