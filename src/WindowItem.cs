/*
 * Holds one entry of the window selector, either a monitor or a program window. The constructor
 * fills five fields once, and get-only properties read them back, so an entry does not change
 * after it is built. Win32_I builds program entries with group 1, and the tests find those entries
 * in the Programs group.
 */
using System;
using System.Drawing;

namespace DrawTools
{
    public enum EListDisplayMode { IconsOnly, ImagesOnly, ImagesIconsAndTexts, IconsAndTexts };

    /// <summary>
    /// One entry of the window selector: a monitor or a program window.
    /// </summary>
    public class WindowItem
    {
        private string _title;
        private IntPtr _hWnd;
        private Icon _icon;
        private Image _image;
        private int _groupIndex;

        public WindowItem(string title, IntPtr hWnd, Icon icon, Image image, int groupIndex)
        {
            this._title = title;
            this._hWnd = hWnd;
            this._icon = icon;
            this._image = image;
            this._groupIndex = groupIndex;
        }

        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// On monitor entries the tests read 1, 2, … in screen order here, not a real window
        /// handle.
        /// </summary>
        public IntPtr Hwnd
        {
            get { return _hWnd; }
        }

        public Icon Icon
        {
            get { return _icon; }
        }

        public Image Image
        {
            get { return _image; }
        }

        public int GroupIndex
        {
            get { return _groupIndex; }
        }
    }
}
