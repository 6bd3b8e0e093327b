/*
 * Shows a scrolling game map as a 3 by 3 grid of map tiles around the position in
 * GV.fakeLongitudePoint and GV.fakeLatitudePoint, with map objects, places and other players from
 * server packets drawn on top. Each grid slot holds a longitude, a latitude and a bitmap; LoadMap
 * starts a background thread that fills a Ready slot from GoogleMap, and checkMapSwitch shifts
 * tiles across the grid once the drag offset passes a full tile. Update turns movement of that
 * position into GV.offset, sends the position to the server at most every two seconds, and moves
 * the object rectangles with the drag. Draw paints the tiles, then the objects with a ten-frame
 * glide, then the side bar and a centre cross. LoadContent has to run before Update and Draw,
 * because it creates the tile arrays and the object dictionaries they iterate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using myProtocol;
using ServerPacket = myProtocol.ServerPacket;
using System.Threading;
using System.Collections;
namespace GPSProject1
{
    public class Scene1 : GDI
    {
        /// <summary>
        /// Number of frames in one glide step of a map object; paddingAnimationCalc moves lastRect
        /// by a tenth of the gap each frame and retargets when the counter reaches this value.
        /// </summary>
        private const int PADDING_Counter = 10;
        private const int mapAmount = 9;   //幾行就要指定幾呀
        /// <summary>
        /// Minimum gap in milliseconds, measured with Environment.TickCount, between two
        /// Update_LatLng packets sent from Update.
        /// </summary>
        private const int LngLatSendDelayTime = 2000;

        /// <summary>
        /// Set near the end of LoadContent and cleared in UnloadContent, so it is null whenever no
        /// Scene1 is loaded.
        /// </summary>
        public static Scene1 me = null;//持有 Form 的 Pointer 方便存取
        /// <summary>
        /// Starts at most one background download per image id at a time: the constructor starts a
        /// thread only when the id is not registered yet, and the thread unregisters it after
        /// WebImage.getWebImage returns, so a later request for the same id can start again.
        /// Callers do not keep the instance; the thread runs on its own.
        /// </summary>
        public class AsyImageThread
        {
            private Guid imageGuid;
            private Thread getImageThread;
            /// <summary>
            /// Shared by all instances and used as a set of ids whose download is in progress; each
            /// key is stored with itself as the value.
            /// </summary>
            private static Dictionary<Guid, Guid> runningGuid = new Dictionary<Guid, Guid>();

            public AsyImageThread(Guid imageGuId)
            {
                Guid outGuId;
                // The UI thread adds ids while download threads remove theirs, so both take the lock.
                lock (runningGuid)
                if (!runningGuid.TryGetValue(imageGuId, out outGuId)) //如果Dictionary中找不到此Guid(表示該物件後來未再出現過)
                {
                    runningGuid.Add(imageGuId, imageGuId);                                 //將GUID加入Dictionary中登記
                    imageGuid = imageGuId;                                      //將GUID記錄進入AsyImageThread所屬的堆中
                    getImageThread = new Thread(AsyGetImage);                   //指派物件與AsyImageThread所屬的堆中的Thread連結
                    getImageThread.IsBackground = true;                         //設定成背景執行緒，程式關閉後不需手動將其關閉
                    getImageThread.Start();                                     //將該Thread啟動
                }
            }

            private void AsyGetImage()
            {
                // Blocks only this background thread, never the code that called the constructor.
                WebImage.getWebImage(imageGuid);                                            //向WebImage要求下載該圖片ID的圖片
                lock (runningGuid)
                    runningGuid.Remove(imageGuid);                                          //該Guid已登記完成，所以正式將此Guid除名
            }
        }


        /***   Data   ***/
        private int mapWidth = GoogleMap.mapWidth;
        private int mapHeight = GoogleMap.mapHeight;
        private SiderBar siderBar;
        private FontText notyetLoading;
        private Bitmap[] mapImage;           //存取網路圖片所得
        private Thread[] mapThread;          //用以持有所宣告地圖要求網路圖片之Threads
        private double[] mapLong;             //用以持有所宣告地圖之經度
        private double[] mapLat;              //用以持有所宣告地圖之緯度
        /// <summary>
        /// Per slot: Ready once LoadMap starts a thread for it, Running while a getNewMap thread
        /// downloads it, and Standby when the download is done or the scene is unloaded.
        /// </summary>
        private GV.ThreadStates[] mapThreadState;
        /// <summary>
        /// Movement of the tracked position in one frame, last point minus current point, in
        /// pixels.
        /// </summary>
        private System.Drawing.Point differencePoint;
        /// <summary>
        /// Tiles per row and per column, 3 for nine tiles; slot index = column + 3 × row, so slot 4
        /// is the centre tile.
        /// </summary>
        private int colOrRows;
        /// <summary>
        /// Loop index shared by LoadContent and Draw; Draw resets it to -1 each frame.
        /// </summary>
        private int f;
        /// <summary>
        /// Change of GV.offset since the previous frame, taken before the offset is wrapped and
        /// used to move every object rectangle.
        /// </summary>
        private int offsetX;
        private int offsetY;
        private VScrollBar vscrollBar;                //Touch Silde Bar

        private FontText zoomText;                    //顯示當前地圖縮放量
        //物件Dic by GUID
        public Dictionary<Guid, Object2D<Image>> mapObjObj;     //存放MapObj中地圖物件
        public Dictionary<Guid, Object2D<Image>> locationObj;   //存放MapObj中一般地點物件
        public Dictionary<Guid, Object2D<Image>> playerObj;    //存放MapObj中其他玩家物件
        //名字Dic by GUID
        private Dictionary<Guid, FontText> nameMapObj;           //存放MapObj中地圖物件名
        private Dictionary<Guid, FontText> nameLocationObj;      //存放MapObj中一般地點物件名
        private Dictionary<Guid, FontText> namePlayerObj;        //存放MapObj中其他玩家物件名


        /// <summary>
        /// Environment.TickCount value of the last position send, compared with LngLatSendDelayTime
        /// in Update.
        /// </summary>
        private int lastLngLatSendTime = 0;

        /// <summary>
        /// Two line segments that form the cross at the screen centre; Initialize explains how
        /// their rectangles hold endpoints.
        /// </summary>
        Object2D<Pen>[] centralPoint;

        private Point lastPoint = Point.Empty; //中心點 Point 記憶體 最後一次的位置
        /// <summary>
        /// Longitude and latitude last sent to the server; Update sends again only when the current
        /// position differs from these.
        /// </summary>
        private PointD lastPointD = PointD.Empty;
        /// <summary>
        /// A single packet object reused for every position send; only NowLng and NowLat change
        /// between sends.
        /// </summary>
        private myProtocol.ClientPacket.Update_LatLng upLngLat = new myProtocol.ClientPacket.Update_LatLng();
        /// <summary>
        /// Applied by Update on the frame when isUpdate is true; Update clears isUpdate before
        /// calling UpdateMapObj.
        /// </summary>
        public ServerPacket.Update_Map_Object updatePacket;
        public bool isUpdate = false;
        /// <summary>
        /// When true, paddingAnimationCalc draws Resource1.挖掘中 for the object whose key equals
        /// GV.tcp.usePlayer.玩家id instead of its web image.
        /// </summary>
        public bool isMining = false;

        /***   Methods   ***/
        protected override void Initialize()
        {
            GV.tcp.networkText.message = "";
            // Integer square root of mapAmount, giving 3 for 9; checkMapSwitch and Draw use fixed
            // indices and 3s, so they only match a 3 by 3 grid.
            colOrRows = (int)Math.Sqrt(mapAmount);      //判斷是幾維答
            centralPoint = new Object2D<Pen>[2];
            // Draw reads each Rectangle as two endpoints, (X, Y) to (Width, Height), not as a
            // size: with ScaleWidth 480 and ScaleHeight 800 the first is a horizontal line from
            // (235, 400) to (245, 400) and the second a vertical line from (240, 395) to (240,
            // 405).
            centralPoint[0] = new Object2D<Pen>(new Pen(Color.White), new Rectangle(GV.ScaleWidth / 2 - 5, GV.ScaleHeight / 2, GV.ScaleWidth / 2 + 5, GV.ScaleHeight / 2), true);
            centralPoint[1] = new Object2D<Pen>(new Pen(Color.White), new Rectangle(GV.ScaleWidth / 2, GV.ScaleHeight / 2 - 5, GV.ScaleWidth / 2, GV.ScaleHeight / 2 + 5), true);

            base.Initialize();
        }
        protected override void LoadContent()
        {
            siderBar = new SiderBar();
            notyetLoading = new FontText("尚未載入", 15, new RectangleF(0, 0, 90, 30), Color.White);

            mapImage = new Bitmap[mapAmount];           //存取網路圖片宣告
            mapThread = new Thread[mapAmount];          //用以持有所宣告地圖要求網路圖片之Threads
            mapLong = new double[mapAmount];             //用以持有所宣告地圖之經度
            mapLat = new double[mapAmount];              //用以持有所宣告地圖之緯度
            mapThreadState = new GV.ThreadStates[mapAmount];
            for (f = 0; f < mapAmount; f++)
            {
                if (mapImage[f] == null)            //為了在串流斷線重載地圖時不與為尚未取得網路上地圖的 mapImage 圖片衝突
                {
                    // Puts slot f one tile left or right per column and one tile up or down per
                    // row around the current position point, then converts that point to GPS; for
                    // f = 5 (column 2, row 1) the point is (fakeLongitudePoint + mapWidth,
                    // fakeLatitudePoint).
                    PointD initial = GV.PointToGPS(new Point(GV.fakeLongitudePoint - this.mapWidth + this.mapWidth * (f % colOrRows), GV.fakeLatitudePoint - this.mapHeight + this.mapHeight * (f / colOrRows)));
                    mapLong[f] = initial.X;
                    mapLat[f] = initial.Y;
                    // Each call starts its own download thread, so up to nine threads start here;
                    // the lock on this in getNewMap makes their downloads run one at a time.
                    LoadMap(f);
                }
            }

            GV.PlayMusic(GV.Musics.玫瑰森林);

            Scene1.me = this;
            // Creates the six object and label dictionaries that Update and Draw iterate without
            // null checks.
            InitializeMapObj();

            base.LoadContent();
        }
        public override void UnloadContent()
        {
            siderBar.UnloadContent();

            // Resets the shared drag offset so a later LoadContent starts with the grid unshifted.
            GV.offset = Point.Empty;//歸零用
            for (int i = 0; i < mapThread.GetLength(0); i++)
            {
                if (mapThread[i] != null)
                {
                    // Set to Standby before the abort, so no getNewMap thread can still claim this
                    // slot as Ready.
                    mapThreadState[i] = GV.ThreadStates.Standby;
                    mapThread[i].Abort();
                    mapThread[i] = null;
                }
            }
            mapThread = null;
            if (vscrollBar != null)
            {
                vscrollBar.Dispose();
                vscrollBar = null;
            }
            if (zoomText != null)
            {
                zoomText = null;
            }
            Scene1.me = null;
        }
        #region MapLoad
        //此函式檢查當爆字回現畫面已至臨界值需要更換圖片進入緩衝區
        private void checkMapSwitch()
        {
            // At most one horizontal shift (right or left) and one vertical shift (down or up)
            // happen per call; a diagonal drag past both limits shifts on both axes in the same
            // frame. GV.offset itself is not reduced here; Update wraps it with % after this call.
            int x;
            int y;
            PointD inspectPoint;
            // The view has moved right by a full tile, so each row moves one slot right (column 2
            // takes column 1, column 1 takes column 0) and column 0 gets a new tile to download.
            if (GV.offset.X >= mapWidth)//判斷正右方停止
            {
                // Read before any copy: old slot 3, left of the centre, becomes the new centre,
                // and setSrcPointD later overwrites slot 3 itself while the following row still
                // needs the old value.
                inspectPoint = new PointD(mapLong[3], mapLat[3]);
                for (y = 0; y < 3; y++)
                {
                    // Copies run from column 2 down to column 1, so each source slot is read
                    // before it is overwritten.
                    for (x = 2; x > 0; x--)
                    {
                        mapSwitchKernel((x + 3 * y), ((x + 3 * y) - 1));

                    }
                    // setSrcPointD places slot 0, 3 or 6 one tile left of the new centre and one
                    // row above, level with or below it.
                    setSrcPointD(0 + 3 * y, inspectPoint);
                    LoadMap(0 + 3 * y);
                }
            }
            else if (GV.offset.X <= -mapWidth)//判斷正左方停止
            {
                // Mirror case: old slot 5 becomes the new centre, the columns move left, and
                // column 2 of each row is reloaded.
                inspectPoint = new PointD(mapLong[5], mapLat[5]);
                for (y = 0; y < 3; y++)
                {
                    for (x = 0; x < 2; x++)
                    {
                        mapSwitchKernel((x + 3 * y), ((x + 3 * y) + 1));
                    }
                    setSrcPointD(2 + 3 * y, inspectPoint);
                    LoadMap(2 + 3 * y);
                }
            }
            if (GV.offset.Y >= mapHeight)//判斷正下方停止
            {
                // The view has moved down by a full tile: old slot 1, above the centre, becomes
                // the new centre, each column moves one row down filling row 2 before row 1 so no
                // source is overwritten first, and row 0 is reloaded.
                inspectPoint = new PointD(mapLong[1], mapLat[1]);
                for (x = 0; x < 3; x++)
                {
                    for (y = 2; y > 0; y--)
                    {
                        mapSwitchKernel((y * 3 + x), ((y * 3 + x) - 3));
                    }
                    setSrcPointD(0 + x, inspectPoint);
                    LoadMap(0 + x);
                }
            }
            else if (GV.offset.Y <= -mapHeight)//判斷正上方停止
            {
                // Mirror case: old slot 7 becomes the new centre, the rows move up, and row 2 is
                // reloaded.
                inspectPoint = new PointD(mapLong[7], mapLat[7]);
                for (x = 0; x < 3; x++)
                {
                    for (y = 0; y < 2; y++)
                    {
                        mapSwitchKernel((y * 3 + x), ((y * 3 + x) + 3));
                    }
                    setSrcPointD(6 + x, inspectPoint);
                    LoadMap(6 + x);
                }
            }
        }
        //P.S.Point即時視窗的單位(以視窗為基準的相對其實位置)
        private void setSrcPointD(int index, PointD srcPointD)
        {
            // Works in pixel points, not degrees: the centre's GPS position becomes a point, slot
            // index is offset from it by whole tiles with the same column and row rule as
            // LoadContent, and the result goes back to GPS; index 8 (column 2, row 2) lands at
            // centre + (mapWidth, mapHeight).
            Point srcPoint = GV.GPSToPoint(srcPointD.X, srcPointD.Y);
            Point target = new Point(srcPoint.X - mapWidth + mapWidth * (index % colOrRows), srcPoint.Y - mapHeight + mapHeight * (index / colOrRows));
            PointD destPoint = GV.PointToGPS(target);        //初始點轉換GPS經緯度
            this.mapLong[index] = destPoint.X;
            this.mapLat[index] = destPoint.Y;
        }
        private void mapSwitchKernel(int destIndex, int srcIndex)
        {
            mapLong[destIndex] = mapLong[srcIndex]; //將目標緯經度設為所指定的來源地圖緯經度
            mapLat[destIndex] = mapLat[srcIndex];
            try
            {
                // A null destination bitmap throws here on Dispose, and a null source makes the
                // Bitmap copy constructor throw; both send the slot to the catch below.
                mapImage[destIndex].Dispose();      //將目標地圖的書菊供GC回收
                mapImage[destIndex] = null;         //顯式將物件設為 null 方便 GC 進行更換
                // The copy is a separate bitmap, so the source slot can later be disposed or
                // reloaded without affecting this one.
                mapImage[destIndex] = new Bitmap(mapImage[srcIndex]); //將來源地圖複製到目標地圖
            }
            catch
            {
                // LoadMap disposes this blank bitmap and sets the slot to null again, so the slot
                // shows the not-loaded text until its download finishes.
                mapImage[destIndex] = new Bitmap(mapWidth, mapHeight);
                LoadMap(destIndex);
            }
        }
        private void LoadMap(int index)
        {
            // Any earlier thread held in this slot is aborted before a new one takes its place.
            if (mapThread[index] != null)
            {
                mapThread[index].Abort();
                mapThread[index] = null;
            }
            //Creat Thread
            mapThread[index] = new Thread(getNewMap);
            mapThread[index].IsBackground = true;           //必為背景執行緒，用戶可在任意時刻關閉此程式，不需預期Thread的狀態
            if (mapImage[index] != null)
            {
                mapImage[index].Dispose();          //將MapImage供GC回收
                mapImage[index] = null;             //回收完畢須顯式 give map null，方便 GC 進行檢索
            }
            // Ready is the state getNewMap looks for, so setting it before Start gives the new
            // thread a slot to claim.
            mapThreadState[index] = GV.ThreadStates.Ready;      //將thread 設置為 Ready
            mapThread[index].Start();                           //將thread 啟動
        }
        private void getNewMap()
        {
            // Stays -1 when no slot was Ready, and the thread then ends without downloading
            // anything.
            int RunningMap = -1;
            // The first Ready slot is claimed under a lock, so threads started together each take
            // a different slot.
            lock (mapThreadState)
            for (int i = 0; i < mapAmount; i++)
            {
                if (mapThreadState[i] == GV.ThreadStates.Ready)
                {
                    mapThreadState[i] = GV.ThreadStates.Running;
                    RunningMap = i;
                    break;
                }
            }
            if (RunningMap != -1)
            {
                // Every download thread locks the same Scene1 instance, so at most one GoogleMap
                // request runs at a time and the others wait here.
                lock (this)     //為避免Thread競值，開啟時封鎖自身物件，關閉後解開自身物件。
                {
                    mapImage[RunningMap] = GoogleMap.getGoogleMapFromNet(mapLong[RunningMap], mapLat[RunningMap]); //對GoogleMap物件發出要求取得網路上地圖  It's Blocking method!
                    mapThreadState[RunningMap] = GV.ThreadStates.Standby;  //改變Thread狀態
                }
            }
        }
        #endregion
        #region Game Logic
        public void OnMouseDown(Point e)
        {
        }
        #endregion
        #region Update Methods
        public override void Update()
        {
            siderBar.Update();
            //使點進行位移
            if (lastPoint != Point.Empty)
            {
                // Skipped on the first frame, while lastPoint is still empty. The map moves
                // opposite to the position: last point (100, 200) and current point (103, 200)
                // give (-3, 0), so GV.offset.X drops by 3.
                differencePoint = new Point(lastPoint.X - GV.fakeLongitudePoint, lastPoint.Y - GV.fakeLatitudePoint); //依照手指與本身位移量
                GV.offset.X += differencePoint.X;
                GV.offset.Y += differencePoint.Y;
                // With the 2000 ms delay, a move at tick 10500 after a send at tick 9000 is held
                // back; the first later frame past tick 11000 whose position still differs from
                // lastPointD sends it.
                if (GV.fakeLongitude != lastPointD.X || GV.fakeLatitude != lastPointD.Y)
                {
                    if (Environment.TickCount - lastLngLatSendTime > LngLatSendDelayTime)
                    {
                        upLngLat.NowLng = GV.fakeLongitude;
                        upLngLat.NowLat = GV.fakeLatitude;
                        GV.tcp.server.Send(upLngLat);
                        lastLngLatSendTime = Environment.TickCount;
                        // Recorded only once sent, so a position held back by the delay goes out
                        // on a later frame even when the player has stopped.
                        lastPointD.X = GV.fakeLongitude;
                        lastPointD.Y = GV.fakeLatitude;
                    }
                }
            }
            // Stored every frame, so the next frame's difference covers only that frame's
            // movement.
            lastPoint = new Point(GV.fakeLongitudePoint, GV.fakeLatitudePoint);
            // Runs before the delta and the wrap below, because it needs the unwrapped offset to
            // see a full-tile crossing.
            checkMapSwitch();
            // Taken from the unwrapped offset: if oldOffset.X was mapWidth - 1 and offset.X is now
            // mapWidth + 2, offsetX is 3 even though the offset then wraps to 2.
            this.offsetX = GV.offset.X - GV.oldOffset.X;
            this.offsetY = GV.offset.Y - GV.oldOffset.Y;

            #region 判斷 MapObj 是否改變，如有則重算
            if (isUpdate)
            {
                // Cleared before applying, so each packet is applied once; on that frame
                // UpdateMapObj rebuilds destRect from the current position, which is why the drag
                // shift of destRect is skipped.
                isUpdate = false;
                UpdateMapObj(updatePacket);
            }
            else
            {
                if (offsetX != 0 || offsetY != 0)
                {
                    // Changing fields during this loop is allowed because only the contents of the
                    // values change, never the dictionary's keys.
                    foreach (var kvp in mapObjObj.Keys)
                    {
                        mapObjObj[kvp].destRect.X += offsetX;
                        mapObjObj[kvp].destRect.Y += offsetY;
                    }
                    foreach (var kvp in locationObj.Keys)
                    {
                        locationObj[kvp].destRect.X += offsetX;
                        locationObj[kvp].destRect.Y += offsetY;
                    }
                    foreach (var kvp in playerObj.Keys)
                    {
                        playerObj[kvp].destRect.X += offsetX;
                        playerObj[kvp].destRect.Y += offsetY;
                    }
                }
            }
            //位移Last和Next至有效範圍內
            if (offsetX != 0 || offsetY != 0)
            {
                // lastRect and nextRect move with the drag on every frame, update frames included,
                // so the glide in paddingAnimationCalc keeps its place on the map.
                foreach (var kvp in mapObjObj.Keys)
                {
                    mapObjObj[kvp].lastRect.X += offsetX;
                    mapObjObj[kvp].lastRect.Y += offsetY;
                    mapObjObj[kvp].nextRect.X += offsetX;
                    mapObjObj[kvp].nextRect.Y += offsetY;
                }
                foreach (var kvp in locationObj.Keys)
                {
                    locationObj[kvp].lastRect.X += offsetX;
                    locationObj[kvp].lastRect.Y += offsetY;
                    locationObj[kvp].nextRect.X += offsetX;
                    locationObj[kvp].nextRect.Y += offsetY;
                }
                foreach (var kvp in playerObj.Keys)
                {
                    playerObj[kvp].lastRect.X += offsetX;
                    playerObj[kvp].lastRect.Y += offsetY;
                    playerObj[kvp].nextRect.X += offsetX;
                    playerObj[kvp].nextRect.Y += offsetY;
                }
            }
            #endregion

            // Wraps the offset into the open range (-mapWidth, mapWidth) after checkMapSwitch has
            // shifted the tiles; C# % keeps the sign, so -mapWidth - 4 becomes -4.
            GV.offset.X %= mapWidth;
            GV.offset.Y %= mapHeight;
            // oldOffset takes the wrapped value, so the next frame's delta starts from it.
            GV.oldOffset = GV.offset;//過後自動歸零

        }
        public void AddObj(Guid guid, object mapobj, Boolean isUpdateObj)
        {
            // Dispatches on the exact runtime type; an object of any other type adds nothing.
            Type mapobjtype = mapobj.GetType();
            Bitmap img = null;
            if (mapobjtype == typeof(ServerPacket.地圖物件))
            {
                ServerPacket.地圖物件 temp = (ServerPacket.地圖物件)mapobj;
                // True for objects that are new in a server packet, which are then also added to
                // GV.tcp's list; false during InitializeMapObj, where they already come from that
                // list. Dictionary.Add throws if the id is already there.
                if (isUpdateObj)
                    GV.tcp.mapObjList.Add(guid, temp);
                if (!WebImage.webGuidImageDic.TryGetValue(temp.圖片id, out img))
                {
                    // The constructor starts the download itself; until the image arrives,
                    // paddingAnimationCalc draws Resource1.尚未載入 in its place.
                    new AsyImageThread(temp.圖片id);
                }
                // Centres the object on its point relative to the player point, which sits at the
                // screen centre: with ScaleWidth 480, temp.X 1050, fakeLongitudePoint 1000 and
                // Width 40, X is 240 + 1050 - 1000 - 20 = 270.
                mapObjObj.Add(guid, new Object2D<Image>(
                    new Rectangle(
                        GV.ScaleWidth / 2 + temp.X - GV.fakeLongitudePoint - temp.Width / 2,
                        GV.ScaleHeight / 2 + temp.Y - GV.fakeLatitudePoint - temp.Height / 2,
                        temp.Width, temp.Height
                        ),
                    new Rectangle(0, 0, 50, 50), Color.White, true));
                mapObjObj[guid].imageGuid = temp.圖片id;
                // The label sits directly under the icon, 20 pixels wide per character and 20
                // high; paddingAnimationCalc moves it along with the icon each frame.
                nameMapObj.Add(guid, new FontText(temp.名稱, 12, new RectangleF(mapObjObj[guid].destRect.X, mapObjObj[guid].destRect.Y + mapObjObj[guid].destRect.Height, 20 * temp.名稱.Length, 20), Color.Blue));
                nameMapObj[guid].font = new Font(FontFamily.GenericMonospace, 15, FontStyle.Bold);
            }
            else if (mapobjtype == typeof(ServerPacket.一般地點))
            {
                ServerPacket.一般地點 temp = (ServerPacket.一般地點)mapobj;
                if (isUpdateObj)
                    GV.tcp.placeList.Add(guid, temp);
                if (!WebImage.webGuidImageDic.TryGetValue(temp.圖片id, out img))
                {
                    new AsyImageThread(temp.圖片id);
                }
                locationObj.Add(guid, new Object2D<Image>(
                    new Rectangle(
                        GV.ScaleWidth / 2 + temp.X - GV.fakeLongitudePoint - temp.Width / 2,
                        GV.ScaleHeight / 2 + temp.Y - GV.fakeLatitudePoint - temp.Height / 2,
                        temp.Width, temp.Height
                    ),
                    new Rectangle(0, 0, 50, 50), Color.White, true));
                locationObj[guid].imageGuid = temp.圖片id;
                // Places flagged is任務地點 get a blue label and all others a yellow one; UpdateMapObj
                // applies the same colour rule on every update.
                nameLocationObj.Add(guid, new FontText(temp.名稱, 12, new RectangleF(locationObj[guid].destRect.X, locationObj[guid].destRect.Y + locationObj[guid].destRect.Height, 20 * temp.名稱.Length, 20), temp.is任務地點 ? Color.Blue : Color.Yellow));
                nameLocationObj[guid].font = new Font(FontFamily.GenericMonospace, 12, FontStyle.Bold);
            }
            else if (mapobjtype == typeof(ServerPacket.玩家))
            {
                ServerPacket.玩家 temp = (ServerPacket.玩家)mapobj;
                if (isUpdateObj)
                    GV.tcp.playerList.Add(guid, temp);
                if (!WebImage.webGuidImageDic.TryGetValue(temp.圖片id, out img))
                {
                    new AsyImageThread(temp.圖片id);
                }
                playerObj.Add(guid, new Object2D<Image>(
                    new Rectangle(
                        GV.ScaleWidth / 2 + temp.X - GV.fakeLongitudePoint - temp.Width / 2,
                        GV.ScaleHeight / 2 + temp.Y - GV.fakeLatitudePoint - temp.Height / 2,
                        temp.Width, temp.Height
                    ),
                    new Rectangle(0, 0, 50, 50), Color.White, true));
                playerObj[guid].imageGuid = temp.圖片id;
                namePlayerObj.Add(guid, new FontText(temp.名稱, 12, new RectangleF(playerObj[guid].destRect.X, playerObj[guid].destRect.Y + playerObj[guid].destRect.Height, 20 * temp.名稱.Length, 20), Color.White));
                namePlayerObj[guid].font = new Font(FontFamily.GenericMonospace, 12, FontStyle.Bold);
            }
        }
        public void InitializeMapObj()
        {
            int count = -1;
            // For each of the three categories, a null GV.tcp list leads to empty dictionaries in
            // the else branch, so Update and Draw can still iterate them.
            if (GV.tcp.mapObjList != null)
            {
                count = GV.tcp.mapObjList.Count;
                mapObjObj = new Dictionary<Guid, Object2D<Image>>(count);
                nameMapObj = new Dictionary<Guid, FontText>(count);
                // Iterates a copy of the values; AddObj is called with false, so it fills only
                // this scene's dictionaries and leaves GV.tcp's list as it is.
                List<ServerPacket.地圖物件> mapObjects = new List<ServerPacket.地圖物件>(GV.tcp.mapObjList.Values);

                foreach (var mapObject in mapObjects)
                {
                    // Keyed by 物件id, the same key UpdateMapObj uses to look objects up and remove
                    // them.
                    AddObj(mapObject.物件id, mapObject, false);
                }
            }
            else
            {
                mapObjObj = new Dictionary<Guid, Object2D<Image>>();
                nameMapObj = new Dictionary<Guid, FontText>();

            }
            if (GV.tcp.placeList != null)
            {
                count = GV.tcp.placeList.Count;
                locationObj = new Dictionary<Guid, Object2D<Image>>(count);
                nameLocationObj = new Dictionary<Guid, FontText>(count);
                List<ServerPacket.一般地點> places = new List<ServerPacket.一般地點>(GV.tcp.placeList.Values);

                foreach (var place in places)
                {
                    AddObj(place.物件id, place, false);
                }
            }
            else
            {
                locationObj = new Dictionary<Guid, Object2D<Image>>();
                nameLocationObj = new Dictionary<Guid, FontText>();
            }
            if (GV.tcp.playerList != null)
            {
                count = GV.tcp.playerList.Count;
                playerObj = new Dictionary<Guid, Object2D<Image>>(count);
                namePlayerObj = new Dictionary<Guid, FontText>(count);
                List<ServerPacket.玩家> players = new List<ServerPacket.玩家>(GV.tcp.playerList.Values);

                foreach (var player in players)
                {
                    AddObj(player.物件id, player, false);
                }

            }
            else
            {
                playerObj = new Dictionary<Guid, Object2D<Image>>();
                namePlayerObj = new Dictionary<Guid, FontText>();
            }

        }
        public void UpdateMapObj(ServerPacket.Update_Map_Object packet)
        {
            ServerPacket.地圖物件 tempMapObject = null;
            ServerPacket.一般地點 tempLocation = null;
            ServerPacket.玩家 tempPlayer = null;
            Bitmap img = null;
            // A null category leaves that category as it is; a non-null one, even an empty one, is
            // taken as the full current set, so objects it does not list are removed.
            if (packet.Map_Object != null)
            {
                foreach (myProtocol.ServerPacket.地圖物件 mpo in packet.Map_Object)
                {
                    // Relies on mapObjObj holding every id in GV.tcp.mapObjList; AddObj and the
                    // removal loop below keep the two in step.
                    if (GV.tcp.mapObjList.TryGetValue(mpo.物件id, out tempMapObject))//若本地端有此物件則更新
                    {
                        GV.tcp.mapObjList[mpo.物件id] = mpo;
                        // Only destRect is replaced; lastRect and nextRect keep their values, so
                        // paddingAnimationCalc glides the object to its new place.
                        mapObjObj[mpo.物件id].destRect = new Rectangle(
                            GV.ScaleWidth / 2 + mpo.X - GV.fakeLongitudePoint - mpo.Width / 2,
                            GV.ScaleHeight / 2 + mpo.Y - GV.fakeLatitudePoint - mpo.Height / 2,
                            mpo.Width, mpo.Height
                        );
                        mapObjObj[mpo.物件id].imageGuid = mpo.圖片id;
                        if (!WebImage.webGuidImageDic.TryGetValue(mpo.圖片id, out img))
                        {
                            new AsyImageThread(mpo.圖片id);
                        }
                    }
                    else//若沒有則新增物件
                    {
                        AddObj(mpo.物件id, mpo, true);
                    }
                }

                myProtocol.ServerPacket.地圖物件[] UpdateResult = GV.tcp.mapObjList.Values.ToArray();
                // After the loop above, each listed id maps to the packet's own instance, so
                // Except leaves only entries whose id the packet does not list. ToArray takes a
                // snapshot first, so removing from the dictionary while going through diff does
                // not disturb the enumeration.
                IEnumerable<myProtocol.ServerPacket.地圖物件> diff = UpdateResult.Except(packet.Map_Object);
                foreach (myProtocol.ServerPacket.地圖物件 mpo in diff)
                {
                    GV.tcp.mapObjList.Remove(mpo.物件id);
                    mapObjObj.Remove(mpo.物件id);
                    nameMapObj.Remove(mpo.物件id);
                }

            }
            if (packet.Locations != null)
            {
                foreach (myProtocol.ServerPacket.一般地點 loc in packet.Locations)
                {
                    if (GV.tcp.placeList.TryGetValue(loc.物件id, out tempLocation))
                    {
                        GV.tcp.placeList[loc.物件id] = loc;
                        locationObj[loc.物件id].destRect = new Rectangle(
                            GV.ScaleWidth / 2 + loc.X - GV.fakeLongitudePoint - loc.Width / 2,
                            GV.ScaleHeight / 2 + loc.Y - GV.fakeLatitudePoint - loc.Height / 2,
                            loc.Width, loc.Height
                        );
                        locationObj[loc.物件id].imageGuid = loc.圖片id;
                        if (!WebImage.webGuidImageDic.TryGetValue(loc.圖片id, out img))
                        {
                            new AsyImageThread(loc.圖片id);
                        }
                        if (loc.is任務地點)
                        {
                            // A new brush is made on each update, following the same colour rule
                            // as AddObj.
                            nameLocationObj[loc.物件id].brush = new SolidBrush(Color.Blue);
                        }
                        else
                        {
                            nameLocationObj[loc.物件id].brush = new SolidBrush(Color.Yellow);
                        }
                    }
                    else
                    {
                        AddObj(loc.物件id, loc, true);
                    }
                }

                myProtocol.ServerPacket.一般地點[] UpdateResult = GV.tcp.placeList.Values.ToArray();
                // Same snapshot and Except removal as for map objects.
                IEnumerable<myProtocol.ServerPacket.一般地點> diff = UpdateResult.Except(packet.Locations);
                foreach (myProtocol.ServerPacket.一般地點 loc in diff)
                {
                    GV.tcp.placeList.Remove(loc.物件id);
                    locationObj.Remove(loc.物件id);
                    nameLocationObj.Remove(loc.物件id);
                }
            }
            if (packet.Players != null)
            {
                foreach (myProtocol.ServerPacket.玩家 ply in packet.Players)
                {
                    if (GV.tcp.playerList.TryGetValue(ply.物件id, out tempPlayer))
                    {
                        GV.tcp.playerList[ply.物件id] = ply;
                        playerObj[ply.物件id].destRect = new Rectangle(
                            GV.ScaleWidth / 2 + ply.X - GV.fakeLongitudePoint - ply.Width / 2,
                            GV.ScaleHeight / 2 + ply.Y - GV.fakeLatitudePoint - ply.Height / 2,
                            ply.Width, ply.Height
                        );
                        playerObj[ply.物件id].imageGuid = ply.圖片id;
                        if (!WebImage.webGuidImageDic.TryGetValue(ply.圖片id, out img))
                        {
                            new AsyImageThread(ply.圖片id);
                        }
                    }
                    else
                    {
                        AddObj(ply.物件id, ply, true);
                    }
                }
                myProtocol.ServerPacket.玩家[] UpdateResult = GV.tcp.playerList.Values.ToArray();
                IEnumerable<myProtocol.ServerPacket.玩家> diff = UpdateResult.Except(packet.Players);
                foreach (myProtocol.ServerPacket.玩家 ply in diff)
                {
                    GV.tcp.playerList.Remove(ply.物件id);
                    playerObj.Remove(ply.物件id);
                    namePlayerObj.Remove(ply.物件id);
                }
            }
        }
        private void paddingAnimationCalc(ref Dictionary<Guid, Object2D<Image>> obj, ref Dictionary<Guid, FontText> font)
        {
            Bitmap img = null;
            foreach (var kvp in obj.Keys)
            {
                // A zero nextRect width marks an object whose glide has not started: the else
                // branch snaps both rectangles to destRect, and the object is first drawn on the
                // following frame.
                if (obj[kvp].nextRect.Width != 0)
                {
                    // Every PADDING_Counter frames the glide is retargeted: lastRect jumps to the
                    // previous target and the step is a tenth of the gap, rounded toward zero.
                    // Going from X 100 to destRect X 135 gives a step of 3, so after ten frames
                    // lastRect is at 130 and the next retarget snaps it to 135.
                    if (obj[kvp].paddingCounter == 0 || obj[kvp].paddingCounter == PADDING_Counter)
                    {
                        obj[kvp].paddingCounter = 0;
                        obj[kvp].lastRect = obj[kvp].nextRect;
                        obj[kvp].nextRect = obj[kvp].destRect;
                        obj[kvp].padding.X = (obj[kvp].nextRect.X - obj[kvp].lastRect.X) / PADDING_Counter;
                        obj[kvp].padding.Y = (obj[kvp].nextRect.Y - obj[kvp].lastRect.Y) / PADDING_Counter;
                    }
                    // Moved before drawing, so the first frame of a glide already shows one step.
                    obj[kvp].lastRect.X += obj[kvp].padding.X;
                    obj[kvp].lastRect.Y += obj[kvp].padding.Y;

                    // Applies to whichever of the three dictionaries holds the current player's
                    // id, since all three go through this method.
                    if (this.isMining && kvp == GV.tcp.usePlayer.玩家id)
                    {
                        img = Resource1.挖掘中;
                    }
                    else
                    {
                        if (!WebImage.webGuidImageDic.TryGetValue(obj[kvp].imageGuid, out img))
                        {
                            img = Resource1.尚未載入;
                        }
                    }
                    // Draws lastRect, the gliding position, not destRect.
                    g.DrawImage(img, obj[kvp].lastRect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, obj[kvp].colorTransparent);
                    if (font != null)
                    {
                        // The label follows the icon's current position, just under its bottom
                        // edge.
                        font[kvp].destRectF.X = obj[kvp].lastRect.X;
                        font[kvp].destRectF.Y = obj[kvp].lastRect.Y + obj[kvp].lastRect.Height;
                    }
                    if (font != null && font[kvp].visible)
                    {
                        g.DrawString(font[kvp].message, font[kvp].font, font[kvp].brush, font[kvp].destRectF);
                    }
                    // Goes from 0 up to PADDING_Counter, and the frame that sees that value
                    // retargets.
                    obj[kvp].paddingCounter++;
                }
                else
                {
                    obj[kvp].nextRect = obj[kvp].destRect;
                    obj[kvp].lastRect = obj[kvp].destRect;
                }
            }
        }
        public void DrawMapObj()
        {
            // This order sets the layering: places first, then map objects, then players on top.
            paddingAnimationCalc(ref locationObj, ref nameLocationObj);
            paddingAnimationCalc(ref mapObjObj, ref nameMapObj);
            paddingAnimationCalc(ref playerObj, ref namePlayerObj);
        }
        #endregion
        #region Draw Methods
        public override void Draw()
        {
            // f is the column and i the row, each -1 to 1; slot f + 1 + 3 × (i + 1) is drawn at
            // mapWidth × f + GV.offset.X, so slot 4 sits at the offset and slot 5 one tile to its
            // right.
            f = -1;
            for (; f <= 1; f++)
            {
                for (int i = -1; i <= 1; i++)
                {
                    if (mapImage[f + 1 + 3 * (i + 1)] != null)
                    {
                        g.DrawImage(mapImage[f + 1 + 3 * (i + 1)], this.mapWidth * f + GV.offset.X, this.mapHeight * i + GV.offset.Y);
                    }
                    else
                    {
                        // A slot with no bitmap shows the 尚未載入 text centred in its cell, using the
                        // size of that text's rectangle.
                        g.DrawString(notyetLoading.message, notyetLoading.font, notyetLoading.brush, new RectangleF(mapWidth * f + mapWidth / 2 - (int)notyetLoading.destRectF.Width / 2 + GV.offset.X, mapHeight * i + mapHeight / 2 - (int)notyetLoading.destRectF.Height / 2 + GV.offset.Y, notyetLoading.destRectF.Width, notyetLoading.destRectF.Height));
                    }
                }
            }
            // Objects are drawn after the tiles, and the side bar, zoom text and centre cross are
            // painted over them.
            DrawMapObj();
            siderBar.Draw();
            //put text on the window
            if (zoomText != null)
                g.DrawString(zoomText.message, zoomText.font, zoomText.brush, zoomText.destRectF);
            //Central Point
            g.DrawLine(centralPoint[0].tool, centralPoint[0].destRect.X, centralPoint[0].destRect.Y, centralPoint[0].destRect.Width, centralPoint[0].destRect.Height);
            g.DrawLine(centralPoint[1].tool, centralPoint[1].destRect.X, centralPoint[1].destRect.Y, centralPoint[1].destRect.Width, centralPoint[1].destRect.Height);
        }
        #endregion

    }
}
