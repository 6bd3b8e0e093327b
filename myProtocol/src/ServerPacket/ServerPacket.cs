/*
 * Defines the reply and notification bodies the server sends. Each is carried as XML of its public
 * read-write properties, with its full type name on the line before it.
 */
using System;

namespace myProtocol.ServerPacket
{
    /// <summary>
    /// The property is named Msg, so the XML element is Msg even though the backing field is
    /// _Message.
    /// </summary>
    public class ServerMsg
    {
        string _Message;

        public string Msg
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }

    /// <summary>
    /// Answers a Check_User request: isLogined carries the outcome, and playlist carries an array
    /// of 玩家物件 entries.
    /// </summary>
    public class re_Check_User
    {
        private bool _isLogined;
        private 玩家物件[] _playlist;

        public bool isLogined
        {
            get { return _isLogined; }
            set { _isLogined = value; }
        }
        public 玩家物件[] playlist
        {
            get { return _playlist; }
            set { _playlist = value; }
        }
    }

    /// <summary>
    /// Travels as nested data inside re_Check_User rather than as a packet with its own type line.
    /// Its 屬性 array is written as one child element per entry.
    /// </summary>
    public class 玩家物件
    {
        private Guid _玩家id;
        private string _玩家名稱;
        private Guid _圖片id;
        private 屬性[] _玩家屬性清單;

        public Guid 玩家id
        {
            get { return _玩家id; }
            set { _玩家id = value; }
        }
        public string 玩家名稱
        {
            get { return _玩家名稱; }
            set { _玩家名稱 = value; }
        }
        public Guid 圖片id
        {
            get { return _圖片id; }
            set { _圖片id = value; }
        }
        public 屬性[] 玩家屬性清單
        {
            get { return _玩家屬性清單; }
            set { _玩家屬性清單 = value; }
        }
        public class 屬性
        {
            private string _屬性名稱;
            private int _數值;
            public string 屬性名稱
            {
                get { return _屬性名稱; }
                set { _屬性名稱 = value; }
            }
            public int 數值
            {
                get { return _數值; }
                set { _數值 = value; }
            }
        }
    }

    public class preload_Img
    {
        private Guid[] _圖片id;

        public Guid[] 圖片id
        {
            get { return _圖片id; }
            set { _圖片id = value; }
        }
    }

    public class re_Mining
    {
        private bool _hasItem;
        private Guid _地圖物件id;

        public bool hasItem
        {
            get { return _hasItem; }
            set { _hasItem = value; }
        }
        public Guid 地圖物件id
        {
            get { return _地圖物件id; }
            set { _地圖物件id = value; }
        }
    }

    public class play_Music
    {
        private MusicStyle _Music;
        /// <summary>
        /// XmlSerializer writes the enum member's name rather than its number, so both ends must
        /// use the same names for 到達任務地點 and 完成任務.
        /// </summary>
        public enum MusicStyle
        {
            到達任務地點, 完成任務
        }

        public MusicStyle Music
        {
            get { return _Music; }
            set { _Music = value; }
        }
    }
}
