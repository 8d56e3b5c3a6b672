using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// The user32 calls that list the program windows for the window selector.
    /// </summary>
    public class Win32_I
    {
        public delegate bool CallBackPtr(IntPtr hWnd, int lParam);

        public delegate void AddWindowItemDelegate(WindowItem wi);

        /// <summary>
        /// Receives each window that EnumWindowsCallBack accepts.
        /// </summary>
        public static AddWindowItemDelegate AddWindowItem;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32")]
        public static extern int EnumWindows(CallBackPtr callPtr, int lParam);

        [DllImport("user32")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        [DllImport("user32")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int processId);

        /// <summary>
        /// Hands every visible window with a title to AddWindowItem, in the Programs group, and
        /// goes on with the enumeration.
        /// </summary>
        public static bool EnumWindowsCallBack(IntPtr hWnd, int lParam)
        {
            StringBuilder title = new StringBuilder(256);

            if (IsWindowVisible(hWnd) && GetWindowText(hWnd, title, title.Capacity) > 0)
            {
                RECT rect;
                GetWindowRect(hWnd, out rect);

                Image thumbnail = GetThumbnail(Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom));
                AddWindowItem(new WindowItem(title.ToString(), hWnd, GetProcessIcon(hWnd), thumbnail, 1));
            }

            return true;
        }

        /// <summary>
        /// The icon of the executable that owns the window, or the application icon when the
        /// process cannot be read.
        /// </summary>
        private static Icon GetProcessIcon(IntPtr hWnd)
        {
            int processId;
            GetWindowThreadProcessId(hWnd, out processId);

            try
            {
                return Icon.ExtractAssociatedIcon(Process.GetProcessById(processId).MainModule.FileName);
            }
            catch (Exception)
            {
                return SystemIcons.Application;
            }
        }

        /// <summary>
        /// The screen area copied and fitted into 172 x 172, centred, keeping its aspect ratio.
        /// What lies off the screen stays blank.
        /// </summary>
        private static Image GetThumbnail(Rectangle bounds)
        {
            Bitmap bmp = new Bitmap(172, 172);
            Rectangle visible = Rectangle.Intersect(bounds, SystemInformation.VirtualScreen);

            using (Bitmap fullSize = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics grp = Graphics.FromImage(fullSize))
                {
                    if (!visible.IsEmpty)
                    {
                        grp.CopyFromScreen(visible.Location, new Point(visible.X - bounds.X, visible.Y - bounds.Y), visible.Size);
                    }
                }

                float fr = Math.Min(172.0F / bounds.Width, 172.0F / bounds.Height);

                using (Graphics gs = Graphics.FromImage(bmp))
                {
                    gs.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gs.DrawImage(fullSize, (172.0F - fr * bounds.Width) / 2, (172.0F - fr * bounds.Height) / 2, fr * bounds.Width, fr * bounds.Height);
                }
            }

            return bmp;
        }
    }
}
