/*
 * Runs the login screen scene. Initialize puts WinForms text boxes and buttons on GV.form1, and
 * Draw paints labels and the local and remote host text over a pre-blended background. LoadContent
 * sets GV.isRequireReStartConnect, so the next Update calls GV.tcp.ReStartConnect. Editing the
 * remote address through OnMouseDown and setRemoteIP sets the same flag again. The login button
 * sends the reused Check_User packet through GV.tcp.server, and the answer is handled by
 * TCP.server_e_re_Check_User. The static me points at the live menu from LoadContent until
 * UnloadContent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Net;
using myProtocol;

namespace GPSProject1
{
    public class GameMenu :GDI 
    {
        /// <summary>
        /// backGroundImage is the source scaled to the screen; transBackGroundImage is a copy with
        /// the sidebar blended in, and it is the one Draw paints.
        /// </summary>
        private Bitmap backGroundImage = null;
        private Bitmap transBackGroundImage = null;
        /// <summary>
        /// Its destRect height is kept equal to pictureBox1's height in Update.
        /// </summary>
        private Object2D<Image> backGroundImageObj = null;

        private Button loginButton = null;
        private Button exitButton = null;

        private TextBox accountTextBox = null;
        private TextBox passwordTextBox = null;
        private TextBox remoteTextBox = null;

        private FontText loginText = null;
        private FontText passwordText = null;

        private FontText localHost = null;
        private FontText remoteHost = null;

        /// <summary>
        /// One packet instance serves every login attempt; each click overwrites 帳號 and 密碼 before
        /// sending.
        /// </summary>
        private myProtocol.ClientPacket.Check_User clientPacket = new myProtocol.ClientPacket.Check_User();

        private System.Threading.Thread getImagethread = null;
     
        /// <summary>
        /// Graphics over transBackGroundImage, held until UnloadContent disposes it together with
        /// the bitmap.
        /// </summary>
        private Graphics subG = null;
        /// <summary>
        /// loginButton_Click treats Longitude and Latitude both equal to 0 as "no GPS fix yet", so
        /// zeroing them here makes login wait for a fresh reading.
        /// </summary>
        public GameMenu()
        {
            GV.Longitude = 0;
            GV.Latitude = 0;

            GV.fakeLongitude= 0;
            GV.fakeLatitude= 0;
            GV.fakeLatitudePoint = 0;
            GV.fakeLongitudePoint = 0;
            GV.keyboardLngLatPoint = Point.Empty;
        }
        protected override void Initialize()
        {
            base.Initialize();

            accountTextBox = new TextBox();
            accountTextBox.Text = "0000";
            accountTextBox.Left = 70;
            accountTextBox.Width = 100;
            // Places the account box four box heights above the bottom; with ScaleHeight 320 and a
            // box height of 20 it sits at 240, and the password box lands at 240 + 20 + 10 = 270.
            accountTextBox.Top = GV.ScaleHeight - (accountTextBox.Height * 4);
            GV.form1.Controls.Add(accountTextBox);
            accountTextBox.GotFocus += new EventHandler(textBox_GotFocus);
            accountTextBox.LostFocus += new EventHandler(textBox_LostFocus);
            
            passwordTextBox = new TextBox();
            passwordTextBox.Text = "0000";
            passwordTextBox.Left = accountTextBox.Left;
            passwordTextBox.Top = accountTextBox.Top + accountTextBox.Height + 10;
            passwordTextBox.Width = 100;
            GV.form1.Controls.Add(passwordTextBox);
            passwordTextBox.GotFocus += new EventHandler(textBox_GotFocus);
            passwordTextBox.LostFocus += new EventHandler(textBox_LostFocus);
            passwordTextBox.PasswordChar = '*';

            remoteTextBox = new TextBox();
            // Prefilled in the same "ip:port" form that setRemoteIP splits on ':'.
            remoteTextBox.Text = GV.remoteHostIP + ":" + GV.remoteHostPort;
            remoteTextBox.Width = 170;
            remoteTextBox.Height = 20;
            remoteTextBox.GotFocus += new EventHandler(textBox_GotFocus);
            remoteTextBox.LostFocus += new EventHandler(textBox_LostFocus);
            // Stays hidden until OnMouseDown gets a hit on the remote host text.
            remoteTextBox.Visible = false;
            GV.form1.Controls.Add(remoteTextBox);
            

            // The labels are not controls: they are 50 px rectangles just left of each box,
            // painted by Draw with g.DrawString.
            loginText = new FontText("帳號", 12, new RectangleF(accountTextBox.Left - 50, accountTextBox.Top, 50, 20), Color.White, true);
            passwordText = new FontText("密碼", 12, new RectangleF(passwordTextBox.Left - 50, passwordTextBox.Top, 50, 20), Color.White, true);

            // localHost takes a 40 px band starting one third of the way down the screen, and
            // remoteHost sits directly below it; getHostIP fills in the real text.
            localHost = new FontText("", 12, new RectangleF(0, GV.ScaleHeight / 3, GV.ScaleWidth, 40), Color.White, true);
            remoteHost = new FontText("遠端位址：\r\n　　" + GV.remoteHostIP + ":" + GV.remoteHostPort, 12, new RectangleF(localHost.destRectF.X, localHost.destRectF.Y + localHost.destRectF.Height, GV.ScaleWidth, 40), Color.White, true);
            
            // Overlays the editor on the remote text, 30 px right and 15 px down, so it covers the
            // address line under the heading.
            remoteTextBox.Left = (int)remoteHost.destRectF.X +30;
            remoteTextBox.Top = (int)remoteHost.destRectF.Y+15;

            // Must come after localHost and remoteHost are created, because it writes their
            // message fields.
            getHostIP();

            loginButton = new Button();
            loginButton.Width = 50;
            loginButton.Height = 30;
            // Login sits 5 px right of the account box and 5 px higher; exit is aligned under it
            // against the password box.
            loginButton.Left = accountTextBox.Left + accountTextBox.Width + 5;
            loginButton.Top = accountTextBox.Top - 5;
            loginButton.Text = "登入";
            loginButton.Visible = true;
            loginButton.Click += new EventHandler(loginButton_Click);
            GV.form1.Controls.Add(loginButton);

            exitButton = new Button();
            exitButton.Width = 50;
            exitButton.Height = 30;
            exitButton.Left = loginButton.Left;
            exitButton.Top = passwordTextBox.Top - 5;
            exitButton.Text = "離開";
            exitButton.Visible = true;
            exitButton.Click += new EventHandler(exitButton_Click);
            GV.form1.Controls.Add(exitButton);
            // A successful focus raises GotFocus, which calls TouchKeyboard(true) through
            // textBox_GotFocus.
            accountTextBox.Focus();

        }

        /// <summary>
        /// Resolves this machine's host name and writes each of its addresses on its own indented
        /// line under the heading; it also rebuilds the remote line from the current GV values.
        /// </summary>
        private void getHostIP()
        {
            string name = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostByName(name);

            string _localHost = "本機位址：\r\n";
            foreach (System.Net.IPAddress ip in hostEntry.AddressList)
            {
                _localHost += "　　" + ip.ToString() + "\r\n";
            }

            if (_localHost != null)
            {
                localHost.message = _localHost;
                remoteHost.message = "遠端位址：\r\n　　" + GV.remoteHostIP + ":" + GV.remoteHostPort;
            }
            else
            {
                MessageBox.Show("無法取得本機IP");
            }
        }


        /// <summary>
        /// Set in LoadContent and cleared first thing in UnloadContent.
        /// </summary>
        public static GameMenu me = null;
        protected override void LoadContent()
        {

            // UnloadContent disposes this bitmap and nulls it, so each load cycle reloads and
            // rescales the image.
            if (backGroundImage == null)
                backGroundImage = GV.getResizeImage("登錄畫面.png", GV.ScaleWidth, GV.ScaleHeight);
            backGroundImageObj = new Object2D<Image>(new Rectangle(0, 0, GV.ScaleWidth, GV.ScaleHeight), new Rectangle(0, 0, backGroundImage.Width, backGroundImage.Height), true);

            // The background is copied and the sidebar is half-alpha blended onto the copy once,
            // so Draw blits a single prepared bitmap each frame.
            transBackGroundImage = new Bitmap(backGroundImage.Width, backGroundImage.Height);
            subG = Graphics.FromImage(transBackGroundImage);
            subG.DrawImage(backGroundImage, 0, 0);
            SiderBar.DrawSiderBarHalfAlphaBlend_unSafe(transBackGroundImage);
            
            // The next Update consumes this flag and restarts the connection.
            GV.isRequireReStartConnect = true;
            GV.PlayMusic(GV.Musics.仙劍鋼琴版);
            me = this;
            base.LoadContent();
        }

        /// <summary>
        /// Disposes the controls and drawing resources and nulls most fields. Update, Draw and
        /// OnMouseDown dereference these fields, so none of them may run after this.
        /// </summary>
        public override void UnloadContent()
        {
            me = null;

            loginButton.Dispose();
            loginButton = null;

            exitButton.Dispose();
            exitButton = null;

            accountTextBox.Dispose();
            passwordTextBox.Dispose();

            loginText = null;
            passwordText = null;

            backGroundImage.Dispose();
            backGroundImage = null;

            backGroundImageObj = null;

            clientPacket = null;

            localHost = null;
            remoteHost = null;

            remoteTextBox.Dispose();
            remoteTextBox = null;

            transBackGroundImage.Dispose();
            transBackGroundImage = null;

            subG.Dispose();
            subG = null;

            if (getImagethread != null)
            {
                getImagethread.Abort();
                getImagethread = null;
            }
        }

        /// <summary>
        /// Any of the three boxes brings up the touch keyboard. If the remote editor is open and
        /// focus moved to another box, the edited address is committed, and setRemoteIP hides the
        /// editor.
        /// </summary>
        private void textBox_GotFocus(object sender, EventArgs e)
        {
            TouchKeyboard(true);
            if (!remoteTextBox.Focused)
                if (remoteTextBox.Visible)
                    setRemoteIP();
        }
        /// <summary>
        /// Focus is checked across all three boxes, so moving between them keeps the keyboard up.
        /// It is hidden only when none has focus, and leaving the remote box then commits its text.
        /// </summary>
        private void textBox_LostFocus(object sender, EventArgs e)
        {
            if (!accountTextBox.Focused && !passwordTextBox.Focused && !remoteTextBox.Focused)
            {
                TouchKeyboard(false);
                if (sender == remoteTextBox)
                {
                    setRemoteIP();
                }
            }
        }

        /// <summary>
        /// Refuses to log in before a GPS fix. It then drops the form's main menu and, if a server
        /// Client exists, sends the credentials; otherwise it only shows a wait message.
        /// </summary>
        private void loginButton_Click(object sender, EventArgs e)
        {

            if (GV.Longitude.Equals(0) && GV.Latitude.Equals(0))
            {
                MessageBox.Show("等待接收GPS中!請稍候...");
                return;
            }

            // Runs once a GPS fix exists, even if the server turns out not to be connected.
            if (GV.form1.Menu!=null)
            {
                GV.form1.Menu.Dispose();
                GV.form1.Menu = null;
            }
            

            if (GV.tcp.server != null)
            {
                clientPacket.帳號 = accountTextBox.Text;
                clientPacket.密碼 = passwordTextBox.Text;

                GV.tcp.networkText.message = "正在驗證帳號與密碼";
                GV.tcp.server.Send(clientPacket);
            }
            else
            {
                MessageBox.Show("等待連接伺服器!");
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            // Only clears GV.isRun; nothing here closes the form itself.
            GV.isRun = false;
        }

        private void setRemoteIP()
        {
            string[] RemoteIP = remoteTextBox.Text.Trim().Split(new char[] { ':' });

            try
            {
                // On text that does not parse, the exception message is shown and GV.remoteHostIP
                // keeps its previous value; the port is still parsed.
                GV.remoteHostIP = IPAddress.Parse(RemoteIP[0]);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            try
            {
                GV.remoteHostPort = int.Parse(RemoteIP[1]);
            }
            catch
            {
                GV.remoteHostPort = 21;
            }

            // remoteHost is null only after UnloadContent; a commit then updates GV but neither
            // hides the editor nor asks for a reconnect.
            if (remoteHost != null)
            {
                remoteHost.message = "遠端位址：\r\n　　" + GV.remoteHostIP + ":" + GV.remoteHostPort;
                remoteTextBox.Visible = false;
                GV.isRequireReStartConnect = true;
            }

        }

        public void OnMouseDown()
        {

            // A tap on the remote address text opens the editor; while it is open, a tap anywhere
            // else commits and closes it.
            if (GV.Collision(remoteHost.destRectF))
            {
                // Reloaded from GV so the editor shows the committed address, not earlier unsaved
                // edits; SelectAll lets typing replace it.
                remoteTextBox.Text = GV.remoteHostIP + ":" + GV.remoteHostPort;
                remoteTextBox.SelectAll();
                remoteTextBox.Focus();
                remoteTextBox.Visible = true;

            }
            else if (remoteTextBox.Visible)
            {
                setRemoteIP();

            }
        }

        public override void Update()
        {
            //尚未連接上伺服器 文字+動態特效
            if (GV.form1.RxThread == null)
            {
                GV.tcp.networkText.Animation(Environment.TickCount, "嘗試連線伺服器 ");
            }


            //嘗試連線到server
            if (GV.isRequireReStartConnect)
            {
                // Cleared before restarting, so each request causes exactly one ReStartConnect
                // even though Update runs every frame.
                GV.isRequireReStartConnect = false;
                GV.tcp.ReStartConnect();
            }

            backGroundImageObj.destRect.Height = pictureBox1.Height;


        }

        public override void Draw()
        {
            // The background goes first so the text drawn after it stays on top.
            g.DrawImage(transBackGroundImage, 0, 0) ;
            g.DrawString(loginText.message, loginText.font, loginText.brush, loginText.destRectF);
            g.DrawString(passwordText.message, passwordText.font, passwordText.brush, passwordText.destRectF);

            g.DrawString(localHost.message, localHost.font, localHost.brush, localHost.destRectF);
            g.DrawString(remoteHost.message, remoteHost.font, remoteHost.brush, remoteHost.destRectF);

        }




    }
}
