using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools.CustomControl
{
    /// <summary>
    /// A radio button that stands for a line width: it shows a line of that width, within its
    /// bounds, above its text.
    /// </summary>
    public class LineWidthRadioButton : RadioButton
    {
        private float _lineWidth;
        private Color _lineColor = Color.Black;

        /// <summary>
        /// Nothing opens a context menu on these buttons, so this stays false.
        /// </summary>
        public bool bOpenningContextMenu = false;

        public LineWidthRadioButton(Size size, int width, string text)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Size = size;
            this.Margin = Padding.Empty;
            this._lineWidth = width;
            this.Text = text;
        }

        public float LineWidth
        {
            get { return this._lineWidth; }
        }

        public void UpdateColor(Color color)
        {
            this._lineColor = color;
            this.Invalidate();
        }

        /// <summary>
        /// Checked when current is this button's width, else unchecked.
        /// </summary>
        public void UpdateLineWidth(float current)
        {
            this.Checked = (current == this._lineWidth);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle client = this.ClientRectangle;
            int textHeight = this.Font.Height;
            float line = Math.Min(this._lineWidth, client.Height - textHeight - 4);

            e.Graphics.Clear(this.Checked ? ProfessionalColors.ButtonSelectedHighlight : this.Parent.BackColor);

            using (Brush brush = new SolidBrush(this._lineColor))
            {
                e.Graphics.FillRectangle(brush, 3, (client.Height - textHeight - line) / 2, client.Width - 6, line);
            }

            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(0, client.Height - textHeight, client.Width, textHeight), this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding);

            if (this.Checked)
            {
                using (Pen pen = new Pen(ProfessionalColors.ButtonSelectedHighlightBorder))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, client.Width - 1, client.Height - 1);
                }
            }
        }
    }
}
