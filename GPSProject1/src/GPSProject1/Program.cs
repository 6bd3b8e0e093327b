/*
 * Entry point on an STA thread: runs Form1 as the main window and disposes it once its message
 * loop ends.
 */
using System;
using System.Windows.Forms;

namespace GPSProject1
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (Form1 form = new Form1())
            {
                Application.Run(form);
            }
        }
    }
}
