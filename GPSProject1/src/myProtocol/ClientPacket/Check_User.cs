/*
 * Request packet carrying two strings, 帳號 and 密碼, which XmlSerializer writes as elements through
 * the public properties.
 */
namespace myProtocol.ClientPacket
{
    public class Check_User	//使用者登入帳密
    {
        string 帳號_ ;
		public string 帳號
        {
            set { this.帳號_ = value; }
            get { return this.帳號_; }
        }
        string 密碼_;
        public string 密碼
        {
            set { this.密碼_ = value; }
            get { return this.密碼_; }
        }
    }
}
