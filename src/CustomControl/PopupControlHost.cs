using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools.CustomControl
{
    /// <summary>
    /// A drop-down that holds one control, with no margin or padding around it.
    /// </summary>
    public class PopupControlHost : ToolStripDropDown
    {
        private Control _content;
        private ToolStripControlHost _host;
        private bool _changeRegion = false;
        private bool _openFocused = false;

        public PopupControlHost(Control content)
        {
            // The content keeps its own font, so that the drop-down's font does not rescale it.
            content.Font = content.Font;
            this._content = content;
            this._host = new ToolStripControlHost(content);
            this._host.AutoSize = false;
            this._host.Margin = Padding.Empty;
            this._host.Padding = Padding.Empty;

            this.AutoSize = false;
            this.Margin = Padding.Empty;
            this.Padding = Padding.Empty;
            this.Items.Add(this._host);

            this.ControlSizeChanged();
        }

        /// <summary>
        /// When true, the drop-down takes the content's Region as its own shape.
        /// </summary>
        public bool ChangeRegion
        {
            get { return this._changeRegion; }

            set
            {
                this._changeRegion = value;
                this.ControlSizeChanged();
            }
        }

        /// <summary>
        /// When true, the content takes the focus as the drop-down opens.
        /// </summary>
        public bool OpenFocused
        {
            get { return this._openFocused; }

            set { this._openFocused = value; }
        }

        /// <summary>
        /// Makes the drop-down follow the content's size, and its region when ChangeRegion is set.
        /// </summary>
        public void ControlSizeChanged()
        {
            this._host.Size = this._content.Size;
            this.Size = this._content.Size;

            if (this._changeRegion && this._content.Region != null)
            {
                if (this.Region != null)
                {
                    this.Region.Dispose();
                }

                this.Region = this._content.Region.Clone();
            }
        }

        /// <summary>
        /// Keys go on to the hosted control; only Escape is the drop-down's, and closes it.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                return base.ProcessDialogKey(keyData);
            }

            return false;
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);

            if (this._openFocused)
            {
                this._content.Focus();
            }
        }
    }
}
