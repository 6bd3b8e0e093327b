/*
 * Runs the character-selection scene. Initialize puts a name box and Confirm, Back and Delete
 * buttons on the shared form, and updateRoleEvent adds one button per entry in
 * GV.tcp.playerObjectList. Each player button keeps its list index in Tag, and lastClickButton
 * holds the selected index, which the click, delete and confirm handlers share. Confirm sends a
 * create packet when a name is typed, and otherwise sends a select packet with the current GPS
 * position. LoadContent builds the background that Draw paints, and UnloadContent disposes the
 * controls and bitmaps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using Microsoft.WindowsMobile.Samples.Location;
using myProtocol.ClientPacket;

namespace GPSProject1
{
    class InputPlayerName : GDI
    {
        Bitmap backGroundImage = null;
        Bitmap transBack;
        Graphics subG;
        Button okButton;
        Button backButton;
        Button deleteButton;
        TextBox nameText;
        FontText inputNameLabel1;
        Button[] playerButton;
        FontText playerProperties;
        Color defaultColor;
        Button createRoleButton;

        /// <summary>
        /// A value of -1 means nothing is selected; any other value indexes both playerButton and
        /// GV.tcp.playerObjectList.
        /// </summary>
        int lastClickButton = -1;

        /// <summary>
        /// These packet objects are reused for every send, and the handlers overwrite their fields
        /// just before each Send.
        /// </summary>
        Del_User delUser = new myProtocol.ClientPacket.Del_User();
        /// <summary>
        /// Set in Initialize and cleared in UnloadContent, so it is non-null only while the scene
        /// is loaded.
        /// </summary>
        public static InputPlayerName me = null;
        Select_Player selectPlayer = new Select_Player();
        Create_User createUser = new Create_User();

        public InputPlayerName()
        {
        }

        protected override void Initialize() {
            me = this;
            nameText = new TextBox();
            nameText.Width = 50;
            // Centres horizontally using shifts as halving, e.g. ScaleWidth 240 and Width 50 give
            // (120) - (25) = 95.
            nameText.Left = (GV.ScaleWidth >> 1) - (nameText.Width >> 1);
            nameText.Top = (GV.ScaleHeight >> 1) - (nameText.Height >> 1);
            nameText.GotFocus += new EventHandler(nameText_GotFocus);
            nameText.LostFocus += new EventHandler(nameText_LostFocus);
            // The label rectangle sits 20 pixels above the text box.
            inputNameLabel1 = new FontText("創建角色", 12, new System.Drawing.Rectangle(nameText.Left, nameText.Top - 20, 120, 20), Color.Yellow, true);
            updateRoleEvent();  //Update 角色列表

            okButton = new Button();
            okButton.Text = "確認";
            okButton.Left = GV.ScaleWidth - okButton.Width;
            // Confirm, Back and Delete share one row three button heights above the bottom, with
            // Confirm at the right edge, Back at the default left of 0 and Delete centred.
            okButton.Top = GV.ScaleHeight - okButton.Height * 3;
            okButton.Click += new EventHandler(okButton_Click);

            backButton = new Button();
            backButton.Text = "返回";
            backButton.Top = GV.ScaleHeight - backButton.Height * 3;
            backButton.Click += new EventHandler(backButton_Click);

            deleteButton = new Button();
            deleteButton.Text = "刪除";
            deleteButton.Left = (GV.ScaleWidth >> 1) - (deleteButton.Width >> 1);
            deleteButton.Top = GV.ScaleHeight - deleteButton.Height * 3;
            deleteButton.Click += new EventHandler(deleteButton_Click);

            createRoleButton = new Button();
            createRoleButton.Text = "創造";
            createRoleButton.Left = nameText.Left + nameText.Width + 10;
            createRoleButton.Top = nameText.Top;
            createRoleButton.Click += new EventHandler(createRoleButton_Click);

            GV.form1.Controls.Add(nameText);
            GV.form1.Controls.Add(okButton);
            GV.form1.Controls.Add(backButton);
            GV.form1.Controls.Add(deleteButton);

            // The base call runs after all controls exist and have been added.
            base.Initialize();
        }

        private void nameText_LostFocus(object sender, EventArgs e)
        {
            // The on-screen keyboard is shown only while the name box has focus.
            TouchKeyboard(false);
        }

        private void nameText_GotFocus(object sender, EventArgs e)
        {
            TouchKeyboard(true);
        }

        private void createRoleButton_Click(object sender, EventArgs e) {

        }


        public void updateRoleEvent(){

            // With a null list no buttons are created and playerButton stays null, which
            // deleteButton_Click reports as no characters.
            if (GV.tcp.playerObjectList != null) {

                playerButton = new Button[GV.tcp.playerObjectList.GetLength(0)];

                for (int i = 0; i < playerButton.GetLength(0); i++) {
                    playerButton[i] = new Button();
                    playerButton[i].Text = GV.tcp.playerObjectList[i].玩家名稱;
                    playerButton[i].Left = GV.ScaleWidth - playerButton[i].Width - 5;
                    // Buttons stack downward from y = 100; with a height of 20 the tops are 100,
                    // 125, 150.
                    playerButton[i].Top = 100 + i * (playerButton[i].Height + 5);
                    playerButton[i].Click += new EventHandler(playerButton_Click);
                    // The index stored here is what playerButton_Click reads to find the matching
                    // player object.
                    playerButton[i].Tag = i;
                    GV.form1.Controls.Add(playerButton[i]);
                }//end for
                // The unselected colour is remembered so a highlight can be undone in
                // playerButton_Click.
                defaultColor = playerButton[0].BackColor;
                playerProperties = new FontText("", 12, new System.Drawing.Rectangle(5, 100, 100, 200), Color.Yellow, true);
                // The background picture is sent behind the newly added buttons.
                pictureBox1.SendToBack();//移至最底層
            }//end if
            
            
        }

        /// <summary>
        /// 按下任一角色按鈕後
        /// 更新角色資訊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playerButton_Click(object sender, EventArgs e) {
            int nowClickButton = (int) ((Button)sender).Tag;
            playerProperties.message = "";
            // Builds one "name:value" line per attribute of the clicked player, which Draw then
            // renders.
            for (int i = 0; i < GV.tcp.playerObjectList[nowClickButton].玩家屬性清單.GetLength(0); i++ ) {
                playerProperties.message += GV.tcp.playerObjectList[nowClickButton].玩家屬性清單[i].屬性名稱 + ":" + GV.tcp.playerObjectList[nowClickButton].玩家屬性清單[i].數值 + "\r\n";
            }

            try {
                // Restores the previous button's colour; when lastClickButton is -1 the indexing
                // throws and the empty catch skips the reset.
                playerButton[lastClickButton].BackColor = defaultColor;
            }catch(Exception){   }
            // Clicking the selected button again deselects it, leaving it in its default colour
            // with lastClickButton at -1.
            if (nowClickButton != lastClickButton) {
                playerButton[nowClickButton].BackColor = Color.Yellow;
                lastClickButton = nowClickButton;
            } else {
                lastClickButton = -1;
            }
        }//end playerButton_Click

        private void deleteButton_Click(object sender, EventArgs e) {
            if (playerButton != null) {
                if (lastClickButton == -1) {
                    MessageBox.Show("未選取任何角色!");
                    return;
                }
                // Sends the selected player's id for deletion and clears the selection; the
                // buttons themselves are left in place.
                delUser.玩家id = GV.tcp.playerObjectList[lastClickButton].玩家id;
                GV.tcp.server.Send(delUser);
                lastClickButton = -1;
            } else {
                MessageBox.Show("無任何角色存在");
            }
        }

        private void backButton_Click(object sender, EventArgs e) {
            // Changing the scene state is all that is needed to leave for the game menu.
            currentSceneState = SceneState.GameMenu;
        }//end backButton_Click

        private void okButton_Click(object sender, EventArgs e)
        {
            // Typed text takes priority: a non-blank name creates a character, and only a blank
            // box falls through to selecting one.
            string requestCreateName = nameText.Text.Trim();

            if (requestCreateName != "") {
                createUser.玩家名稱 = requestCreateName;
                GV.tcp.server.Send(createUser);
                nameText.Text = "";
            } else {
                if (lastClickButton == -1){
                    MessageBox.Show("未選取任何角色!");
                    return;
                }

                GV.tcp.usePlayer = GV.tcp.playerObjectList[lastClickButton];
                selectPlayer.玩家id = GV.tcp.usePlayer.玩家id;
                // The selection carries the current GPS longitude and latitude.
                selectPlayer.NowLng = GV.Longitude;
                selectPlayer.NowLat = GV.Latitude;

                GV.tcp.server.Send(selectPlayer);
            }
        }//end okButton_Click

        protected override void LoadContent()
        {
            // The source image is loaded only once and is reused on later loads until
            // UnloadContent disposes it.
            if (backGroundImage == null)
                backGroundImage = new Bitmap(GV.LoadPicture("人物選擇背景圖.png"));

            // The sidebar blend draws onto this copy, leaving backGroundImage unchanged.
            transBack = new Bitmap(backGroundImage.Width, backGroundImage.Height);
            subG = Graphics.FromImage(transBack);
            subG.DrawImage(backGroundImage, 0, 0);

            SiderBar.DrawSiderBarHalfAlphaBlend_unSafe(transBack);

            // Focusing the box raises GotFocus, which shows the touch keyboard.
            if (nameText != null) nameText.Focus();
            GV.PlayMusic(GV.Musics.奇幻地);
            base.LoadContent();
        }

        /// <summary>
        /// Disposes every player button and drops playerProperties so that Draw stops showing
        /// attributes.
        /// </summary>
        public void removePlayerButton()
        {
            if (playerButton != null)
            {
                for (int i = 0; i < playerButton.GetLength(0); i++)
                {
                    playerButton[i].Dispose();
                    playerButton[i] = null;
                }
                playerButton = null;
                playerProperties = null;
            }
        }

        public override void UnloadContent()
        {
            if (nameText != null)
            {
                nameText.Dispose();
                nameText = null;
            }

            removePlayerButton();

            okButton.Dispose();
            okButton = null;

            backButton.Dispose(); 
            backButton = null; 

            deleteButton.Dispose();
            deleteButton = null;

            backGroundImage.Dispose();  backGroundImage = null;
            subG.Dispose();   subG = null;
            transBack.Dispose();   transBack = null;
            
            // The label is released here, so Draw's null check skips it after unloading.
            if (inputNameLabel1 != null) inputNameLabel1 = null;
            me = null;
        }

        public override void Update() { }

        public override void Draw()
        {

            // Draws the composed background first, then the label and the attribute text over it.
            g.DrawImage(transBack, 0, 0);
            if (inputNameLabel1 != null)
                g.DrawString(inputNameLabel1.message, inputNameLabel1.font, inputNameLabel1.brush, inputNameLabel1.destRectF);
            if (playerProperties != null) {
                g.DrawString(playerProperties.message, playerProperties.font, playerProperties.brush, playerProperties.destRectF);
            }
        }
    }//end class InputPlayerName

}//end namespace
