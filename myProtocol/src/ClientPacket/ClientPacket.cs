/*
 * Defines the request bodies the client sends. Each one travels as the XML form of its public
 * read-write properties, on the line after the class's full name, which Receive uses to find the
 * type.
 */
using System;

namespace myProtocol.ClientPacket
{
    public class Select_Player
    {
        private Guid _玩家id;
        private double _NowLat;
        private double _NowLng;
        /// <summary>
        /// XmlSerializer writes only public properties that have both get and set, so each private
        /// field reaches the wire through its property. The element name is the property name as
        /// written, so renaming a property changes the XML that both ends must agree on.
        /// </summary>
        public Guid 玩家id
        {
            get { return _玩家id; }
            set { _玩家id = value; }
        }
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
    public class Update_LatLng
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
    public class Check_User
    {
        private string _帳號;
        private string _密碼;
        public string 帳號
        {
            get { return _帳號; }
            set { _帳號 = value; }
        }
        public string 密碼
        {
            get { return _密碼; }
            set { _密碼 = value; }
        }
    }

    public class Create_User
    {
        private string _玩家名稱;
        public string 玩家名稱
        {
            get { return _玩家名稱; }
            set { _玩家名稱 = value; }
        }
    }
    public class Del_User
    {
        private Guid _玩家id;
        public Guid 玩家id
        {
            get { return _玩家id; }
            set { _玩家id = value; }
        }
    }
    public class Get_PostTask
    {
        private int _開始索引;
        private int _任務數量;
        public int 開始索引
        {
            get { return _開始索引; }
            set { _開始索引 = value; }
        }
        public int 任務數量
        {
            get { return _任務數量; }
            set { _任務數量 = value; }
        }
    }
    /// <summary>
    /// Has no members and serializes to an empty root element, so its type-name line is the whole
    /// request.
    /// </summary>
    public class Get_SignTask
    {
    }
}
