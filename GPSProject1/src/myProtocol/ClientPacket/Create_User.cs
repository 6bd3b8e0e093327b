/*
 * Request packet with one string, 玩家名稱, serialized as a single XML element.
 */
namespace myProtocol.ClientPacket
{
    public class Create_User	//創造玩家
    {
        string 玩家名稱_;
        public string 玩家名稱
        {
            set { this.玩家名稱_ = value; }
            get { return this.玩家名稱_; }
        }
    }
}
