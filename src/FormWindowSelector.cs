/*
 * Builds a topmost dialog that lists the monitors and top-level windows so the user can pick one
 * to share. The constructor sets the display mode, adds one item per monitor with a scaled
 * screenshot, then enumerates windows through Win32_I, whose callback adds its results through
 * AddWindowItem. Each list item carries its WindowItem in Tag, and its icon and large image are
 * added to the two image lists together, so both lists stay at matching indexes. The Share button
 * is enabled only while exactly one item is selected. Clicking it, or double-clicking an item,
 * stores that item's handle in hWndShared, closes the form and raises AppSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    public partial class FormWindowSelector : Form
    {
        #region Construction
        //
        // Constructor
        //
        public FormWindowSelector()
        {
            // Any failure during setup is shown in a message box and construction still finishes,
            // possibly with a partly filled list.
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();

                // The DisplayMode setter changes listView_Windows directly, so it must run after
                // InitializeComponent has created the controls.
                DisplayMode = EListDisplayMode.ImagesIconsAndTexts;
                framePen = new Pen(System.Drawing.Color.Blue, 2);

                // Clear the ListView of all the windows.
                this.listView_Windows.Items.Clear();

                // Owner drawing is turned on only in IconsOnly mode, where DrawItem paints each
                // icon and the selection frame itself.
                if (displayMode == EListDisplayMode.IconsOnly) 
                {
                    this.listView_Windows.OwnerDraw = true;
                    this.listView_Windows.DrawItem += new DrawListViewItemEventHandler(DrawItem);
                }

                // Monitors are added before any window, so they take the first positions in the
                // list and go into the Desktop group.
                EnumAllMonitors();

                // Create a delegate that points to our virtual EnumWindowsCallBack function
                // then iterate over all the windows.
                Win32_I.CallBackPtr callbackptr = new Win32_I.CallBackPtr(Win32_I.EnumWindowsCallBack);

                // Create a delegate that points to our AddWindowItem function so that the
                // virtual EnumWindowsCallBack can add its results to the list.
                Win32_I.AddWindowItem = new Win32_I.AddWindowItemDelegate(AddWindowItem);

                // The display mode is passed as the integer argument of the enumeration. Results
                // arrive through Win32_I.AddWindowItem, so that delegate must be assigned before
                // this call.
                Win32_I.EnumWindows(callbackptr, (int)DisplayMode);

                // Select the first window in the list.
                selectedIndex = 0;

                // This guard matters when nothing was added, because Items[0] on an empty list
                // throws.
                if (this.listView_Windows.Items.Count > 0)
                {
                    this.listView_Windows.Items[selectedIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        ~FormWindowSelector()
        {
            framePen.Dispose();
            framePen = null;
        }
        #endregion

        #region Interface
        /// <summary>
        /// Raised after the form has closed following a Share click, with the form as sender and
        /// null arguments; handlers read hWndShared.
        /// </summary>
        public event EventHandler AppSelected;
        /// <summary>
        /// Stays IntPtr.Zero until Share is clicked with one item selected. For a monitor item it
        /// holds that monitor's 1-based number.
        /// </summary>
        public IntPtr hWndShared = IntPtr.Zero;
        private int selectedIndex = 0;
        private Pen framePen = null;

        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern int GetSystemMetrics(int nIndex);
        /// <summary>
        /// Passing this index to GetSystemMetrics returns the number of display monitors.
        /// </summary>
        private const int SM_CMONITORS = 80; // Win 98/Me, Win 2000/XP

        public int GetMonitorCount()
        {
            return GetSystemMetrics(SM_CMONITORS);
        }

        private EListDisplayMode displayMode = EListDisplayMode.IconsOnly;
        /// <summary>
        /// The setter reconfigures the list immediately. IconsOnly and IconsAndTexts use the small
        /// icon list with 50x50 tiles, while the other two modes use the large thumbnails with
        /// 180x180 tiles. Any other value updates the field and leaves the list unchanged.
        /// </summary>
        public EListDisplayMode DisplayMode 
        {
            get
            {
                return displayMode;
            }
            set
            {
                displayMode = value;
                switch (value) 
                {
                    case EListDisplayMode.IconsOnly:
                        {
                            this.listView_Windows.LargeImageList = this.imageList_Icon;
                            this.listView_Windows.StateImageList = null;
                            this.listView_Windows.TileSize = new System.Drawing.Size (50, 50);
                            this.listView_Windows.View = View.Tile;
                        }
                        break;
                    case EListDisplayMode.ImagesOnly:
                        {
                            this.listView_Windows.LargeImageList = this.imageList_Large;
                            this.listView_Windows.StateImageList = null;
                            this.listView_Windows.TileSize = new System.Drawing.Size (180, 180);
                            this.listView_Windows.View = View.Tile;
                        }
                        break;
                    case EListDisplayMode.ImagesIconsAndTexts:
                        {
                            this.listView_Windows.LargeImageList = this.imageList_Large;
                            this.listView_Windows.StateImageList = null;
                            this.listView_Windows.TileSize = new System.Drawing.Size(180, 180);
                            this.listView_Windows.View = View.LargeIcon;
                        }
                        break;
                    case EListDisplayMode.IconsAndTexts:
                        {
                            this.listView_Windows.LargeImageList = this.imageList_Icon;
                            this.listView_Windows.StateImageList = null;
                            this.listView_Windows.TileSize = new System.Drawing.Size(50, 50);
                            this.listView_Windows.View = View.LargeIcon;
                        }
                        break;

                    default:
                        break;
                }
                return;
            }
        }

        /// <summary>
        /// Monitor i becomes an item titled "Monitor i+1" with handle i+1; for example, the second
        /// monitor becomes "Monitor 2" with handle 2.
        /// </summary>
        private void EnumAllMonitors()
        {
            int monitorCount = GetMonitorCount();
            for (int i = 0; i < monitorCount; i++)
            {
                string title = "Monitor " + (i + 1).ToString();
                Image thumbnail = GetMonitorThumbnail(i);
                WindowItem wi = new WindowItem(title, new IntPtr(i + 1), DrawTools.Properties.Resources.Desktop, thumbnail, 0);
                AddWindowItem(wi);
            }
        }

        /// <summary>
        /// Returns a new 172x172 bitmap that the caller owns. The monitor's screenshot is scaled to
        /// fit and centred along its shorter side, then the desktop icon and the monitor number are
        /// overlaid near the bottom right. iMonitor indexes Screen.AllScreens and must be less than
        /// its length.
        /// </summary>
        public Image GetMonitorThumbnail(int iMonitor)
        {
            Bitmap bmp = new Bitmap(172, 172);

            using (Graphics gs = Graphics.FromImage(bmp))
            {
                gs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gs.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                gs.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gs.Clear(Color.Transparent);

                //Create a Bitmap object the size of the screen   
                System.Drawing.Rectangle bounds = System.Windows.Forms.Screen.AllScreens[iMonitor].Bounds;
                // This is a full-resolution capture of the monitor; it is disposed once it has
                // been drawn into the thumbnail.
                Bitmap fullSize = new Bitmap(bounds.Width, bounds.Height);
                //Create a graphics object  
                Graphics grp = Graphics.FromImage(fullSize);
                try
                {
                    //Copy the screen into our graphics object. CopyFromScreen can do this for us  
                    grp.CopyFromScreen(bounds.Left, bounds.Top, 0, 0, fullSize.Size);
                }
                finally
                {
                    if (grp != null)
                        grp.Dispose();
                }

                // The smaller ratio fits both sides. For 1920x1080, fr1 is about 0.0896 and fr2
                // about 0.159, so it scales by width to 172x96.75 and draws at y = (172 - 96.75) /
                // 2, about 37.6.
                float fr1 = 172.0F / fullSize.Width;
                float fr2 = 172.0F / fullSize.Height;

                if (fr1 < fr2) // scale by width
                {
                    float nResWidth = fr1 * fullSize.Width;
                    float nResHeight = fr1 * fullSize.Height;

                    gs.DrawImage(fullSize, 0, (172.0F - nResHeight) / 2, nResWidth, nResHeight);

                    // The icon sits at (136,140), inside the bottom-right corner of the 172-pixel
                    // square.
                    gs.DrawIcon(DrawTools.Properties.Resources.Desktop, 136, 140);
                }
                else // scale by height
                {
                    float nResWidth = fr2 * fullSize.Width;
                    float nResHeight = fr2 * fullSize.Height;

                    gs.DrawImage(fullSize, (172.0F - nResWidth) / 2, 0, nResWidth, nResHeight);

                    gs.DrawIcon(DrawTools.Properties.Resources.Desktop, 136, 140);
                }

                Font fnt = new Font("Arial", 14, FontStyle.Bold);
                try
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    // The number is centred horizontally in a 32x32 box at the icon's position, so
                    // it is drawn over the icon.
                    gs.DrawString((iMonitor + 1).ToString(), fnt, Brushes.OrangeRed, new RectangleF(136, 140, 32, 32), format);
                    format.Dispose();
                }
                finally
                {
                    if (fnt != null)
                        fnt.Dispose();
                }

                // Clean Up
                fullSize.Dispose();
            }

            return bmp;
        }

        /// <summary>
        /// Paints only the item's image from imageList_Icon, centred in the item bounds, plus a
        /// 2-pixel frame inset by one pixel when the item is selected; no text is drawn.
        /// </summary>
        private void DrawItem(Object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            System.Windows.Forms.ListViewItem item = e.Item;

            // Draw the item image centered in its bounds.
            System.Drawing.Image img = imageList_Icon.Images[item.ImageIndex];
            // For example, bounds 50 wide and an image 32 wide give an offset of (50 - 32) / 2 =
            // 9.
            int imageXPos = (e.Bounds.Width - img.Width) / 2;
            int imageYPos = (e.Bounds.Height - img.Height) / 2;

            e.Graphics.DrawImage(img, new Rectangle(e.Bounds.X + imageXPos, e.Bounds.Y + imageYPos, img.Width, img.Height));

            if (item.Selected)
            {
                System.Drawing.Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                e.Graphics.DrawRectangle(framePen, rect);
            }
        }

        /// <summary>
        /// Icon and Image are added as a pair, so index Count - 1 of the icon list also addresses
        /// the matching large image in either display mode. An item without an icon gets no image.
        /// GroupIndex selects Desktop (0) or Programs (1).
        /// </summary>
        public void AddWindowItem(WindowItem wi)
        {
            ListViewItem lvi;

            // In IconsOnly mode titles are blanked, so the tiles show icons alone.
            string title = (displayMode == EListDisplayMode.IconsOnly) ? "" : wi.Title;

            if (wi.Icon != null)
            {
                this.imageList_Icon.Images.Add(wi.Icon);
                this.imageList_Large.Images.Add(wi.Image);
                lvi = new ListViewItem(title, this.imageList_Icon.Images.Count - 1);
                lvi.Tag = wi;
            }
            else
            {
                lvi = new ListViewItem(title);
                lvi.Tag = wi;
            }

            lvi.Group = this.listView_Windows.Groups[wi.GroupIndex];

            if (lvi != null)
            {
                this.listView_Windows.Items.Add(lvi);
            }
        }

        private void FormWindowSelector_Load(object sender, EventArgs e)
        {
            // Mono reports the first item's selection before the list has a handle, when it
            // counts no selected item, so the Share button follows the selection again here.
            listView_Windows_ItemSelectionChanged(this, null);
        }

        /// <summary>
        /// Returns the Hwnd of the single selected item; for a monitor item this is its number.
        /// </summary>
        public IntPtr GetSelectedHWnd()
        {
            if (this.listView_Windows.SelectedIndices.Count == 1)
            {
                WindowItem wi = (WindowItem)this.listView_Windows.SelectedItems[0].Tag;
                return wi.Hwnd;
            }

            // An application can interpret this as no window being selected.
            return IntPtr.Zero;
        }

        /// <summary>
        /// Nothing happens unless exactly one item is selected. hWndShared is set before Close, and
        /// AppSelected is raised after it, so handlers run once the form has closed.
        /// </summary>
        private void button_Share_Click(object sender, EventArgs e)
        {
            if (this.listView_Windows.SelectedIndices.Count == 1)
            {
                WindowItem wi = (WindowItem)this.listView_Windows.SelectedItems[0].Tag;
                hWndShared = wi.Hwnd;

                // close the window selector window
                this.Close();

                // invoke AppSelected event
                if (AppSelected != null)
                {
                    AppSelected(this, null);
                }
            }
        }

        /// <summary>
        /// A double-click goes through the Share button, so it follows the same single-selection
        /// rule.
        /// </summary>
        private void listView_Windows_DoubleClick(object sender, EventArgs e)
        {
            this.button_Share.PerformClick();
        }

        /// <summary>
        /// This can be called with null arguments from the Load handler, so it reads only the
        /// list's current selection and never e.
        /// </summary>
        private void listView_Windows_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.button_Share.Enabled = (this.listView_Windows.SelectedItems.Count == 1);
        }
        #endregion
    }
}
