/*
 * Runs the client window and its frame loop. The constructor makes a back-buffer bitmap that the
 * picture box shows, creates the TCP object and the GPS reader, and starts a UI-thread timer. Each
 * tick does the same steps in order: if GDI.currentSceneState has changed, it unloads the old
 * scene and builds the new one; it shifts the position by the keyboard offset; it updates and
 * draws the scene; it writes the network status text on top; and it repaints. ConnectServerLoop
 * keeps retrying the server, then starts a background reader whose failure sets
 * GV.isRequireReStartConnect. The mouse handlers store pointer positions in GV and pass events to
 * every scene instance that is not null.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace GPSProject1
{
    /// <summary>
    /// The main window: owns the picture box and its back buffer, starts the GPS and the
    /// connection, and runs the scene of GDI.currentSceneState every frame while GV.isRun.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// RxLoop compares this field with its own thread. Once the field is replaced or cleared, a
        /// failing old reader stays silent and does not ask for a reconnect.
        /// </summary>
        public Thread RxThread = null;
        public Thread connectThread = null;

        private GDI scene = null;
        private GDI.SceneState sceneState;
        private GPSMobile gps;
        private System.Windows.Forms.Timer frameTimer;

        public Form1()
        {
            GV.form1 = this;
            Text = "GPSProject1";
            ClientSize = new Size(GV.ScaleWidth, GV.ScaleHeight);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            KeyPreview = true;

            // Scenes draw only on this bitmap through GDI.g. The picture box shows it, so nothing
            // reaches the screen until Invalidate is called at the end of a tick.
            GDI.board = new Bitmap(GV.ScaleWidth, GV.ScaleHeight);
            GDI.g = Graphics.FromImage(GDI.board);
            GDI.pictureBox1 = new PictureBox();
            GDI.pictureBox1.Dock = DockStyle.Fill;
            GDI.pictureBox1.Image = GDI.board;
            GDI.pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            GDI.pictureBox1.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
            GDI.pictureBox1.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
            Controls.Add(GDI.pictureBox1);

            GV.tcp = new TCP();
            gps = new GPSMobile();
            gps.GetData();
            FormClosing += new FormClosingEventHandler(gps.StopGetData);

            frameTimer = new System.Windows.Forms.Timer();
            // 33 ms gives about 30 frames a second. A Windows Forms timer ticks on the UI thread,
            // so scene updates never run at the same time as the mouse and key handlers.
            frameTimer.Interval = 33;
            frameTimer.Tick += new EventHandler(frameTimer_Tick);
            frameTimer.Start();
        }

        private void frameTimer_Tick(object sender, EventArgs e)
        {
            if (!GV.isRun)
            {
                // The timer is stopped before Close so that no later tick runs against a closing
                // form.
                frameTimer.Stop();
                Close();
                return;
            }
            // The scene is null on the first tick, so a GameMenu is built from the default state.
            // Building a scene runs its Initialize and LoadContent right away.
            if (scene == null || sceneState != GDI.currentSceneState)
            {
                if (scene != null)
                    scene.UnloadContent();
                sceneState = GDI.currentSceneState;
                switch (sceneState)
                {
                    case GDI.SceneState.GameMenu: scene = new GameMenu(); break;
                    case GDI.SceneState.InputPlayerName: scene = new InputPlayerName(); break;
                    case GDI.SceneState.Scene1: scene = new Scene1(); break;
                }
                GDI.pictureBox1.SendToBack();
            }
            // This runs before scene.Update, so the scene sees this frame's keyboard-shifted
            // position.
            GV.UpdateFakePosition();
            scene.Update();
            GDI.g.Clear(Color.Black);
            scene.Draw();
            FontText status = GV.tcp.networkText;
            // The status text is drawn after the scene, so it always appears on top.
            GDI.g.DrawString(status.message, status.font, status.brush, status.destRectF);
            GDI.pictureBox1.Invalidate();
        }

        /// <summary>
        /// Tries the remote address once a second until it answers, then reads its packets.
        /// </summary>
        public void ConnectServerLoop()
        {
            // Start returns false while the server does not answer, so this blocks the calling
            // thread and retries every 1000 ms.
            while (!GV.tcp.Start(GV.remoteHostIP, GV.remoteHostPort))
                Thread.Sleep(1000);
            RxThread = new Thread(new ThreadStart(RxLoop));
            RxThread.IsBackground = true;
            RxThread.Start();
        }

        private void RxLoop()
        {
            try
            {
                // The loop only ends through an exception, which the handlers below deal with.
                while (true)
                    GV.tcp.server.Read();
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
                // The server has gone, unless a reconnect has already replaced this thread or is
                // aborting it (on Mono the abort can surface as a socket error): the login screen
                // tries again.
                if (RxThread == Thread.CurrentThread && (Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
                {
                    // The frame timer shows this message on its next tick, because it draws
                    // networkText every frame.
                    GV.tcp.networkText.message = "與伺服器斷線";
                    RxThread = null;
                    GV.isRequireReStartConnect = true;
                }
            }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            GV.mousePosition = e.Location;
            GV.mouseDownPosition = e.Location;
            // The two checks are independent, so every scene instance that is set gets the press.
            if (GameMenu.me != null)
                GameMenu.me.OnMouseDown();
            if (Scene1.me != null)
                Scene1.me.OnMouseDown(e.Location);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            GV.mousePosition = e.Location;
            // Only left-button drags reach the sidebar, while plain moves only update the pointer
            // position.
            if (e.Button == MouseButtons.Left && SiderBar.me != null)
                SiderBar.me.OnMouseMove(e.Location);
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            GV.mousePosition = e.Location;
            if (SiderBar.me != null)
                SiderBar.me.OnMouseUp(e.Location);
        }

        /// <summary>
        /// On the map the arrow keys move the player away from the GPS fix, 8 pixels a press.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Scene1.me != null)
            {
                switch (e.KeyCode)
                {
                    // For example, two Right presses make X equal 16, and UpdateFakePosition adds
                    // that to the GPS fix's pixel X at zoom 19.
                    case Keys.Left: GV.keyboardLngLatPoint.X -= 8; break;
                    case Keys.Right: GV.keyboardLngLatPoint.X += 8; break;
                    case Keys.Up: GV.keyboardLngLatPoint.Y -= 8; break;
                    case Keys.Down: GV.keyboardLngLatPoint.Y += 8; break;
                }
            }
            // Calling the base method still raises the form's KeyDown event for other handlers.
            base.OnKeyDown(e);
        }
    }
}
