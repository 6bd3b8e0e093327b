/*
 * Server-to-client packet classes, each only a bag of get/set properties with no checks, so any
 * rule about their contents lies with the code that fills them. Map things share one base, 地圖物件,
 * holding id, image id, name, position and size; 一般地點 adds a task-place flag and 玩家 adds nothing,
 * so code written for the base handles all three. re_PostTask pages a task list with a start index
 * and a total, while re_SignTask sends slimmer 接收任務 summaries instead of full 任務 objects. Arrays
 * and strings stay null until set.
 */
using System;

namespace myProtocol.ServerPacket
{
    public class re_Create_User
    {
        /// <summary>
        /// The flag and the list are independent, so a refused creation can still come back with a
        /// character list.
        /// </summary>
        private bool _isCanCreat;
        private 玩家物件[] _playlist;

        public bool isCanCreat
        {
            get { return _isCanCreat; }
            set { _isCanCreat = value; }
        }
        public 玩家物件[] playlist
        {
            get { return _playlist; }
            set { _playlist = value; }
        }
    }

    /// <summary>
    /// A null array means that kind of object is not part of this update.
    /// </summary>
    public class Update_Map_Object
    {
        /// <summary>
        /// Typed as 地圖物件[], this array can also hold 一般地點 and 玩家 instances; whether a serializer
        /// keeps the derived type is up to that serializer.
        /// </summary>
        private 地圖物件[] _Map_Object;
        private 一般地點[] _Locations;
        private 玩家[] _Players;

        public 地圖物件[] Map_Object
        {
            get { return _Map_Object; }
            set { _Map_Object = value; }
        }
        public 一般地點[] Locations
        {
            get { return _Locations; }
            set { _Locations = value; }
        }
        public 玩家[] Players
        {
            get { return _Players; }
            set { _Players = value; }
        }
    }

    /// <summary>
    /// X and Y are global pixels at zoom 19, as latlng.getPoint stores them.
    /// </summary>
    public class 地圖物件
    {
        private Guid _物件id;
        private Guid _圖片id;
        private string _名稱;
        private int _X;
        private int _Y;
        private int _Width;
        private int _Height;

        public Guid 物件id
        {
            get { return _物件id; }
            set { _物件id = value; }
        }
        public Guid 圖片id
        {
            get { return _圖片id; }
            set { _圖片id = value; }
        }
        public string 名稱
        {
            get { return _名稱; }
            set { _名稱 = value; }
        }
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }
        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }
        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
    }

    /// <summary>
    /// As a subclass, a place fits anywhere a 地圖物件 is expected; is任務地點 is the only thing it adds.
    /// </summary>
    public class 一般地點 : 地圖物件
    {
        private bool _is任務地點;

        public bool is任務地點
        {
            get { return _is任務地點; }
            set { _is任務地點 = value; }
        }
    }

    /// <summary>
    /// Adds no fields, so only its type tells a player apart from any other map object.
    /// </summary>
    public class 玩家 : 地圖物件
    {
    }

    public class re_PostTask
    {
        /// <summary>
        /// The three values are independent: nothing ties 總任務數量 to the length of 任務清單, so a page
        /// holds 任務清單.Length tasks whatever the total says.
        /// </summary>
        private int _開始索引;
        private int _總任務數量;
        private 任務[] _任務清單;

        public int 開始索引
        {
            get { return _開始索引; }
            set { _開始索引 = value; }
        }
        public int 總任務數量
        {
            get { return _總任務數量; }
            set { _總任務數量 = value; }
        }
        public 任務[] 任務清單
        {
            get { return _任務清單; }
            set { _任務清單 = value; }
        }
    }

    /// <summary>
    /// 發布時間 travels as DateTime ticks.
    /// </summary>
    public class 任務
    {
        private Guid _任務id;
        private int _任務編號;
        private string _任務名稱;
        /// <summary>
        /// new DateTime(發布時間) rebuilds the value, but DateTime.Kind is not carried, so a local time
        /// and a UTC time with the same ticks arrive alike.
        /// </summary>
        private long _發布時間;
        private string _任務描述;
        /// <summary>
        /// Rewards travel only as display strings, not as structured items.
        /// </summary>
        private string[] _獎勵清單;
        private 任務流程[] _流程清單;

        public Guid 任務id
        {
            get { return _任務id; }
            set { _任務id = value; }
        }
        public int 任務編號
        {
            get { return _任務編號; }
            set { _任務編號 = value; }
        }
        public string 任務名稱
        {
            get { return _任務名稱; }
            set { _任務名稱 = value; }
        }
        public long 發布時間
        {
            get { return _發布時間; }
            set { _發布時間 = value; }
        }
        public string 任務描述
        {
            get { return _任務描述; }
            set { _任務描述 = value; }
        }
        public string[] 獎勵清單
        {
            get { return _獎勵清單; }
            set { _獎勵清單 = value; }
        }
        public 任務流程[] 流程清單
        {
            get { return _流程清單; }
            set { _流程清單 = value; }
        }
    }

    public class 任務流程
    {
        /// <summary>
        /// A plain int: nothing here keeps 流程清單 in 排序 order, so a reader that needs the steps in
        /// order must sort them itself.
        /// </summary>
        private int _排序;
        /// <summary>
        /// Free text rather than an enum, so any kind of step arrives unchecked.
        /// </summary>
        private string _類型;
        private string _流程名稱;
        private string _流程內容;

        public int 排序
        {
            get { return _排序; }
            set { _排序 = value; }
        }
        public string 類型
        {
            get { return _類型; }
            set { _類型 = value; }
        }
        public string 流程名稱
        {
            get { return _流程名稱; }
            set { _流程名稱 = value; }
        }
        public string 流程內容
        {
            get { return _流程內容; }
            set { _流程內容 = value; }
        }
    }

    public class re_TaskData
    {
        private 任務 _任務;

        /// <summary>
        /// A property named after its own type is legal C#; inside this class the name 任務 still
        /// resolves as the type where a type is expected.
        /// </summary>
        public 任務 任務
        {
            get { return _任務; }
            set { _任務 = value; }
        }
    }

    public class re_SignTask
    {
        private 接收任務[] _接受任務清單;

        public 接收任務[] 接受任務清單
        {
            get { return _接受任務清單; }
            set { _接受任務清單 = value; }
        }
    }

    /// <summary>
    /// Repeats the first four fields of 任務 but does not derive from it, so neither converts to the
    /// other and a change to one needs the same change in the other.
    /// </summary>
    public class 接收任務
    {
        private Guid _任務id;
        private int _任務編號;
        private string _任務名稱;
        private long _發布時間;

        public Guid 任務id
        {
            get { return _任務id; }
            set { _任務id = value; }
        }
        public int 任務編號
        {
            get { return _任務編號; }
            set { _任務編號 = value; }
        }
        public string 任務名稱
        {
            get { return _任務名稱; }
            set { _任務名稱 = value; }
        }
        public long 發布時間
        {
            get { return _發布時間; }
            set { _發布時間 = value; }
        }
    }

    public class Update_Player
    {
        private 玩家物件 _Player;

        public 玩家物件 Player
        {
            get { return _Player; }
            set { _Player = value; }
        }
    }
}
