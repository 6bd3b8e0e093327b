/*
 * Request packet with two int properties, 開始索引 and 任務數量, each written as an XML element when sent.
 */
namespace myProtocol.ClientPacket
{
    public class Get_PostTask
    {
        int 開始索引_;
		public int 開始索引
        {
            set { this.開始索引_ = value; }
            get { return this.開始索引_; }
        }
        int 任務數量_;
        public int 任務數量
        {
            set { this.任務數量_ = value; }
            get { return this.任務數量_; }
        }
    }
}
