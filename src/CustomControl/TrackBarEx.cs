using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrawTools.CustomControl
{
    /// <summary>
    /// The colours a TrackBarEx paints its channel and thumb in.
    /// </summary>
    public class TrackBarColorTable
    {
        private Color _channelColor = Color.FromArgb(196, 196, 196);
        private Color _thumbColor = Color.FromArgb(23, 169, 254);

        public Color ChannelColor
        {
            get { return this._channelColor; }
            set { this._channelColor = value; }
        }

        public Color ThumbColor
        {
            get { return this._thumbColor; }
            set { this._thumbColor = value; }
        }
    }

    /// <summary>
    /// A horizontal track bar drawn as a flat channel and a round thumb in its ColorTable's
    /// colours; IsSmallSize draws both smaller.
    /// </summary>
    public class TrackBarEx : TrackBar
    {
        private TrackBarColorTable _colorTable = new TrackBarColorTable();
        private bool _isSmallSize = false;

        public TrackBarEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Browsable(false)]
        public TrackBarColorTable ColorTable
        {
            get { return this._colorTable; }

            set
            {
                this._colorTable = value;
                this.Invalidate();
            }
        }

        [DefaultValue(false)]
        public bool IsSmallSize
        {
            get { return this._isSmallSize; }

            set
            {
                this._isSmallSize = value;
                this.Invalidate();
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int thumb = this._isSmallSize ? 10 : 14;
            int channel = this._isSmallSize ? 2 : 4;
            int y = this.Height / 2;
            int range = Math.Max(this.Maximum - this.Minimum, 1);
            float x = thumb / 2 + (this.Width - thumb) * (float)(this.Value - this.Minimum) / range;

            e.Graphics.Clear(this.Parent != null ? this.Parent.BackColor : this.BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Brush brush = new SolidBrush(this._colorTable.ChannelColor))
            {
                e.Graphics.FillRectangle(brush, thumb / 2, y - channel / 2, this.Width - thumb, channel);
            }

            using (Brush brush = new SolidBrush(this._colorTable.ThumbColor))
            {
                e.Graphics.FillEllipse(brush, x - thumb / 2, y - thumb / 2, thumb, thumb);
            }
        }
    }
}
