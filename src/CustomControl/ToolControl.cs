/*
 * Provides a drop-down palette of fifteen drawing-tool buttons that appears as the popup of a
 * ToolStripSplitButton. The constructor wraps the control in a PopupControlHost and installs that
 * host as the split button's DropDown. Every button's Click goes to one handler, which identifies
 * the button by sender and writes the fill flag, fill alpha and tool kind onto the main form's
 * drawing area. Setting ActiveType raises OnActiveToolChanged, and the control's own handler then
 * checks the matching button, copies its image and tooltip onto the split button and closes the
 * popup. ActiveTool replays the click for the current ActiveType, so the drawing area can be
 * brought in line with the displayed tool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrawTools.CustomControl
{
    /// <summary>
    /// Two pieces of state run independently here: a button click changes only the drawing area,
    /// and setting ActiveType changes only the checked button and the split button's face. Callers
    /// keep them in step by setting ActiveType and then calling ActiveTool.
    /// </summary>
    public class ToolControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Form whose drawArea receives the tool settings; every use is null-checked, so while it
        /// is unset a click changes nothing.
        /// </summary>
        private MainForm m_form = null;

        /// <summary>
        /// Popup wrapper created in the constructor around this control; it is the object assigned
        /// as the split button's DropDown.
        /// </summary>
        private PopupControlHost _toolControlHost;

        /// <summary>
        /// Defaults to Left and is read only by CreatePath to choose which side gets the pointer
        /// notch.
        /// </summary>
        private DockStyle _dock = DockStyle.Left;

        /// <summary>
        /// Split button passed to the constructor; its Image and ToolTipText are overwritten to
        /// mirror the active tool, and its drop-down is closed after a selection.
        /// </summary>
        private ToolStripSplitButton _button;

        /// <summary>
        /// Pen colour for the one-pixel border drawn in OnPaint.
        /// </summary>
        private Color _borderColor = Color.Gray;

        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolStrip;
        /// <summary>
        /// The numeric suffix selects the fill mode in the click handler: 1 is outline only, 2 is
        /// filled at alpha 128, and 3 is filled at alpha 255.
        /// </summary>
        private ToolStripButton toolStripButton_Free1;
        private ToolStripButton toolStripButton_Free2;
        private ToolStripButton toolStripButton_Free3;
        private ToolStripButton toolStripButton_Rect1;
        private ToolStripButton toolStripButton_Rect2;
        private ToolStripButton toolStripButton_Rect3;
        private ToolStripButton toolStripButton_Circle1;
        private ToolStripButton toolStripButton_Circle2;
        private ToolStripButton toolStripButton_Circle3;
        private ToolStripButton toolStripButton_Ellipse1;
        private ToolStripButton toolStripButton_Ellipse2;
        private ToolStripButton toolStripButton_Ellipse3;
        private ToolStripButton toolStripButton_Line;
        private ToolStripButton toolStripButton_True;
        private ToolStripButton toolStripButton_False;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Must be assigned before clicks have any effect, because the click handler skips all work
        /// while m_form is null.
        /// </summary>
        public MainForm mainForm
        {
            get
            {
                return m_form;
            }

            set
            {
                m_form = value;
            }
        }

        /// <summary>
        /// Hides Control.Dock with new, so assigning it through a ToolControl reference only stores
        /// the value for CreatePath and does not dock the control in its parent. Access through a
        /// Control reference still reaches the base property.
        /// </summary>
        public new DockStyle Dock
        {
            get { return _dock; }


            // The inequality check only skips a redundant store; no layout or repaint follows a
            // change.
            set
            {
                if (_dock != value)
                {
                    _dock = value;
                }
            }
        }

        /// <summary>
        /// Set once in the constructor, so it is non-null for any constructed instance.
        /// </summary>
        public PopupControlHost ToolControlHost
        {
            get { return _toolControlHost; }
        }

        /// <summary>
        /// Returns the live strip rather than a copy, so callers that add or remove items change
        /// the palette itself.
        /// </summary>
        public ToolStrip GetToolStrip()
        {
            return toolStrip;
        }

        /// <summary>
        /// Get-only; the value is fixed by the constructor argument.
        /// </summary>
        [DefaultValue(null)]
        public ToolStripSplitButton Button
        {
            get { return _button; }
        }

        #endregion Public Properties

        #region Event

        /// <summary>
        /// Same shape as EventHandler; WhenActiveTypeChanged raises it with a null EventArgs, so
        /// handlers must not read e.
        /// </summary>
        public delegate void ActiveToolChanged(object sender, EventArgs e);

        /// <summary>
        /// The constructor subscribes the control's own handler first, so on a change the button
        /// check and split-button update run before any handler added later by a caller.
        /// </summary>
        public event ActiveToolChanged OnActiveToolChanged = null;

        #endregion Event

        #region Public Methods

        /// <summary>
        /// Each member pairs with one button in both ToolControl_OnActiveToolChanged and
        /// ActiveTool. A new member needs a case in both switches, or it falls to default, where
        /// nothing is checked and no tool is applied.
        /// </summary>
        public enum ToolType { ToolBrush1, ToolBrush2, ToolBrush3, ToolRect1, ToolRect2, ToolRect3, ToolCircle1, ToolCircle2, ToolCircle3, ToolEllipse1, ToolEllipse2, ToolEllipse3, ToolLine, ToolTrue, ToolFalse };

        /// <summary>
        /// Starts as ToolBrush1, but no event is raised for this initial value, so the split button
        /// keeps its designer image until the first change.
        /// </summary>
        ToolType activeType = ToolType.ToolBrush1;

        /// <summary>
        /// Active Tool Type
        /// </summary>
        public ToolType ActiveType
        {
            get { return activeType; }

            set
            {
                // The event is raised only on a real change; the drop-down is then closed by the
                // handler rather than here.
                if (value != activeType)
                {
                    activeType = value;
                    WhenActiveTypeChanged();
                }
                else
                {
                    // Re-selecting the current type raises no event but still closes the popup, so
                    // choosing the already-active tool dismisses the palette.
                    activeType = value;
                    if (_button != null)
                        _button.HideDropDown();


                }
            }

        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Passes null as EventArgs; the null check skips raising when there are no subscribers.
        /// </summary>
        private void WhenActiveTypeChanged()
        {
            if (OnActiveToolChanged != null)
                OnActiveToolChanged(this, null);
        }

        #endregion Private Methods

        /// <summary>
        /// button must not be null, because its DropDown is assigned without a check even though
        /// later code tests _button for null.
        /// </summary>
        public ToolControl(ToolStripSplitButton button)
        {
            InitializeComponent();

            // LayoutSettings depends on LayoutStyle. InitializeComponent sets Flow, so the
            // settings object is not TableLayoutSettings and the four-column value takes effect
            // only if the style is switched to Table.
            if (this.toolStrip.LayoutSettings is TableLayoutSettings)
                (this.toolStrip.LayoutSettings as TableLayoutSettings).ColumnCount = 4;

            CreateRegion();

            // The host is created after InitializeComponent so it wraps a fully built control
            // before being attached as the split button's drop-down.
            _toolControlHost = new PopupControlHost(this);

            _button = button;

            _button.DropDown = _toolControlHost;

            _toolControlHost.ChangeRegion = false;

            _toolControlHost.OpenFocused = true;

            // Subscribing here ties every ActiveType change to the checked-button and image
            // refresh.
            OnActiveToolChanged += new ActiveToolChanged(ToolControl_OnActiveToolChanged);

            _toolControlHost.VisibleChanged += new EventHandler(_toolControlHost_VisibleChanged);
        }

        private void _toolControlHost_VisibleChanged(object sender, EventArgs e)
        {
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            CreateRegion();
        }

        /* ==
         * Draw Border Lines
         * ==
         **/
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises the Paint event first, so anything drawn by Paint subscribers
            // lies beneath the border drawn afterwards.
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = this.ClientRectangle;


            // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels. For a 100×50
            // client area the rectangle becomes 99×49, so the right and bottom edges fall at x=99
            // and y=49, inside the control.
            rect.Width -= 1;
            rect.Height -= 1;

            // The pen is created and disposed on every paint so no GDI handle is held between
            // paints.
            using (Pen myPen = new Pen(_borderColor))
            {
                e.Graphics.DrawRectangle(myPen, rect);
            }
        }

        private void CreateRegion()
        {
        }

        public void ChangeDockStyle()
        {
        }


        /* ==
         * Create RoundRect Poly Path
         * ==
         **/
        private GraphicsPath CreatePath(Rectangle rect)
        {
            // Builds a closed outline with 8×8 corner arcs (radius 4) and a triangular notch on
            // the side named by _dock, with arcs added in clockwise order. The body is inset by 8
            // pixels on the notch side to leave room for the triangle.
            GraphicsPath path = new GraphicsPath();

            if (this._dock == DockStyle.Left)
            {
                // Left: the notch tip is at (X+1, Y+17) and its base runs from Y+7 to Y+27 along
                // x=X+8. For a rectangle at the origin, the notch spans y=7..27 and points to x=1.
                path.AddLines(new Point[]{ new Point (rect.X + 8, rect.Y + 27),
                                 new Point (rect.X + 1, rect.Y + 17),
                                 new Point (rect.X + 8, rect.Y + 7)});

                path.AddArc(rect.X + 8, rect.Y, 8, 8, 180, 90);
                path.AddArc(rect.Right - 8, rect.Y, 8, 8, 270, 90);
                path.AddArc(rect.Right - 8, rect.Bottom - 8, 8, 8, 0, 90);
                path.AddArc(rect.X + 8, rect.Bottom - 8, 8, 8, 90, 90);
            }
            else if (this._dock == DockStyle.Right)
            {
                // Right: the two right-hand arcs start at Right-16, so the body's right edge is
                // Right-8 and the notch tip reaches Right-1 at Y+17.
                path.AddArc(rect.X, rect.Y, 8, 8, 180, 90);
                path.AddArc(rect.Right - 16, rect.Y, 8, 8, 270, 90);

                path.AddLines(new Point[]{ new Point (rect.Right - 8, rect.Y + 7),
                                 new Point (rect.Right - 1, rect.Y + 17),
                                 new Point (rect.Right - 8, rect.Y + 27)});

                path.AddArc(rect.Right - 16, rect.Bottom - 8, 8, 8, 0, 90);
                path.AddArc(rect.X, rect.Bottom - 8, 8, 8, 90, 90);
            }
            else if (this._dock == DockStyle.Top)
            {
                // Top: the body's top edge is Y+8, and the notch rises to its tip at (X+17, Y+1)
                // across x=X+7..X+27.
                path.AddArc(rect.X, rect.Y + 8, 8, 8, 180, 90);
                path.AddLines(new Point[]{ new Point (rect.X + 7, rect.Y + 8),
                                 new Point (rect.X + 17, rect.Y + 1),
                                 new Point (rect.X + 27, rect.Y + 8)});
                path.AddArc(rect.Right - 8, rect.Y + 8, 8, 8, 270, 90);
                path.AddArc(rect.Right - 8, rect.Bottom - 8, 8, 8, 0, 90);
                path.AddArc(rect.X, rect.Bottom - 8, 8, 8, 90, 90);
            }
            else if (this._dock == DockStyle.Bottom)
            {
                // Bottom: the lower arcs start at Bottom-16, so the body ends at Bottom-8, and the
                // notch tip sits at (X+17, Bottom-1), drawn right to left to keep the clockwise
                // order.
                path.AddArc(rect.X, rect.Y, 8, 8, 180, 90);
                path.AddArc(rect.Right - 8, rect.Y, 8, 8, 270, 90);
                path.AddArc(rect.Right - 8, rect.Bottom - 16, 8, 8, 0, 90);
                path.AddLines(new Point[]{ new Point (rect.X + 27, rect.Bottom - 8),
                                             new Point (rect.X + 17, rect.Bottom - 1),
                                             new Point (rect.X + 7, rect.Bottom - 8)});
                path.AddArc(rect.X, rect.Bottom - 16, 8, 8, 90, 90);
            }

            // Closes the figure back to its first point. For Fill or None no lines or arcs are
            // added.
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Shared Click handler for all fifteen buttons, chosen by reference comparison on sender.
        /// A sender that matches none still triggers the reset and the final state refresh. The
        /// handler does not change ActiveType or the split button's image.
        /// </summary>
        private void toolStripButton_Free1_Click(object sender, EventArgs e)
        {
            // ResetActiveTool runs before the new fill and tool values are written, and
            // SetStateOfControls only after all of them.
            if (m_form != null)
                m_form.ResetActiveTool();

            // Enable the current tool to draw in the drawing area.
            if (sender.Equals(toolStripButton_Free1))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = false;
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Polygon;
                }
            }
            else if (sender.Equals(toolStripButton_Free2))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    // FromArgb(alpha, color) keeps the RGB and replaces only the alpha. A fill of
                    // opaque red (255,255,0,0) becomes (128,255,0,0), and because alpha is
                    // replaced, not scaled, repeated clicks give the same result.
                    m_form.drawArea.FillColor = Color.FromArgb(128, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Polygon;
                }
            }
            else if (sender.Equals(toolStripButton_Free3))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    // Alpha 255 makes the current fill colour fully opaque while keeping its RGB,
                    // so a prior half-transparent fill is restored.
                    m_form.drawArea.FillColor = Color.FromArgb(255, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Polygon;
                }
            }
            else if (sender.Equals(toolStripButton_Rect1))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = false;
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Rectangle;
                }
            }
            else if (sender.Equals(toolStripButton_Rect2))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    m_form.drawArea.FillColor = Color.FromArgb(128, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Rectangle;
                }
            }
            else if (sender.Equals(toolStripButton_Rect3))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    m_form.drawArea.FillColor = Color.FromArgb(255, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Rectangle;
                }
            }
            else if (sender.Equals(toolStripButton_Circle1))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = false;
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Circle;
                }
            }
            else if (sender.Equals(toolStripButton_Circle2))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    m_form.drawArea.FillColor = Color.FromArgb(128, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Circle;
                }
            }
            else if (sender.Equals(toolStripButton_Circle3))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    m_form.drawArea.FillColor = Color.FromArgb(255, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Circle;
                }
            }
            else if (sender.Equals(toolStripButton_Ellipse1))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = false;
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Ellipse;
                }
            }
            else if (sender.Equals(toolStripButton_Ellipse2))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    m_form.drawArea.FillColor = Color.FromArgb(128, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Ellipse;
                }
            }
            else if (sender.Equals(toolStripButton_Ellipse3))
            {
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = true;
                    m_form.drawArea.FillColor = Color.FromArgb(255, m_form.drawArea.FillColor);
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Ellipse;
                }
            }
            else if (sender.Equals(toolStripButton_Line))
            {
                // Line forces DrawFilled off but leaves FillColor as it was.
                if (m_form != null)
                {
                    m_form.drawArea.DrawFilled = false;
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.Line;
                }
            }
            else if (sender.Equals(toolStripButton_True))
            {
                if (m_form != null)
                {

                    // The True and False tools set only ActiveTool, so DrawFilled and FillColor
                    // keep whatever an earlier tool left.
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.ImageOK;
                }
            }
            else if (sender.Equals(toolStripButton_False))
            {
                if (m_form != null)
                {
                    m_form.drawArea.ActiveTool = DrawArea.DrawToolType.ImageCancel;
                }
            }


            // Runs once after whichever branch was taken, so the form sees the final drawing-area
            // state.
            if (m_form != null)
                m_form.SetStateOfControls();


        }

        /// <summary>
        /// Unchecks all fifteen buttons and then checks only the one for ActiveType, so at most one
        /// is checked. The chosen button's Image and ToolTipText are copied by reference onto the
        /// split button.
        /// </summary>
        private void ToolControl_OnActiveToolChanged(object sender, EventArgs e)
        {
            // Change the image icon and close the dropDown.

            toolStripButton_Free1.Checked = false;
            toolStripButton_Free2.Checked = false;
            toolStripButton_Free3.Checked = false;
            toolStripButton_Rect1.Checked = false;
            toolStripButton_Rect2.Checked = false;
            toolStripButton_Rect3.Checked = false;
            toolStripButton_Circle1.Checked = false;
            toolStripButton_Circle2.Checked = false;
            toolStripButton_Circle3.Checked = false;
            toolStripButton_Ellipse1.Checked = false;
            toolStripButton_Ellipse2.Checked = false;
            toolStripButton_Ellipse3.Checked = false;
            toolStripButton_Line.Checked = false;
            toolStripButton_True.Checked = false;
            toolStripButton_False.Checked = false;

            switch (ActiveType)
            {
                case ToolType.ToolBrush1:
                    {
                        toolStripButton_Free1.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Free1.Image;
                            _button.ToolTipText = toolStripButton_Free1.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolBrush2:
                    {
                        toolStripButton_Free2.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Free2.Image;
                            _button.ToolTipText = toolStripButton_Free2.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolBrush3:
                    {
                        toolStripButton_Free3.Checked = true;


                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Free3.Image;
                            _button.ToolTipText = toolStripButton_Free3.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolCircle1:
                    {
                        toolStripButton_Circle1.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Circle1.Image;
                            _button.ToolTipText = toolStripButton_Circle1.ToolTipText;
                        }
                        break;
                    }
                case ToolType.ToolCircle2:
                    {
                        toolStripButton_Circle2.Checked = true;


                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Circle2.Image;
                            _button.ToolTipText = toolStripButton_Circle2.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolCircle3:
                    {
                        toolStripButton_Circle3.Checked = true;


                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Circle3.Image;
                            _button.ToolTipText = toolStripButton_Circle3.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolEllipse1:
                    {
                        toolStripButton_Ellipse1.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Ellipse1.Image;
                            _button.ToolTipText = toolStripButton_Ellipse1.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolEllipse2:
                    {
                        toolStripButton_Ellipse2.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Ellipse2.Image;
                            _button.ToolTipText = toolStripButton_Ellipse2.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolEllipse3:
                    {
                        toolStripButton_Ellipse3.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Ellipse3.Image;
                            _button.ToolTipText = toolStripButton_Ellipse3.ToolTipText;
                        }
                        break;
                    }
                case ToolType.ToolRect1:
                    {
                        toolStripButton_Rect1.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Rect1.Image;
                            _button.ToolTipText = toolStripButton_Rect1.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolRect2:
                    {
                        toolStripButton_Rect2.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Rect2.Image;
                            _button.ToolTipText = toolStripButton_Rect2.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolRect3:
                    {
                        toolStripButton_Rect3.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Rect3.Image;
                            _button.ToolTipText = toolStripButton_Rect3.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolLine:
                    {
                        toolStripButton_Line.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_Line.Image;
                            _button.ToolTipText = toolStripButton_Line.ToolTipText;
                        }
                        break;
                    }
                case ToolType.ToolTrue:
                    {
                        toolStripButton_True.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_True.Image;
                            _button.ToolTipText = toolStripButton_True.ToolTipText;
                        }

                        break;
                    }
                case ToolType.ToolFalse:
                    {
                        toolStripButton_False.Checked = true;

                        if (_button != null)
                        {
                            _button.Image = toolStripButton_False.Image;
                            _button.ToolTipText = toolStripButton_False.ToolTipText;
                        }

                        break;
                    }
                // An ActiveType outside the enum's named values leaves every button unchecked and
                // the split button unchanged.
                default:
                    break;
            }


            // _button.DropDown is the popup host set in the constructor; it is hidden only when
            // shown, so a change made while the palette is closed does nothing further.
            if (_button != null)
                if (_button.DropDown.Visible == true)
                    _button.HideDropDown();



        }

        /// <summary>
        /// Maps ActiveType to its button and runs the shared click handler as if that button were
        /// clicked. For example, ToolRect2 passes toolStripButton_Rect2, which sets DrawFilled
        /// true, alpha 128 and the Rectangle tool. The ToolBrush members map to the Free buttons.
        /// </summary>
        public void ActiveTool()
        {
            switch (ActiveType)
            {
                case ToolType.ToolBrush1:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Free1, new EventArgs());
                        break;
                    }
                case ToolType.ToolBrush2:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Free2, new EventArgs());
                        break;
                    }
                case ToolType.ToolBrush3:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Free3, new EventArgs());
                        break;
                    }
                case ToolType.ToolCircle1:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Circle1, new EventArgs());
                        break;
                    }
                case ToolType.ToolCircle2:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Circle2, new EventArgs());
                        break;
                    }
                case ToolType.ToolCircle3:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Circle3, new EventArgs());
                        break;
                    }
                case ToolType.ToolEllipse1:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Ellipse1, new EventArgs());
                        break;
                    }
                case ToolType.ToolEllipse2:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Ellipse2, new EventArgs());
                        break;
                    }
                case ToolType.ToolEllipse3:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Ellipse3, new EventArgs());
                        break;
                    }
                case ToolType.ToolRect1:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Rect1, new EventArgs());
                        break;
                    }
                case ToolType.ToolRect2:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Rect2, new EventArgs());
                        break;
                    }
                case ToolType.ToolRect3:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Rect3, new EventArgs());
                        break;
                    }
                case ToolType.ToolLine:
                    {
                        toolStripButton_Free1_Click(toolStripButton_Line, new EventArgs());
                        break;
                    }
                case ToolType.ToolTrue:
                    {
                        toolStripButton_Free1_Click(toolStripButton_True, new EventArgs());
                        break;
                    }
                case ToolType.ToolFalse:
                    {
                        toolStripButton_Free1_Click(toolStripButton_False, new EventArgs());
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads each button's localized properties through
        /// ComponentResourceManager.ApplyResources, which uses the current UI culture. Neither the
        /// strip nor the control itself is reloaded, and the split button's copied tooltip changes
        /// only on the next ActiveType change.
        /// </summary>
        public void CultureChanged()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolControl));

            resources.ApplyResources(this.toolStripButton_Circle1, "toolStripButton_Circle1");
            resources.ApplyResources(this.toolStripButton_Circle2, "toolStripButton_Circle2");
            resources.ApplyResources(this.toolStripButton_Circle3, "toolStripButton_Circle3");

            resources.ApplyResources(this.toolStripButton_Ellipse1, "toolStripButton_Ellipse1");
            resources.ApplyResources(this.toolStripButton_Ellipse2, "toolStripButton_Ellipse2");
            resources.ApplyResources(this.toolStripButton_Ellipse3, "toolStripButton_Ellipse3");

            resources.ApplyResources(this.toolStripButton_Free1, "toolStripButton_Free1");
            resources.ApplyResources(this.toolStripButton_Free2, "toolStripButton_Free2");
            resources.ApplyResources(this.toolStripButton_Free3, "toolStripButton_Free3");

            resources.ApplyResources(this.toolStripButton_Rect1, "toolStripButton_Rect1");
            resources.ApplyResources(this.toolStripButton_Rect2, "toolStripButton_Rect2");
            resources.ApplyResources(this.toolStripButton_Rect3, "toolStripButton_Rect3");

            resources.ApplyResources(this.toolStripButton_Line, "toolStripButton_Line");

            resources.ApplyResources(this.toolStripButton_False, "toolStripButton_False");
            resources.ApplyResources(this.toolStripButton_True, "toolStripButton_True");
        }

        private void ToolControl_Paint(object sender, PaintEventArgs e)
        {


        }

        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.toolStrip.Width - 2, this.toolStrip.Height - 2);

            e.Graphics.SetClip(rect);


        }

        #region Component Designer generated code

        /// <summary>
        /// components is disposed only when disposing is true, that is, from Dispose() and not from
        /// a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items are added in three rows of five (outline, half-transparent, opaque, plus Line,
        /// True and False at the row ends), and the Flow layout wraps them by strip width. Each
        /// button's Click is wired to the same handler, and ApplyResources runs after each Image
        /// assignment, so resource values can override it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Free1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Rect1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Circle1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Ellipse1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Line = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Free2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Rect2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Circle2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Ellipse2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_True = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Free3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Rect3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Circle3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Ellipse3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_False = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Free1,
            this.toolStripButton_Rect1,
            this.toolStripButton_Circle1,
            this.toolStripButton_Ellipse1,
            this.toolStripButton_Line,
            this.toolStripButton_Free2,
            this.toolStripButton_Rect2,
            this.toolStripButton_Circle2,
            this.toolStripButton_Ellipse2,
            this.toolStripButton_True,
            this.toolStripButton_Free3,
            this.toolStripButton_Rect3,
            this.toolStripButton_Circle3,
            this.toolStripButton_Ellipse3,
            this.toolStripButton_False});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Paint);
            // 
            // toolStripButton_Free1
            // 
            this.toolStripButton_Free1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Free1.Image = global::DrawTools.Properties.Resources.tool_free1_new;
            resources.ApplyResources(this.toolStripButton_Free1, "toolStripButton_Free1");
            this.toolStripButton_Free1.Name = "toolStripButton_Free1";
            this.toolStripButton_Free1.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Rect1
            // 
            this.toolStripButton_Rect1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Rect1.Image = global::DrawTools.Properties.Resources.tool_rect1_new;
            resources.ApplyResources(this.toolStripButton_Rect1, "toolStripButton_Rect1");
            this.toolStripButton_Rect1.Name = "toolStripButton_Rect1";
            this.toolStripButton_Rect1.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Circle1
            // 
            this.toolStripButton_Circle1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Circle1.Image = global::DrawTools.Properties.Resources.tool_circle_1;
            resources.ApplyResources(this.toolStripButton_Circle1, "toolStripButton_Circle1");
            this.toolStripButton_Circle1.Name = "toolStripButton_Circle1";
            this.toolStripButton_Circle1.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Ellipse1
            // 
            this.toolStripButton_Ellipse1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Ellipse1.Image = global::DrawTools.Properties.Resources.tool_ellipse1_new;
            resources.ApplyResources(this.toolStripButton_Ellipse1, "toolStripButton_Ellipse1");
            this.toolStripButton_Ellipse1.Name = "toolStripButton_Ellipse1";
            this.toolStripButton_Ellipse1.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Line
            // 
            this.toolStripButton_Line.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Line.Image = global::DrawTools.Properties.Resources.tool_line_new;
            resources.ApplyResources(this.toolStripButton_Line, "toolStripButton_Line");
            this.toolStripButton_Line.Name = "toolStripButton_Line";
            this.toolStripButton_Line.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Free2
            // 
            this.toolStripButton_Free2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Free2.Image = global::DrawTools.Properties.Resources.tool_free2_new;
            resources.ApplyResources(this.toolStripButton_Free2, "toolStripButton_Free2");
            this.toolStripButton_Free2.Name = "toolStripButton_Free2";
            this.toolStripButton_Free2.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Rect2
            // 
            this.toolStripButton_Rect2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Rect2.Image = global::DrawTools.Properties.Resources.tool_rect2_new;
            resources.ApplyResources(this.toolStripButton_Rect2, "toolStripButton_Rect2");
            this.toolStripButton_Rect2.Name = "toolStripButton_Rect2";
            this.toolStripButton_Rect2.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Circle2
            // 
            this.toolStripButton_Circle2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Circle2.Image = global::DrawTools.Properties.Resources.tool_circle_2;
            resources.ApplyResources(this.toolStripButton_Circle2, "toolStripButton_Circle2");
            this.toolStripButton_Circle2.Name = "toolStripButton_Circle2";
            this.toolStripButton_Circle2.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Ellipse2
            // 
            this.toolStripButton_Ellipse2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Ellipse2.Image = global::DrawTools.Properties.Resources.tool_ellipse2_new;
            resources.ApplyResources(this.toolStripButton_Ellipse2, "toolStripButton_Ellipse2");
            this.toolStripButton_Ellipse2.Name = "toolStripButton_Ellipse2";
            this.toolStripButton_Ellipse2.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_True
            // 
            this.toolStripButton_True.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_True.Image = global::DrawTools.Properties.Resources.tool_true_new;
            resources.ApplyResources(this.toolStripButton_True, "toolStripButton_True");
            this.toolStripButton_True.Name = "toolStripButton_True";
            this.toolStripButton_True.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Free3
            // 
            this.toolStripButton_Free3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Free3.Image = global::DrawTools.Properties.Resources.tool_free3_new;
            resources.ApplyResources(this.toolStripButton_Free3, "toolStripButton_Free3");
            this.toolStripButton_Free3.Name = "toolStripButton_Free3";
            this.toolStripButton_Free3.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Rect3
            // 
            this.toolStripButton_Rect3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Rect3.Image = global::DrawTools.Properties.Resources.tool_rect3_new;
            resources.ApplyResources(this.toolStripButton_Rect3, "toolStripButton_Rect3");
            this.toolStripButton_Rect3.Name = "toolStripButton_Rect3";
            this.toolStripButton_Rect3.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Circle3
            // 
            this.toolStripButton_Circle3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Circle3.Image = global::DrawTools.Properties.Resources.tool_circle_3;
            resources.ApplyResources(this.toolStripButton_Circle3, "toolStripButton_Circle3");
            this.toolStripButton_Circle3.Name = "toolStripButton_Circle3";
            this.toolStripButton_Circle3.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_Ellipse3
            // 
            this.toolStripButton_Ellipse3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Ellipse3.Image = global::DrawTools.Properties.Resources.tool_ellipse3_new;
            resources.ApplyResources(this.toolStripButton_Ellipse3, "toolStripButton_Ellipse3");
            this.toolStripButton_Ellipse3.Name = "toolStripButton_Ellipse3";
            this.toolStripButton_Ellipse3.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // toolStripButton_False
            // 
            this.toolStripButton_False.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_False.Image = global::DrawTools.Properties.Resources.tool_false_new;
            resources.ApplyResources(this.toolStripButton_False, "toolStripButton_False");
            this.toolStripButton_False.Name = "toolStripButton_False";
            this.toolStripButton_False.Click += new System.EventHandler(this.toolStripButton_Free1_Click);
            // 
            // ToolControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(53, 157, 246);
            this.Controls.Add(this.toolStrip);
            this.Name = "ToolControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolControl_Paint);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
