/*
 * Request packet naming one player by the Guid in 玩家id, which XmlSerializer writes as text.
 */
using System;

namespace myProtocol.ClientPacket
{
    
    public class Del_User		//刪除玩家
    {
        Guid 玩家id_ ;
		public Guid 玩家id
        {
            set { this.玩家id_ = value; }
            get { return this.玩家id_; }
        }        
    }
}
