/*
 * Builds a zoom panel that drops down from a tool strip split button: a white control holding four
 * zoom buttons, a track bar and a percent text box, clipped to a rounded outline with a small
 * pointed notch on the side named by Dock. The constructor builds the child controls, cuts the
 * region and wraps the control in a PopupControlHost that becomes the button's drop-down. The
 * track bar value is the zoom percentage, and its ValueChanged handler copies it into the text
 * box. Enter in the text box parses the typed percent, clamps it to the track bar range in SetZoom
 * and writes it back to the track bar. ProcessCmdKey takes over the text box's keys, handling
 * digits, deletion, caret and selection moves itself, and CultureChanged reloads the localized
 * button resources and tooltips.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using DrawTools.Properties;


namespace DrawTools.CustomControl
{
    public class ZoomControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Split button whose DropDown is replaced by _toolControlHost in the constructor.
        /// </summary>
        private ToolStripSplitButton _button;
        /// <summary>
        /// Popup wrapper that hosts this control as the split button's drop-down content.
        /// </summary>
        private PopupControlHost _toolControlHost;

        /// <summary>
        /// Container that owns toolTip_Zoom and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button button_ZoomIn;
        private Button button_ZoomOut;
        private TrackBarEx trackBar_Zoom;
        private ExtTextBox textBox1;
        private Button button_ZoomOriginal;
        private Button button_ZoomFit;
        private ToolTip toolTip_Zoom;
        /// <summary>
        /// Side of the outline that carries the pointer notch in CreatePath; it does not place the
        /// control.
        /// </summary>
        private DockStyle _dock = DockStyle.Left;
        /// <summary>
        /// Declared without override, this hides Control.Dock: through a ZoomControl reference it
        /// reads and writes only _dock. The setter only stores the value, so the outline follows at
        /// the next CreateRegion, on a size change, and at the next paint.
        /// </summary>
        public DockStyle Dock
        {
            set
            {
                if (_dock != value)
                {
                    _dock = value;
                }
            }
            get { return _dock; }
        }

        /// <summary>
        /// Outline color for both paths drawn in OnPaint.
        /// </summary>
        private System.Drawing.Color _borderColor = System.Drawing.Color.FromArgb(23, 169, 254);

        /// <summary>
        /// InitializeComponent creates the children and applies resources before CreateRegion reads
        /// ClientRectangle. The host is built around the finished control before it is set as the
        /// split button's drop-down.
        /// </summary>
        public ZoomControl(ToolStripSplitButton button)
        {
            InitializeComponent();
            CreateRegion();
            _toolControlHost = new PopupControlHost(this);

            _button = button;
            _button.DropDown = _toolControlHost;

            _toolControlHost.ChangeRegion = true;
            _toolControlHost.OpenFocused = true;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // client is one pixel narrower and shorter. Pixels run from 0 to Width-1, so the full
            // path's right and bottom edges, at Right and Bottom, fall outside the drawable area.
            // The shrunk path draws those edges just inside, while the full path keeps the left
            // and top edges on the region's boundary. With Width 200, the two right edges are at
            // x=200 and x=199.
            Rectangle client = ClientRectangle;
            client.Width -= 1;
            client.Height -= 1;

            using (Pen pen = new Pen(_borderColor))
            {
                using (GraphicsPath path = CreatePath(ClientRectangle))
                    e.Graphics.DrawPath(pen, path);

                using (GraphicsPath path = CreatePath(client))
                    e.Graphics.DrawPath(pen, path);
            }
        }



        private void CreateRegion()
        {
            // The region is cut from the full ClientRectangle path, so painting and clicks outside
            // the rounded body and its notch are clipped away.
            using (GraphicsPath path = CreatePath(ClientRectangle))
            {
                // The old Region is disposed before being replaced, so its native resources are
                // released.
                if (Region != null)
                    Region.Dispose();
                Region = new Region(path);
            }
        }

        /// <summary>
        /// Traces the outline clockwise with four 8x8 corner arcs of 90 degrees. The body leaves an
        /// 8-pixel strip on the Dock side, and the notch inside that strip has its tip 1 pixel from
        /// the edge and 17 pixels along it. For Left and rect (0,0,200,100), the notch runs (8,27)
        /// to (1,17) to (8,7), and the body spans x=8 to x=200. The caller owns and disposes the
        /// returned path.
        /// </summary>
        private GraphicsPath CreatePath(Rectangle rect)
        {

            GraphicsPath path = new GraphicsPath();


            if (_dock == DockStyle.Left)
            {
                path.AddLines(new System.Drawing.Point[] 
                {new System.Drawing.Point(rect.X + 8, rect.Y + 27), 
                 new System.Drawing.Point(rect.X + 1, rect.Y + 17),
                 new System.Drawing.Point(rect.X + 8, rect.Y + 7)});

                // Within a figure, each AddArc is joined to the previous point by a straight line,
                // and those lines form the straight sides between the corners.
                path.AddArc(rect.X + 8, rect.Y, 8, 8, 180, 90);

                path.AddArc(rect.Right - 8, rect.Y, 8, 8, 270, 90);
                path.AddArc(rect.Right - 8, rect.Bottom - 8, 8, 8, 0, 90);
                path.AddArc(rect.X + 8, rect.Bottom - 8, 8, 8, 90, 90);

            }
            else if (_dock == DockStyle.Right)
            {
                path.AddArc(rect.X, rect.Y, 8, 8, 180, 90);

                path.AddArc(rect.Right - 16, rect.Y, 8, 8, 270, 90);
                path.AddLines(new System.Drawing.Point[] 
                {new System.Drawing.Point(rect.Right - 8, rect.Y+7), 
                 new System.Drawing.Point(rect.Right - 1, rect.Y + 17),
                 new System.Drawing.Point(rect.Right - 8, rect.Y + 27)});

                path.AddArc(rect.Right - 16, rect.Bottom - 8, 8, 8, 0, 90);
                path.AddArc(rect.X, rect.Bottom - 8, 8, 8, 90, 90);
            }
            else if (_dock == DockStyle.Top)
            {
                path.AddArc(rect.X, rect.Y + 8, 8, 8, 180, 90);
                path.AddLines(new System.Drawing.Point[] 
                {new System.Drawing.Point(rect.X + 7, rect.Y + 8), 
                 new System.Drawing.Point(rect.X + 17, rect.Y + 1),
                 new System.Drawing.Point(rect.X + 27, rect.Y + 8)});

                path.AddArc(rect.Right - 8, rect.Y + 8, 8, 8, 270, 90);
                path.AddArc(rect.Right - 8, rect.Bottom - 8, 8, 8, 0, 90);
                path.AddArc(rect.X, rect.Bottom - 8, 8, 8, 90, 90);
            }
            else if (_dock == DockStyle.Bottom)
            {
                path.AddArc(rect.X, rect.Y, 8, 8, 180, 90);
                path.AddArc(rect.Right - 8, rect.Y, 8, 8, 270, 90);
                path.AddArc(rect.Right - 8, rect.Bottom - 16, 8, 8, 0, 90);
                path.AddLines(new System.Drawing.Point[] 
                {new System.Drawing.Point(rect.X + 27, rect.Bottom - 8), 
                 new System.Drawing.Point(rect.X + 17, rect.Bottom - 1),
                 new System.Drawing.Point(rect.X + 7, rect.Bottom - 8)});
                path.AddArc(rect.X, rect.Bottom - 16, 8, 8, 90, 90);

            }

            // When _dock is none of the four sides, no branch runs and the path holds no figure.
            path.CloseFigure();
            return path;

        }

        private void button_ZoomIn_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared MouseLeave handler for all four buttons; it restores the white border that
        /// InitializeComponent sets at start.
        /// </summary>
        private void button_ZoomIn_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                (sender as Button).FlatAppearance.BorderColor = Color.White;
            }
        }

        /// <summary>
        /// Shared MouseEnter handler for all four buttons. It sets the border, hover and pressed
        /// back colors of FlatAppearance together from ProfessionalColors.
        /// </summary>
        private void button_ZoomIn_MouseEnter(object sender, EventArgs e)
        {

            if (sender is Button)
            {
                (sender as Button).FlatAppearance.BorderColor = ProfessionalColors.ButtonSelectedHighlightBorder;
                (sender as Button).FlatAppearance.MouseOverBackColor = ProfessionalColors.ButtonSelectedHighlight;
                (sender as Button).FlatAppearance.MouseDownBackColor = ProfessionalColors.ButtonPressedHighlight;
            }

        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer and sends halves to the even one: 150.5
        /// gives 150 and 151.5 gives 152. Both callers check zoom &lt;= int.MaxValue before
        /// calling.
        /// </summary>
        private void SetZoom(double zoom)
        {
            int i = Convert.ToInt32(zoom);
            textBox1.Text = i.ToString() + "%";
            // Out-of-range values are clamped, and the text is rewritten with the bound. With a
            // Maximum of 400, an input of 1000 sets Value to 400 and shows 400%. Setting Value
            // raises ValueChanged only when the value differs; otherwise the text set above stays.
            if (i > trackBar_Zoom.Maximum)
            {
                trackBar_Zoom.Value = trackBar_Zoom.Maximum;
                textBox1.Text = trackBar_Zoom.Maximum.ToString() + "%";
                return;
            }
            if (i < trackBar_Zoom.Minimum)
            {
                trackBar_Zoom.Value = trackBar_Zoom.Minimum;
                textBox1.Text = trackBar_Zoom.Minimum.ToString() + "%";
                return;
            }
            trackBar_Zoom.Value = i;
        }

        /// <summary>
        /// Digits pass through to the box. Backspace or Enter applies the typed zoom, and a single
        /// percent sign is allowed. Every other character is swallowed by setting Handled.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                return;
            }
            else if ((e.KeyChar == 8) || (e.KeyChar == '\r'))  // BACK KEY[8] || ENTER KEY[\r]
            {
                // Only the text before the first percent sign is parsed: 150% gives 150 and 1%50
                // gives 1. Text that fails to parse leaves the zoom unchanged, but it is still
                // selected.
                string strPercent = textBox1.Text;
                if (strPercent.Contains('%'))
                {
                    string[] zarray = strPercent.Split('%');
                    strPercent = zarray[0];
                }
                double zoom;
                if (double.TryParse(strPercent, out zoom) && zoom <= int.MaxValue)
                    SetZoom(zoom);

                textBox1.SelectAll();
                e.Handled = true;
                return;
            }
            else if (e.KeyChar == '%')
            {
                // A second percent sign is refused. The first one falls through with Handled
                // false, so the box inserts it.
                if (textBox1.Text.Contains('%'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the text box showing the track bar value on every change, including changes made
        /// by SetZoom.
        /// </summary>
        private void trackBar_Zoom_ValueChanged(object sender, EventArgs e)
        {
            textBox1.Text = trackBar_Zoom.Value.ToString() + "%";
        }

        /// <summary>
        /// Detaching trackBar_Zoom_ValueChanged for the rewrite and attaching it afterwards leaves
        /// one subscription, as long as there was one before.
        /// </summary>
        private void DrawArea_OnZoomChanged(object sender, System.EventArgs e)
        {
            trackBar_Zoom.ValueChanged -= new EventHandler(trackBar_Zoom_ValueChanged);

            textBox1.Text = trackBar_Zoom.Value.ToString() + "%";

            trackBar_Zoom.ValueChanged += new EventHandler(trackBar_Zoom_ValueChanged);
        }

        private void DrawArea_OnZoomMaxChanged(object sender, System.EventArgs e)
        {
        }

        private void button_ZoomIn_Click(object sender, EventArgs e)
        {

        }

        private void button_ZoomOut_Click(object sender, EventArgs e)
        {

        }

        private void button_ZoomOriginal_Click(object sender, EventArgs e)
        {

        }

        private void button_ZoomFit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ComponentResourceManager looks resources up for the current UI culture, so call this
        /// after that culture changes. Tooltips are set again by hand because ApplyResources sets
        /// only the buttons' own properties.
        /// </summary>
        public void CultureChanged()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomControl));

            resources.ApplyResources(this.button_ZoomFit, "button_ZoomFit");
            resources.ApplyResources(this.button_ZoomIn, "button_ZoomIn");
            resources.ApplyResources(this.button_ZoomOriginal, "button_ZoomOriginal");
            resources.ApplyResources(this.button_ZoomOut, "button_ZoomOut");
            toolTip_Zoom.SetToolTip(this.button_ZoomIn, resources.GetString("button_ZoomIn.ToolTip"));
            toolTip_Zoom.SetToolTip(this.button_ZoomOut, resources.GetString("button_ZoomOut.ToolTip"));
            toolTip_Zoom.SetToolTip(this.button_ZoomOriginal, resources.GetString("button_ZoomOriginal.ToolTip"));
            toolTip_Zoom.SetToolTip(this.button_ZoomFit, resources.GetString("button_ZoomFit.ToolTip"));
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Runs for a key before the focused control handles it. For textBox1, each branch below
        /// edits the text, caret or selection by hand.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.HWnd == textBox1.Handle)
            {
                // Uses the same parse-and-clamp path as textBox1_KeyPress, then selects all so the
                // next digits replace the value.
                if (keyData == Keys.Enter)
                {
                    string strPercent = textBox1.Text;
                    if (strPercent.Contains('%'))
                    {
                        string[] zarray = strPercent.Split('%');
                        strPercent = zarray[0];
                    }
                    double zoom;
                    if (double.TryParse(strPercent, out zoom) && zoom <= int.MaxValue)
                        SetZoom(zoom);

                    textBox1.SelectAll();
                }
                else if (keyData == Keys.Back)
                {
                    // SelectionStart is saved first because assigning Text resets the selection.
                    // With 125% and the caret at 3, the result is 12% with the caret at 2. With 25
                    // selected in 125%, the result is 1% with the caret at 1.
                    if (textBox1.SelectionStart > 0)
                    {
                        int selectionStart = textBox1.SelectionStart;
                        if (textBox1.SelectionLength <= 0)
                        {
                            textBox1.Text = textBox1.Text.Substring(0, textBox1.SelectionStart-1) + textBox1.Text.Substring(textBox1.SelectionStart, textBox1.TextLength - textBox1.SelectionStart);
                            textBox1.SelectionStart = (selectionStart - 1 > 0) ? selectionStart - 1 : 0;
                           
                        }
                        else
                        {
                            textBox1.Text = textBox1.Text.Substring(0, textBox1.SelectionStart) + textBox1.Text.Substring(textBox1.SelectionStart + textBox1.SelectionLength, textBox1.TextLength - textBox1.SelectionStart - textBox1.SelectionLength);
                            textBox1.SelectionStart = selectionStart;
                        }
                    }
                }
                else if ((keyData == Keys.Left) || (keyData == Keys.Up))
                {
                    // Left and Up act alike. With no selection the caret moves one place left,
                    // stopping at 0; a selection collapses to its start.
                    if (textBox1.SelectionLength <= 0)
                    {
                        textBox1.Select((textBox1.SelectionStart > 0) ? textBox1.SelectionStart - 1 : 0, 0);
                    }
                    else
                    {
                        textBox1.Select(textBox1.SelectionStart, 0);
                    }
                }
                else if ((keyData == Keys.Right) || (keyData == Keys.Down))
                {
                    // Right and Down act alike. With no selection the caret moves one place right,
                    // up to TextLength; a selection collapses to its end.
                    if (textBox1.SelectionLength <= 0)
                    {
                        textBox1.Select((textBox1.SelectionStart < textBox1.TextLength) ? textBox1.SelectionStart + 1 : textBox1.TextLength, 0);
                    }
                    else
                    {
                        textBox1.Select(textBox1.SelectionStart + textBox1.SelectionLength, 0);
                    }
                }
                else if (keyData == (Keys.Control | Keys.A))
                {
                    textBox1.SelectAll();
                }
                else if (keyData == (Keys.Control | Keys.Left))
                {
                    textBox1.Select(0, 0);
                }
                else if (keyData == (Keys.Control | Keys.Right))
                {
                    textBox1.Select(textBox1.TextLength, 0);
                }
                else if (keyData == (Keys.Shift | Keys.Left))
                {
                    // GetCaretXYPosition and GetDisplayPos give the caret's point and the point
                    // where SelectionStart is drawn. A caret at or left of that point is taken to
                    // sit at the selection's start: the selection then grows one character left,
                    // and the caret is put back at the new start. Otherwise the caret is at the
                    // end, and the selection loses its last character.
                    Point caretPos = textBox1.GetCaretXYPosition;
                    Point firstTextPos = textBox1.GetDisplayPos(textBox1.SelectionStart);
                    if (caretPos.X <= firstTextPos.X)
                    {
                        if (textBox1.SelectionStart >= 1)
                        {
                            textBox1.Select(textBox1.SelectionStart - 1, textBox1.SelectionLength + 1);
                            textBox1.SetCaretPosition(textBox1.SelectionStart);
                        }
                    }
                    else
                    {
                        textBox1.Select(textBox1.SelectionStart, textBox1.SelectionLength - 1);
                    }
                }
                else if (keyData == (Keys.Shift | Keys.Right))
                {
                    // Mirror of Shift+Left. When the caret is at the start of a non-empty
                    // selection, the selection loses its first character and the caret moves to
                    // the new start. Otherwise the selection gains one character on the right.
                    Point caretPos = textBox1.GetCaretXYPosition;
                    Point firstTextPos = textBox1.GetDisplayPos(textBox1.SelectionStart);
                    if ((caretPos.X <= firstTextPos.X) && (textBox1.SelectionLength > 0))
                    {
                        textBox1.Select(textBox1.SelectionStart + 1, textBox1.SelectionLength - 1);
                        if (textBox1.SelectionLength > 0)
                        {
                            textBox1.SetCaretPosition(textBox1.SelectionStart);
                        }
                    }
                    else
                    {
                        textBox1.Select(textBox1.SelectionStart, textBox1.SelectionLength + 1);
                    }
                }
                else if (keyData == (Keys.Shift | Keys.End))
                {
                    // Selects from SelectionStart to the end of the text and drops any earlier
                    // selection length.
                    textBox1.Select(textBox1.SelectionStart, textBox1.TextLength - textBox1.SelectionStart);
                }
                else if (keyData == (Keys.Shift | Keys.Home))
                {
                    // The negative length makes the span run back from SelectionStart to index 0.
                    // With the caret at 3 in 125%, this selects 125.
                    textBox1.Select(textBox1.SelectionStart, -textBox1.SelectionStart);
                }
                // DELETE KEY
                else if (keyData == (Keys.Delete))
                {
                    // Removes the current selection.
                    textBox1.SelectedText = "";
                }
                else if (keyData == (Keys.Shift | Keys.D5))
                {
                    // '%' goes on to textBox1_KeyPress, which lets one in.
                    return false;
                }
                else if (keyData >= Keys.D0 && keyData <= Keys.D9)
                {
                    // Keys.D0 to Keys.D9 have the code values of the characters 0 to 9, so the
                    // cast gives the digit; Keys.D7 gives 7. The digit replaces any selection.
                    textBox1.SelectedText = ((char)keyData).ToString();
                }

	            // Returning true marks every other key sent to the box as handled, so only the branches
	            // above change the box, and its default key handling never runs.
	            return true;
            }

            // Keys aimed at other child controls keep their normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ZoomControl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }



        private void ZoomControl_SizeChanged(object sender, EventArgs e)
        {
            // The region is cut from ClientRectangle, so it has to be rebuilt whenever the size
            // changes.
            CreateRegion();
        }




        #region Component Designer generated code






        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns toolTip_Zoom, so disposing it releases the tooltip as well.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomControl));
            DrawTools.CustomControl.TrackBarColorTable trackBarColorTable1 = new DrawTools.CustomControl.TrackBarColorTable();
            this.button_ZoomIn = new System.Windows.Forms.Button();
            this.button_ZoomOut = new System.Windows.Forms.Button();
            this.button_ZoomOriginal = new System.Windows.Forms.Button();
            this.button_ZoomFit = new System.Windows.Forms.Button();
            this.toolTip_Zoom = new System.Windows.Forms.ToolTip(this.components);
            this.textBox1 = new DrawTools.CustomControl.ExtTextBox();
            this.trackBar_Zoom = new DrawTools.CustomControl.TrackBarEx();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Zoom)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ZoomIn
            // 
            this.button_ZoomIn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_ZoomIn, "button_ZoomIn");
            this.button_ZoomIn.Image = global::DrawTools.Properties.Resources.zoom_main;
            this.button_ZoomIn.Name = "button_ZoomIn";
            this.toolTip_Zoom.SetToolTip(this.button_ZoomIn, resources.GetString("button_ZoomIn.ToolTip"));
            this.button_ZoomIn.UseVisualStyleBackColor = true;
            this.button_ZoomIn.Click += new System.EventHandler(this.button_ZoomIn_Click);
            this.button_ZoomIn.MouseEnter += new System.EventHandler(this.button_ZoomIn_MouseEnter);
            this.button_ZoomIn.MouseLeave += new System.EventHandler(this.button_ZoomIn_MouseLeave);
            this.button_ZoomIn.MouseHover += new System.EventHandler(this.button_ZoomIn_MouseHover);
            // 
            // button_ZoomOut
            // 
            this.button_ZoomOut.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_ZoomOut, "button_ZoomOut");
            this.button_ZoomOut.Image = global::DrawTools.Properties.Resources.zoomout_main;
            this.button_ZoomOut.Name = "button_ZoomOut";
            this.toolTip_Zoom.SetToolTip(this.button_ZoomOut, resources.GetString("button_ZoomOut.ToolTip"));
            this.button_ZoomOut.UseVisualStyleBackColor = true;
            this.button_ZoomOut.Click += new System.EventHandler(this.button_ZoomOut_Click);
            this.button_ZoomOut.MouseEnter += new System.EventHandler(this.button_ZoomIn_MouseEnter);
            this.button_ZoomOut.MouseLeave += new System.EventHandler(this.button_ZoomIn_MouseLeave);
            this.button_ZoomOut.MouseHover += new System.EventHandler(this.button_ZoomIn_MouseHover);
            // 
            // button_ZoomOriginal
            // 
            this.button_ZoomOriginal.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_ZoomOriginal, "button_ZoomOriginal");
            this.button_ZoomOriginal.Image = global::DrawTools.Properties.Resources.zoom_restore;
            this.button_ZoomOriginal.Name = "button_ZoomOriginal";
            this.toolTip_Zoom.SetToolTip(this.button_ZoomOriginal, resources.GetString("button_ZoomOriginal.ToolTip"));
            this.button_ZoomOriginal.UseVisualStyleBackColor = true;
            this.button_ZoomOriginal.Click += new System.EventHandler(this.button_ZoomOriginal_Click);
            this.button_ZoomOriginal.MouseEnter += new System.EventHandler(this.button_ZoomIn_MouseEnter);
            this.button_ZoomOriginal.MouseLeave += new System.EventHandler(this.button_ZoomIn_MouseLeave);
            this.button_ZoomOriginal.MouseHover += new System.EventHandler(this.button_ZoomIn_MouseHover);
            // 
            // button_ZoomFit
            // 
            this.button_ZoomFit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button_ZoomFit, "button_ZoomFit");
            this.button_ZoomFit.Image = global::DrawTools.Properties.Resources.zoom_fullscreen;
            this.button_ZoomFit.Name = "button_ZoomFit";
            this.toolTip_Zoom.SetToolTip(this.button_ZoomFit, resources.GetString("button_ZoomFit.ToolTip"));
            this.button_ZoomFit.UseVisualStyleBackColor = true;
            this.button_ZoomFit.Click += new System.EventHandler(this.button_ZoomFit_Click);
            this.button_ZoomFit.MouseEnter += new System.EventHandler(this.button_ZoomIn_MouseEnter);
            this.button_ZoomFit.MouseLeave += new System.EventHandler(this.button_ZoomIn_MouseLeave);
            this.button_ZoomFit.MouseHover += new System.EventHandler(this.button_ZoomIn_MouseHover);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // trackBar_Zoom
            // 
            this.trackBar_Zoom.ColorTable = trackBarColorTable1;
            resources.ApplyResources(this.trackBar_Zoom, "trackBar_Zoom");
            this.trackBar_Zoom.IsSmallSize = false;
            this.trackBar_Zoom.Name = "trackBar_Zoom";
            this.trackBar_Zoom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_Zoom.ValueChanged += new System.EventHandler(this.trackBar_Zoom_ValueChanged);
            // 
            // ZoomControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button_ZoomFit);
            this.Controls.Add(this.button_ZoomOriginal);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.trackBar_Zoom);
            this.Controls.Add(this.button_ZoomOut);
            this.Controls.Add(this.button_ZoomIn);
            this.Name = "ZoomControl";
            this.SizeChanged += new System.EventHandler(this.ZoomControl_SizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZoomControl_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Zoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
