using System.Drawing;
using System.Windows.Forms;

namespace GPSProject1
{
    /// <summary>
    /// A scene: Form1 creates the scene of currentSceneState, calls Update and Draw every frame
    /// and UnloadContent when the state changes. A new scene is initialized and loaded at once, so
    /// a scene may also run another one inside itself, as Scene1 runs SiderBar.
    /// </summary>
    public abstract class GDI
    {
        public enum SceneState { GameMenu, InputPlayerName, Scene1 }

        public static SceneState currentSceneState = SceneState.GameMenu;

        // The form's picture box, its back buffer and the buffer's Graphics, which scenes draw on.
        public static PictureBox pictureBox1;
        public static Bitmap board;
        public static Graphics g;

        protected GDI()
        {
            Initialize();
            LoadContent();
        }

        protected virtual void Initialize() { }
        protected virtual void LoadContent() { }
        public virtual void UnloadContent() { }
        public virtual void Update() { }
        public virtual void Draw() { }

        /// <summary>
        /// The phone showed its soft keyboard while a text box had focus; here the machine's own
        /// keyboard types, so nothing is shown.
        /// </summary>
        protected void TouchKeyboard(bool show) { }
    }
}
