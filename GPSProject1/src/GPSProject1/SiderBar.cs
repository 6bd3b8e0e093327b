/*
 * Builds and drives an in-game sidebar: a row of six clickable captions across the top of the
 * screen, five hidden, draggable WinForms panels (items, posted missions, my missions, attributes,
 * settings), and a two-line message area lower on the screen. Initialize creates the panels and
 * their controls and adds them to GV.form1, LoadContent lays out the captions and the off-screen
 * bitmaps, and Draw paints the strip and message area onto g each frame. When translucency is on,
 * Draw darkens a copy of the background behind both areas. OnMouseUp toggles a panel when its
 * caption is hit and sends a request packet through GV.tcp.server, and selecting a mission row
 * sends another request for that mission's details. Panel index, enum value, caption index and
 * control Tag all share one numbering, and UnloadContent disposes what the two setup methods
 * created and clears the static instance.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;

namespace GPSProject1
{
    public class SiderBar : GDI
    {
        /// <summary>
        /// One numbering: values 0–5 index siderBarString, siderBarText, panel1, listView1, label1
        /// and closeButton alike; exit (5) has a caption but no panel, because PANEL_COUNTER is 5.
        /// </summary>
        public enum siderBarTexts { item, AllMission, myMission, attrib, system, exit };
        /// <summary>
        /// Every caption is four characters long, with the two-character ones padded by full-width
        /// spaces, so LoadContent, which sizes a caption as Length × 20, gives all six the same
        /// 80-pixel width.
        /// </summary>
        private string[] siderBarString = { "　物品　", "現有任務", "我的任務", "　屬性　", "　系統　", "　離開　" };
        private const int SIDER_BAR_COUNTER = 6;
        /// <summary>
        /// SIDER_BAR_COUNTER covers every caption including exit; PANEL_COUNTER stops one short, so
        /// loops over panels never reach index 5.
        /// </summary>
        private const int PANEL_COUNTER = 5;
        /// <summary>
        /// The two factors sum to exactly 1, splitting a blend between source and destination at
        /// roughly one half each.
        /// </summary>
        private const double sourceFactor = 0.5019607843137255;//興趣點半透明因子
        private const double destFactor = 0.4980392156862745;//興趣點半透明因子        
        /// <summary>
        /// Assigned in Initialize and reset to null in UnloadContent, so it is non-null only
        /// between those calls.
        /// </summary>
        public static SiderBar me = null;//單例模式
        /// <summary>
        /// Off-screen copy of the top strip; Draw blits it to the screen at (0,0) before drawing
        /// the captions over it.
        /// </summary>
        public Bitmap siderBarImage = null;
        private Thread getImageThread = null;
        private Bitmap textBoxImage = null;
        /// <summary>
        /// Places textBoxImage on screen: destRect puts it at (5,250), srcRect takes the whole
        /// bitmap, and Draw skips the area while visible is false.
        /// </summary>
        public Object2D<Image> textBoxObj = null;//顯示顏色為黑色的位置  透明      
        private FontText[] siderBarText = null;//側邊欄文字
        /// <summary>
        /// Pointer position inside a panel at mouse-down, used as the anchor while that panel is
        /// dragged.
        /// </summary>
        private Point oldMousePosition = Point.Empty;
        private CheckBox systemCheckBox = null;//開啟半透明效果
        private Panel systemPanel = null;
        public FontText communicationText = null;//與NPC對話
        public FontText lastText = null;//與傷害曝光者

        /// <summary>
        /// Indexed by panel number; each list view's Tag holds that number so focus events can find
        /// the owning panel.
        /// </summary>
        public ListView[] listView1 = null;
        private Panel[] panel1 = null;
        private Label[] label1 = null;
        private ContextMenu contextMenu1 = null;//每個物品的右鍵選單
        private MenuItem[] menuItem1 = null;//右鍵選單的項目
        private enum RightButtonItems { Use, View, Discard };//右鍵選單項目
        private Thread getItemBitmapThread = null;
        private Button[] closeButton = null;
        /// <summary>
        /// Shared loop counters: Initialize, ListViewSetting, UnloadContent, Draw and
        /// DrawTextBoxHalfAlphaBlend_unSafe all use these fields instead of locals.
        /// </summary>
        private int i, j;
        private Graphics gTextBox, gSiderBar;
        /// <summary>
        /// Read by Draw every frame; only systemCheckBox_CheckStateChanged changes it.
        /// </summary>
        private bool isEnabledAlphaBlend = false;//半透明效果開關
        public Label issueMissionLabel1;
        private Button refreshIssueMissionButton = null;//刷新現有任務
        private Button refreshAcceptMissionButton = null;//刷新我的任務
        private Button acceptMissionButton = null;//接受任務
        private Button refreshPlayerAttribButton = null;//玩家屬性
        public TextBox allMissionDetail = null;//任務詳情
        public TextBox myMissionDetail = null;//我的任務詳情
        
        /// <summary>
        /// Row k of the posted-missions list view is expected to match missionList[k];
        /// missionSelectChange and acceptMissionButton_Click index this array with the selected
        /// row.
        /// </summary>
        public myProtocol.ServerPacket.任務[] missionList = null;//接受發布的任務列表
        /// <summary>
        /// Likewise acceptList[k] is read for row k of the my-missions list view.
        /// </summary>
        public myProtocol.ServerPacket.接收任務[] acceptList = null;//接受發布的任務列表
        //發送封包
        myProtocol.ClientPacket.Get_PostTask getPostTask = new myProtocol.ClientPacket.Get_PostTask();//索取現有發布的任務
        /// <summary>
        /// Each request packet is one reused instance: handlers set its fields just before sending,
        /// and the values from the last send remain in the object.
        /// </summary>
        myProtocol.ClientPacket.Sign_Task signTask = new myProtocol.ClientPacket.Sign_Task();//接受任務
        myProtocol.ClientPacket.Get_SignTask getSignTask = new myProtocol.ClientPacket.Get_SignTask();//取得接受的任務
        myProtocol.ClientPacket.Get_TaskData getTaskData = new myProtocol.ClientPacket.Get_TaskData();//取得任務資料
        //--
        #region 佈景

        public string _message;
        public string _lastMessage;

        protected override void Initialize()
        {
            me = this;
            //panel設定
            int pw = 200;
            // Each panel's content area is pw × ph; the panel itself is taller by one label
            // height, so the caption label sits above the content.
            int ph = 200;
            //右鍵菜單
            contextMenu1 = new ContextMenu();
            // Items are created in RightButtonItems order, so the enum casts below index the
            // matching item; ListViewSetting gives this one menu to every list view.
            menuItem1 = new MenuItem[3];
            for (i = 0; i < menuItem1.GetLength(0); i++)
            {
                menuItem1[i] = new MenuItem();
                contextMenu1.MenuItems.Add(menuItem1[i]);
            }
            menuItem1[(int)RightButtonItems.Use].Text = "使用";
            menuItem1[(int)RightButtonItems.View].Text = "檢視";
            menuItem1[(int)RightButtonItems.Discard].Text = "丟棄";
            menuItem1[(int)RightButtonItems.Use].Click += new EventHandler(contextMenuItemClickUse);
            menuItem1[(int)RightButtonItems.View].Click += new EventHandler(contextMenuItemClickView);
            menuItem1[(int)RightButtonItems.Discard].Click += new EventHandler(contextMenuItemClickDiscard);

            label1 = new Label[PANEL_COUNTER];
            listView1 = new ListView[PANEL_COUNTER];
            panel1 = new Panel[PANEL_COUNTER];
            closeButton = new Button[PANEL_COUNTER];
            // One pass per panel index 0–4: the switch adds that panel's extra controls, then
            // every panel gets its label, list view and close button and is added to GV.form1.
            for (i = 0; i < PANEL_COUNTER; i++)
            {
                closeButton[i] = new Button();
                closeButton[i].Width = 50;
                closeButton[i].Height = 20;
                // Right-aligns the 50-pixel button: with pw 200 its Left is 150.
                closeButton[i].Left = pw - closeButton[i].Width;
                closeButton[i].Text = "X";
                // The Tag carries the panel index so closeButton_Click knows which panel to hide.
                closeButton[i].Tag = i;
                closeButton[i].Click += new EventHandler(closeButton_Click);

                label1[i] = new Label();
                label1[i].Text = siderBarString[i];
                label1[i].ForeColor = Color.White;
                panel1[i] = new Panel();
                panel1[i].Width = pw;
                panel1[i].Height = ph + label1[i].Height;
                // Centers each panel on the scaled screen using halves by shift; a 200-wide panel
                // on an 800-wide screen gets Left 400 − 100 = 300. All five start hidden at the
                // same spot.
                panel1[i].Left = (GV.ScaleWidth >> 1) - (panel1[i].Width >> 1);
                panel1[i].Top = (GV.ScaleHeight >> 1) - (panel1[i].Height >> 1);
                panel1[i].BackColor = System.Drawing.Color.Blue;
                panel1[i].Visible = false;
                // MouseDown and MouseMove read this Tag back as the panel index.
                panel1[i].Tag = i;
                panel1[i].MouseDown += new MouseEventHandler(panel1_MouseDown);
                panel1[i].MouseMove += new MouseEventHandler(panel1_MouseMove);

                switch ((siderBarTexts)i)
                {
                    case siderBarTexts.system:
                        systemCheckBox = new CheckBox();
                        systemCheckBox.Width = 120;
                        systemCheckBox.Left = 10;
                        systemCheckBox.Top = 10;
                        systemCheckBox.Text = "開啟半透明效果";
                        systemCheckBox.CheckStateChanged += new EventHandler(systemCheckBox_CheckStateChanged);
                        // Checked is already false by default, so this assignment does not change
                        // the state and does not raise the handler above; that handler uses
                        // gTextBox and gSiderBar, which LoadContent creates.
                        systemCheckBox.Checked = false;

                        systemPanel = new Panel();
                        systemPanel.Width = pw;
                        systemPanel.Height = ph;
                        // The label's Top is still its default of 0, so the white settings area
                        // starts directly below the caption label.
                        systemPanel.Top = label1[i].Top + label1[i].Height;
                        systemPanel.BackColor = Color.White;
                        systemPanel.Controls.Add(systemCheckBox);
                        panel1[i].Controls.Add(systemPanel);
                        break;
                    //刷新 / 現有任務 / 接受任務
                    case siderBarTexts.AllMission:                       
                        //刷新現有的任務
                        refreshIssueMissionButton = new Button();
                        refreshIssueMissionButton.Text = "刷新";
                        refreshIssueMissionButton.Width = 60;
                        refreshIssueMissionButton.Left = 10;
                        // Top = ph places the button below the list and detail area; the accept
                        // button copies this Top so both sit on one line.
                        refreshIssueMissionButton.Top = ph;
                        refreshIssueMissionButton.Click += new EventHandler(refreshIssueMissionButton_Click);
                        //現有任務數量/總任務數量
                        issueMissionLabel1 = new Label();
                        issueMissionLabel1.Width = 60;
                        issueMissionLabel1.Left = (GV.ScaleWidth >> 1) - (issueMissionLabel1.Width >> 1);
                        issueMissionLabel1.Top = label1[i].Top;
                        issueMissionLabel1.ForeColor = Color.White;
                        //接受任務
                        acceptMissionButton = new Button();
                        acceptMissionButton.Text = "接任務";
                        acceptMissionButton.Width = 60;
                        // Right-aligned with a 2-pixel margin: 200 − 60 − 2 = 138.
                        acceptMissionButton.Left = panel1[i].Width - acceptMissionButton.Width - 2;
                        acceptMissionButton.Top = refreshIssueMissionButton.Top;
                        acceptMissionButton.Click += new EventHandler(acceptMissionButton_Click);
                        //任務列表                       
                        listView1[i] = new ListView();
                        listView1[i].Width = pw - 2;                        
                        listView1[i].Height = 100;                       
                        listView1[i].SelectedIndexChanged += new EventHandler(AllMission_SelectedIndexChanged);  
                        // Must run after the list view exists and while i equals this panel index,
                        // because ListViewSetting tags the view with i.
                        ListViewSetting(i);
                        //任務詳情
                        allMissionDetail = new TextBox();
                        allMissionDetail.ReadOnly = true;//唯讀
                        allMissionDetail.Multiline = true;//多行
                        allMissionDetail.WordWrap = true;//換行
                        allMissionDetail.ScrollBars = ScrollBars.Vertical;//垂直捲軸  
                        allMissionDetail.Width = pw;
                        allMissionDetail.Height = 70;
                        allMissionDetail.Left = 0;
                        // ListViewSetting has just set the list's Top, so the detail box sits 10
                        // pixels under the 100-pixel list.
                        allMissionDetail.Top = listView1[i].Top + listView1[i].Height + 10;
                        allMissionDetail.BackColor = Color.White;
                        // Focusing the read-only detail box brings its panel to the front, as
                        // focusing the list does.
                        allMissionDetail.GotFocus += new EventHandler(allMissionDetail_GotFocus);//返回最上層
                        panel1[i].Controls.Add(allMissionDetail);
                        panel1[i].Controls.Add(refreshIssueMissionButton);
                        panel1[i].Controls.Add(acceptMissionButton);
                        panel1[i].Controls.Add(issueMissionLabel1);
                        listView1[i].Columns.Add("編號", 50, HorizontalAlignment.Left);
                        listView1[i].Columns.Add("任務名稱", 70, HorizontalAlignment.Left);
                        listView1[i].Columns.Add("日期", 70, HorizontalAlignment.Left);
                        break;
                    //刷新 / 我的任務
                    case siderBarTexts.myMission:                      
                        refreshAcceptMissionButton = new Button();
                        refreshAcceptMissionButton.Text = "刷新";
                        refreshAcceptMissionButton.Left = 10;
                        refreshAcceptMissionButton.Top = ph-2;
                        refreshAcceptMissionButton.Click += new EventHandler(refreshAcceptMissionButton_Click);
                        //任務列表
                        listView1[i] = new ListView();
                        listView1[i].Width = pw - 2;
                        listView1[i].Height = 100;
                        listView1[i].SelectedIndexChanged += new EventHandler(MyMission_SelectedIndexChanged);                                             
                        ListViewSetting(i);
                        panel1[i].Controls.Add(refreshAcceptMissionButton);
                        //任務詳情
                        myMissionDetail = new TextBox();
                        myMissionDetail.ReadOnly = true;//唯讀
                        myMissionDetail.Multiline = true;//多行
                        myMissionDetail.WordWrap = true;//換行
                        myMissionDetail.ScrollBars = ScrollBars.Vertical;//垂直捲軸  
                        myMissionDetail.Width = pw;
                        myMissionDetail.Height = 70;
                        myMissionDetail.Left = 0;
                        myMissionDetail.Top = listView1[i].Top + listView1[i].Height + 10;
                        myMissionDetail.BackColor = Color.White;
                        myMissionDetail.GotFocus += new EventHandler(myMissionDetail_GotFocus);
                        panel1[i].Controls.Add(myMissionDetail);                       
                        listView1[i].Columns.Add("編號", 50, HorizontalAlignment.Left);
                        listView1[i].Columns.Add("任務名稱", 70, HorizontalAlignment.Left);
                        listView1[i].Columns.Add("日期", 70, HorizontalAlignment.Left);
                        break;
                    //屬性 / 物品                                        
                    case siderBarTexts.attrib:                        
                        refreshPlayerAttribButton = new Button();
                        refreshPlayerAttribButton.Text = "刷新";
                        refreshPlayerAttribButton.Left = 10;
                        refreshPlayerAttribButton.Top = ph - 2;
                        refreshPlayerAttribButton.Click += new EventHandler(refreshPlayerAttribButton_Click);
                        listView1[i] = new ListView();
                        listView1[i].Width = pw-2;
                        // The list fills the content height left above the refresh button at ph −
                        // 2.
                        listView1[i].Height = ph - refreshPlayerAttribButton.Height-2;
                        ListViewSetting(i);
                        panel1[i].Controls.Add(refreshPlayerAttribButton);
                        // BeginUpdate and EndUpdate bracket the fill so the list redraws once
                        // rather than once per row.
                        listView1[i].BeginUpdate();
                        listView1[i].Columns.Add("屬性", 50, HorizontalAlignment.Left);
                        listView1[i].Columns.Add("數值", 50, HorizontalAlignment.Left);
                        // Each row shows an attribute's name and value as held in GV.tcp.usePlayer
                        // at the moment Initialize runs.
                        foreach (myProtocol.ServerPacket.玩家物件.屬性 attribute in GV.tcp.usePlayer.玩家屬性清單)
                        {
                            string[] 屬性列表 = { attribute.屬性名稱, attribute.數值.ToString() };
                            ListViewItem listViewItem = new ListViewItem(屬性列表);
                            listView1[i].Items.Add(listViewItem);
                        }
                        listView1[i].EndUpdate();    
                        break;
                    default:                        
                        // Reached only for the item panel (index 0): a plain two-column list with
                        // no extra buttons.
                        listView1[i] = new ListView();  
                        listView1[i].Width = pw;
                        listView1[i].Height = ph;
                        listView1[i].Columns.Add("名稱", 70, HorizontalAlignment.Left);
                        listView1[i].Columns.Add("數量", 50, HorizontalAlignment.Left);
                        ListViewSetting(i); 
                        break;
                }
                panel1[i].Controls.Add(label1[i]);
                panel1[i].Controls.Add(listView1[i]);
                panel1[i].Controls.Add(closeButton[i]);
                // Panels are children of GV.form1 itself, so BringToFront orders them among the
                // form's other controls.
                GV.form1.Controls.Add(panel1[i]);
            }
        }
        //點到Panel內容，讓Panel去最上層
        private void allMissionDetail_GotFocus(object sender, EventArgs e)
        {
            // Passes the list view, not the text box, because SiderBar_GotFocus casts its sender
            // to ListView and reads its Tag.
            SiderBar_GotFocus(listView1[(int)siderBarTexts.AllMission], null);
        }
        private void myMissionDetail_GotFocus(object sender, EventArgs e)
        {
            SiderBar_GotFocus(listView1[(int)siderBarTexts.myMission], null);
        }
        //設定ListView共通設定
        private void ListViewSetting(int index)
        {
            // Tag comes from the shared field i, not from index, so callers must invoke this while
            // i equals index, as Initialize does; SiderBar_GotFocus later casts that Tag back to
            // the panel index. Top places the list under the caption label.
            listView1[index].View = View.Details;
            listView1[index].FullRowSelect = true;
            listView1[index].Tag = i;
            listView1[index].GotFocus += new EventHandler(SiderBar_GotFocus);
            listView1[index].ContextMenu = contextMenu1;
            listView1[index].Top = label1[index].Top + label1[index].Height;
        }
        //當選了列表的任務時 詳細任務顯示在任務詳情
        void MyMission_SelectedIndexChanged(object sender, EventArgs e)
        {
            myMissionDetail.Text = "等待接收中...";
            missionSelectChange(siderBarTexts.myMission);
        }
        void AllMission_SelectedIndexChanged(object sender, EventArgs e)
        {
            allMissionDetail.Text = "等待接收中...";  
            missionSelectChange(siderBarTexts.AllMission);
            //計數 現有任務數
            string[] issueCount = issueMissionLabel1.Text.Split('/');
            // Keeps the total after the '/' and replaces the part before it with the 1-based
            // selected row, so "1/10" becomes "5/10" when row index 4 is chosen; the label must
            // already hold text containing a '/'. SelectedIndexChanged also fires when the
            // selection is cleared, which the count check skips.
            int count = listView1[(int)siderBarTexts.AllMission].SelectedIndices.Count;
            if(count>0)issueMissionLabel1.Text = (listView1[(int)siderBarTexts.AllMission].SelectedIndices[0] + 1)+"/"+issueCount[1];
        }
        //發送封包 向server取 任務詳細資料
        private void missionSelectChange(siderBarTexts choose)
        {
            // Acts only when a row is selected: the first selected index picks the mission, and
            // its id is looked up in missionList or acceptList depending on which panel raised the
            // change.
            if (listView1[(int)choose].SelectedIndices.Count > 0)
            {
                int listViewIndex = listView1[(int)choose].SelectedIndices[0];
                if (choose == SiderBar.siderBarTexts.AllMission)
                {
                    getTaskData.任務id = missionList[listViewIndex].任務id;
                }
                else
                {
                    getTaskData.任務id = acceptList[listViewIndex].任務id;
                }
                // Only 任務id changes between sends of this one Get_TaskData object.
                GV.tcp.server.Send(getTaskData);
            }
        }
        //刷新
        private void refreshPlayerAttribButton_Click(object sender, EventArgs e)
        {
            // Unlike the mission requests, this handler builds a new packet object on every click.
            GV.tcp.server.Send(new myProtocol.ClientPacket.Get_PlayerData());
        }
        //索取現有發布的任務
        void refreshIssueMissionButton_Click(object sender, EventArgs e)
        {
            // Always asks for the first page: start index 0 and a count of 10.
            getPostTask.開始索引 = (UInt16)0;
            getPostTask.任務數量 = (UInt16)10;
            GV.tcp.server.Send(getPostTask);
        }
        //接任務
        void acceptMissionButton_Click(object sender, EventArgs e)
        {
            // With no row selected nothing is sent, and a message box says no mission is selected.
            if (listView1[(int)siderBarTexts.AllMission].SelectedIndices.Count > 0)
            {
                int index = listView1[(int)siderBarTexts.AllMission].SelectedIndices[0];
                signTask.任務id = missionList[index].任務id;
                GV.tcp.server.Send(signTask);
            }
            else
            {
                MessageBox.Show("未選取任務");
            }
        }
        //刷新我的任務接受的列表
        void refreshAcceptMissionButton_Click(object sender, EventArgs e)
        {
            GV.tcp.server.Send(getSignTask);
        }
        //半透明效果開關
        private void systemCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            isEnabledAlphaBlend = systemCheckBox.Checked;
            // Turning the effect off clears both off-screen buffers to black; while it stays off,
            // Draw no longer copies the background into them, so plain black shows behind the
            // captions and messages.
            if (isEnabledAlphaBlend == false)
            {
                gTextBox.Clear(Color.Black);
                gSiderBar.Clear(Color.Black);
            }
        }
        //panel 關閉按鈕
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Hides the panel whose index is stored in the button's Tag; the panel and its
            // controls stay alive and can be shown again.
            panel1[(int)((Button)sender).Tag].Visible = false;
        }
        #region 右鍵選單(尚未開放)
        //右鍵選單 使用 
        void contextMenuItemClickUse(object sender, EventArgs e)
        {
            // All three menu actions only show a message that the feature is not available.
            MessageBox.Show("暫無此功能");
        }
        //右鍵選單 檢視
        void contextMenuItemClickView(object sender, EventArgs e)
        {
            MessageBox.Show("暫無此功能");
        }
        //右鍵選單 丟棄
        void contextMenuItemClickDiscard(object sender, EventArgs e)
        {
            MessageBox.Show("暫無此功能");
        }
        #endregion
        //當點擊到panel上的其他物件(ListView/TextBox)
        private void SiderBar_GotFocus(object sender, EventArgs e)
        {
            // Casts sender to ListView, so every caller must pass a list view whose Tag is a panel
            // index.
            panel1[(int)((ListView)sender).Tag].BringToFront();
        }
        //panel事件
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            int indexTag = (int)((Panel)sender).Tag;
            // Clicking a panel's background focuses its list view, which can raise
            // SiderBar_GotFocus; the settings panel has no list view, so it is skipped.
            if (indexTag != (int)siderBarTexts.system) listView1[indexTag].Focus();
            panel1[indexTag].BringToFront();
            // e is relative to the panel, so this records where inside the panel the drag began.
            oldMousePosition.X = e.X;
            oldMousePosition.Y = e.Y;
        }
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the panel by the pointer's offset from the anchor; the panel follows the
            // pointer, which lands back on the same spot inside it, so the anchor needs no update.
            // Anchor (20,10) and pointer at (26,13) move the panel 6 right and 3 down.
            if (e.Button == MouseButtons.Left)
            {
                ((Panel)sender).Left += (e.X - oldMousePosition.X);
                ((Panel)sender).Top += (e.Y - oldMousePosition.Y);
            }
        }
        //載入素材
        protected override void LoadContent()
        {            
            #region LoadImage
            //文字
            float fontSize = 12;
            int border = 2;
            int height = 20;
            int beginDestRectX = 0;
            int beginDestRectY = border;
            #region 側邊欄物品欄文字
            siderBarText = new FontText[SIDER_BAR_COUNTER];
            // Captions are laid left to right at y = border: each is Length × height wide and
            // starts border pixels after the previous one ends. With every caption four characters
            // long, widths are 80 and X runs 0, 82, 164, 246, 328, 410.
            siderBarText[0] = new FontText(siderBarString[0], fontSize, new RectangleF(beginDestRectX, beginDestRectY, siderBarString[0].Length * height, height), Color.White, true);
            int sString;
            for (sString = 1; sString < SIDER_BAR_COUNTER; sString++)
            {
                // Each X is derived from the previous caption's rectangle, so the loop must run in
                // order from index 1.
                siderBarText[sString] = new FontText(siderBarString[sString], fontSize, new RectangleF(siderBarText[sString - 1].destRectF.X + siderBarText[sString - 1].destRectF.Width + border, beginDestRectY, siderBarString[sString].Length * height, height), Color.White, true);
            }
            #endregion

            #region 左方,上方側邊欄(gameForm1透過This呼叫此類別的繪圖)
            //上方側邊欄
            siderBarImage = new Bitmap(GV.ScaleWidth, 24);
            // The strip is the full scaled width and 24 pixels tall; this graphics object stays
            // open until UnloadContent.
            gSiderBar = Graphics.FromImage(siderBarImage);
            //左方側邊欄 (透明點顯色為黑色)
            textBoxImage = new Bitmap(GV.ScaleWidth, 60);
            //固定顯示的區域    
            textBoxObj = new Object2D<Image>(
                        new Rectangle(5, 250, textBoxImage.Width, textBoxImage.Height),
                        new Rectangle(0, 0, textBoxImage.Width, textBoxImage.Height),
                        false);
            // textBoxImage is ScaleWidth × 60 at (5,250); lastText starts border pixels inside it
            // at (7,252), and communicationText sits 20 + 10 pixels lower at (7,282).
            gTextBox = Graphics.FromImage(textBoxImage);
            //對話框
            lastText = new FontText("", fontSize,
            new RectangleF(textBoxObj.destRect.X + border,
                            textBoxObj.destRect.Y + border,
                            textBoxObj.destRect.Width, 20),
                            Color.White, true);            
            //與NPC對話框
            communicationText = new FontText("", fontSize,
            new RectangleF(lastText.destRectF.X,
                            lastText.destRectF.Y + lastText.destRectF.Height + 10,
                            textBoxObj.destRect.Width, 20),
                            Color.White, true);            
            #endregion
            #endregion
        }
        public override void UnloadContent()
        {
            // Bitmaps go first; the loop then walks panel indices 0–4, disposing the settings
            // controls for system or the list view otherwise, before that panel's label and the
            // panel.
            siderBarImage.Dispose();
            textBoxImage.Dispose();
            textBoxImage = null;
            textBoxObj = null;
            siderBarText = null;

            for (i = 0; i < PANEL_COUNTER; i++)
            {
                switch ((siderBarTexts)i)
                {
                    case siderBarTexts.system:
                        systemCheckBox.Dispose();
                        systemCheckBox = null;
                        systemPanel.Dispose();
                        systemPanel = null;
                        break;                                     
                    default:                       
                        listView1[i].Dispose();
                        listView1[i] = null;
                        
                        break;
                }
                label1[i].Dispose();
                label1[i] = null;
                panel1[i].Dispose();
                panel1[i] = null;
            }
            listView1 = null;
            label1 = null;
            panel1 = null;
            contextMenu1.Dispose();
            contextMenu1 = null;
            // Each background thread is aborted only if one is stored.
            if (getItemBitmapThread != null)
            {
                getItemBitmapThread.Abort();
                getItemBitmapThread = null;
            }
            if (getImageThread != null)
            {
                getImageThread.Abort();
                getImageThread = null;
            }
            for (i = 0; i < menuItem1.GetLength(0); i++)
            {
                menuItem1[i].Dispose();
                menuItem1[i] = null;
            }                      
            // The buttons, counter label and detail boxes built in Initialize's switch are
            // disposed one by one here.
            refreshIssueMissionButton.Dispose();                       
            refreshAcceptMissionButton.Dispose();
            acceptMissionButton.Dispose();
            issueMissionLabel1.Dispose();
            refreshPlayerAttribButton.Dispose();
            allMissionDetail.Dispose();
            myMissionDetail.Dispose();

            me = null;
            //Graphics
            gSiderBar.Dispose();
            gSiderBar = null;
            gTextBox.Dispose();
            gTextBox = null;
        }
        #endregion
        
        #region SIDERBAR事件
        //SiderBar
        public override void Update()
        {
            //停用狀態
        }
        //全域事件 滑鼠按下/抬起
        public void OnMouseUp(Point e)
        {
            // Hit-tests each caption rectangle with GV.Collision and handles only the first match,
            // returning right after it.
            for (int indexOfSiderBarText = 0; indexOfSiderBarText < SIDER_BAR_COUNTER; indexOfSiderBarText++)
            {
                if (GV.Collision(siderBarText[indexOfSiderBarText].destRectF))
                {
                    #region 側邊欄圖片與panel檢視(顯示與隱藏)  
                    System.Media.SystemSounds.Beep.Play();
                    if (indexOfSiderBarText == (int)siderBarTexts.exit)//回到主欄位
                    {
                        // Only a Yes answer switches the scene state to GameMenu; No, the default
                        // button, keeps the game running, and either way no panel is toggled.
                        if (MessageBox.Show("你確定要離開遊戲而回到主介面嗎？", "離開遊戲",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                            == DialogResult.Yes)
                        {
                            currentSceneState = GDI.SceneState.GameMenu;
                        }
                        return;
                    }
                    // Clicking a caption toggles its panel and raises it. Only when the panel
                    // becomes visible is a fresh request sent for the mission and attribute
                    // panels, through their refresh handlers called with null arguments, which
                    // those handlers do not read.
                    panel1[indexOfSiderBarText].Visible = !panel1[indexOfSiderBarText].Visible;
                    panel1[indexOfSiderBarText].BringToFront();
                    if (panel1[indexOfSiderBarText].Visible)
                    {
                        switch ((siderBarTexts)indexOfSiderBarText)
                        {
                            case siderBarTexts.AllMission:
                                refreshIssueMissionButton_Click(null,null);
                                break;
                            case siderBarTexts.myMission:
                                refreshAcceptMissionButton_Click(null, null);
                                break;
                            case siderBarTexts.attrib:
                                refreshPlayerAttribButton_Click(null, null);
                                break;
                        }
                    }
                    #endregion
                    return;
                }
            }
        }
        public void OnMouseMove(Point e)
        {
            // Drags the caption row sideways: the horizontal distance from GV.mouseDownPosition is
            // added to every caption's X while the pointer is over the strip. The base point then
            // moves to e, even off the strip, so each call applies only new movement: base x 100
            // and pointer at 108 shift captions by 8, and the base becomes 108. Purely vertical
            // movement changes nothing.
            int dif = e.X - GV.mouseDownPosition.X;
            if (dif != 0)
            {
                if (GV.Collision(new Rectangle(0, 0, siderBarImage.Width, siderBarImage.Height)))
                {
                    foreach (FontText text in siderBarText)
                    {
                        // Drawing and OnMouseUp's hit-test both read destRectF, so a moved caption
                        // is clicked where it is drawn.
                        text.destRectF.X += dif;
                    }
                }
                GV.mouseDownPosition = e;
            }
        }
        #endregion
        /// <summary>
        /// Darkens a whole bitmap in place by halving every blue, green and red byte, which matches
        /// a 50% blend with black: 200 becomes 100, 255 becomes 127. The bits are locked as 24-bit
        /// RGB, three bytes per pixel.
        /// </summary>
        public unsafe static void DrawSiderBarHalfAlphaBlend_unSafe(Bitmap srcBitmap)
        {
            int i, j;
            BitmapData source = ((Bitmap)srcBitmap).LockBits(
                new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height),
                ImageLockMode.ReadWrite,
                PixelFormat.Format24bppRgb);//指定bitmap影像格式
            // Rows are padded to Stride bytes, so after the Width × 3 pixel bytes the pointer
            // skips the padding; width 801 gives 2403 bytes, stride 2404 and an offset of 1.
            int scanOffset = source.Stride - srcBitmap.Width * 3;
            byte* srcPtr = (byte*)source.Scan0;
            for (i = 0; i < srcBitmap.Height; i++)
            {
                for (j = 0; j < srcBitmap.Width; j++)
                {
                    //B
                    *srcPtr++ >>= 1;//因為最大為1所以除2表示半透明色為50%                            
                    //G
                    *srcPtr++ >>= 1;
                    //R
                    *srcPtr++ >>= 1;                            
                }
                srcPtr += scanOffset;
            }
            // Unlocking writes the changed bytes back into the bitmap.
            srcBitmap.UnlockBits(source);
        }
        /// <summary>
        /// Same halving as the strip version but over a window: rows 0 to destRect.Height − 1, and
        /// in each row destRect.Width − destRect.X pixels from the row's first byte.
        /// </summary>
        private unsafe void DrawTextBoxHalfAlphaBlend_unSafe(Bitmap destBitmap)
        {
            BitmapData dest = destBitmap.LockBits(
                new Rectangle(0, 0, destBitmap.Width, destBitmap.Height),
                ImageLockMode.ReadWrite,
                PixelFormat.Format24bppRgb);//指定bitmap影像格式
            // The offset skips the rest of each row, padding included. With destRect at X 5 and
            // width ScaleWidth, each row halves ScaleWidth − 5 pixels and skips the last 5 pixels
            // (15 bytes) plus padding.
            int scanOffset = dest.Stride - (textBoxObj.destRect.Width - textBoxObj.destRect.X) * 3;
            byte* destPtr = (byte*)dest.Scan0;
            for (i = 0; i < textBoxObj.destRect.Height; i++)
            {
                for (j = textBoxObj.destRect.X; j < textBoxObj.destRect.Width; j++)
                {
                    //B
                    *destPtr++ >>= 1;//因為最大為1所以除2表示半透明色為50%                            
                    //G
                    *destPtr++ >>= 1;
                    //R
                    *destPtr++ >>= 1;
                }
                destPtr += scanOffset;
            }
            destBitmap.UnlockBits(dest);
        }
        /// <summary>
        /// 指定一個區域半透明轉換
        /// </summary>
        public override void Draw()
        {
            // With translucency on, the screen area under the strip is copied from board into
            // siderBarImage and halved before the strip is drawn, so the strip shows a darkened
            // copy of what lies beneath it; captions are drawn afterwards and keep full
            // brightness.
            if (isEnabledAlphaBlend)//開啟測邊欄半透明
            {
                //畫面後景(0,0滿出部分不畫)
                gSiderBar.DrawImage(board, 0, 0,
                    new Rectangle(0, 0, siderBarImage.Width, siderBarImage.Height), GraphicsUnit.Pixel);
                DrawSiderBarHalfAlphaBlend_unSafe(siderBarImage);
            }            
            //側邊欄圖片畫製
            g.DrawImage(siderBarImage, 0, 0);                    
            //側邊欄文字畫製
            for (i = 0; i < SIDER_BAR_COUNTER; i++)
            {
                g.DrawString(siderBarText[i].message, siderBarText[i].font, siderBarText[i].brush, siderBarText[i].destRectF);
            }

            //框
            if (textBoxObj.visible)
            {
                // The message area is drawn only while textBoxObj.visible; with translucency on,
                // the part of board under destRect is copied into textBoxImage at (0,0) and
                // darkened the same way, then drawn at destRect before the two message lines.
                if (isEnabledAlphaBlend)//開啟測邊欄半透明
                {
                    gTextBox.DrawImage(board, 0, 0,
                    new Rectangle(textBoxObj.destRect.X, textBoxObj.destRect.Y,textBoxObj.destRect.Width,textBoxObj.destRect.Height), GraphicsUnit.Pixel);
                    DrawTextBoxHalfAlphaBlend_unSafe(textBoxImage);
                }
                //畫布
                g.DrawImage(textBoxImage, textBoxObj.destRect, textBoxObj.srcRect, GraphicsUnit.Pixel);
                //文字提示
                g.DrawString(lastText.message, lastText.font, lastText.brush, lastText.destRectF);
                //NPC文字提示
                g.DrawString(communicationText.message, communicationText.font, communicationText.brush, communicationText.destRectF);
            }
        }
    }
}
