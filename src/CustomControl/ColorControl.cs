/*
 * Builds a popup panel that a ToolStripSplitButton shows as its dropdown, holding a color tool
 * strip, seven preset line-width buttons, a width track bar and two three-way radio groups. Its
 * outline is a rounded rectangle with a small pointed notch on the side named by Dock, and
 * CreatePath builds that shape both for the window Region and for the painted border. button1
 * switches between a compact layout (color strip only) and an advanced layout (all controls);
 * ShowAdvanced resizes, moves and hides children for the current Dock value and then rebuilds the
 * region. The public Update methods push state into the controls with their handlers detached, so
 * programmatic changes do not run the selection handlers.
 */
namespace DrawTools.CustomControl
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;
  using DrawTools;

  /// <summary>
  /// Must be constructed with the split button it drops down from; the popup host and region are
  /// set up in the constructor, and the layout is first applied on Load.
  /// </summary>
  public class ColorControl : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip toolStrip_Colors;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private RadioButtonEx radioButton_Normal;
    private RadioButtonEx radioButton_Emboss;
    private RadioButtonEx radioButton_Transparent;
    private TrackBarEx trackBar_Width;
    private RadioButtonEx radioButton_Stroke;
    private RadioButtonEx radioButton_Fill;
    private RadioButtonEx radioButton_Stroke_Fill;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.ToolTip toolTip_Color;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Width;

    /// <summary>
    /// Local side value read by CreatePath and ShowAdvanced; it starts as Left.
    /// </summary>
    private DockStyle _dock = DockStyle.Left;

    /// <summary>
    /// False means the compact layout and true the advanced one; only button1_Click changes it.
    /// </summary>
    private bool _bAdvanced = false;
    private MainForm main = null;

    /// <summary>
    /// The split button passed to the constructor; its DropDown is replaced by _toolControlHost.
    /// </summary>
    private System.Windows.Forms.ToolStripSplitButton _button;
    private PopupControlHost _toolControlHost;

    /// <summary>
    /// Border color used by OnPaint for both outline passes.
    /// </summary>
    private Color _borderColor = Color.FromArgb(23, 169, 254);

    /// <summary>
    /// The seven preset width buttons, created in the constructor rather than in
    /// InitializeComponent, all share radio1_CheckedChanged.
    /// </summary>
    private LineWidthRadioButton radio1;
    private LineWidthRadioButton radio3;
    private LineWidthRadioButton radio5;
    private LineWidthRadioButton radio9;
    private LineWidthRadioButton radio21;
    private LineWidthRadioButton radio45;
    private LineWidthRadioButton radio100;

    public MainForm mainForm
    {
      get
      {
        return this.main;
      }
      set
      {
        // Each assignment adds one more Click subscription when _button is set, because no handler
        // is removed first.
        this.main = value;

        if (this._button != null)
        {
          this._button.Click += new EventHandler(_button_Click);
        }
      }
    }

    /// <summary>
    /// Setting the value only stores it; the shape and layout follow it the next time CreateRegion
    /// or ShowAdvanced runs.
    /// </summary>
    public DockStyle Dock
    {
      get
      {
        return this._dock;
      }

      set
      {
        if (this._dock != value)
        {
          this._dock = value;
        }
      }
    }

    public ColorControl(System.Windows.Forms.ToolStripSplitButton button)
    {
      InitializeComponent();

      // Widths 1, 3, 5, 9, 21, 45 and 100 each get a 24x40 button, added in that order so the flow
      // panel shows them left to right; 1 and 100 also match the track bar's Minimum and Maximum.
      this.flowLayoutPanel_Width.Padding = new Padding(0);
      Size radioSize = new Size(24, 40);
      this.radio1 = new LineWidthRadioButton(radioSize, 1, "1");
      this.flowLayoutPanel_Width.Controls.Add(this.radio1);
      this.radio3 = new LineWidthRadioButton(radioSize, 3, "3");
      this.flowLayoutPanel_Width.Controls.Add(this.radio3);
      this.radio5 = new LineWidthRadioButton(radioSize, 5, "5");
      this.flowLayoutPanel_Width.Controls.Add(this.radio5);
      this.radio9 = new LineWidthRadioButton(radioSize, 9, "9");
      this.flowLayoutPanel_Width.Controls.Add(this.radio9);
      this.radio21 = new LineWidthRadioButton(radioSize, 21, "21");
      this.flowLayoutPanel_Width.Controls.Add(this.radio21);
      this.radio45 = new LineWidthRadioButton(radioSize, 45, "45");
      this.flowLayoutPanel_Width.Controls.Add(this.radio45);
      this.radio100 = new LineWidthRadioButton(radioSize, 100, "100");
      this.flowLayoutPanel_Width.Controls.Add(this.radio100);

      // Takes effect only when the strip uses table layout; InitializeComponent sets a flow layout
      // style.
      if (this.toolStrip_Colors.LayoutSettings is TableLayoutSettings)
      {
        (this.toolStrip_Colors.LayoutSettings as TableLayoutSettings).ColumnCount = 5;
      }

      // Gives the control its notched outline before the popup host wraps it.
      this.CreateRegion();

      // The host carries this control as the split button's dropdown.
      this._toolControlHost = new PopupControlHost(this);
      this._button = button;
      this._button.DropDown = this._toolControlHost;

      // Subscribed only after _toolControlHost exists, because ColorControl_SizeChanged calls into
      // it.
      this.SizeChanged += new EventHandler(ColorControl_SizeChanged);

      this._toolControlHost.ChangeRegion = true;
      this._toolControlHost.OpenFocused = true;

      // Lets the popup stay open while a width button is opening its context menu.
      this._toolControlHost.Closing += new ToolStripDropDownClosingEventHandler(_toolControlHost_Closing);

      // UserPaint lets OnPaint draw the custom border, and SupportsTransparentBackColor allows a
      // transparent BackColor.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);

      this.button1.FlatAppearance.BorderColor = Color.White;
      this.button1.FlatAppearance.MouseOverBackColor = ProfessionalColors.ButtonSelectedHighlight;
      this.button1.FlatAppearance.MouseDownBackColor = ProfessionalColors.ButtonPressedHighlight;

      this.radio1.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      this.radio3.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      this.radio5.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      this.radio9.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      this.radio21.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      this.radio45.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      this.radio100.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

      Rectangle client = this.ClientRectangle;
      // The second outline is drawn one pixel narrower and shorter: the full-size path's right and
      // bottom edges fall on the last pixel column and row or beyond them, where the region clips,
      // and the smaller pass brings those edges inside the visible area.
      client.Width -= 1;
      client.Height -= 1;

      using (Pen pen = new Pen(this._borderColor))
      {
        using (GraphicsPath path = this.CreatePath(this.ClientRectangle))
        {
          e.Graphics.DrawPath(pen, path);
        }

        using (GraphicsPath path = this.CreatePath(client))
        {
          e.Graphics.DrawPath(pen, path);
        }
      }
    }

    /// <summary>
    /// Rebuilds the clipping region from the current ClientRectangle and Dock, disposing the
    /// previous Region first; it runs from the constructor, from ShowAdvanced and on every size
    /// change.
    /// </summary>
    private void CreateRegion()
    {
      using (GraphicsPath path = this.CreatePath(this.ClientRectangle))
      {
        if (this.Region != null)
        {
          this.Region.Dispose();
        }

        this.Region = new Region(path);
      }
    }

    /// <summary>
    /// Traces a rounded rectangle with 8x8 corner arcs (radius 4) plus a triangular notch, roughly
    /// 10 pixels deep and 20 pixels long, on the Dock side. For any other Dock value no figure is
    /// added. The caller owns and disposes the returned path.
    /// </summary>
    private GraphicsPath CreatePath(Rectangle rect)
    {
      GraphicsPath path = new GraphicsPath();

      if (this._dock == DockStyle.Left)
      {
        // Left: the notch runs from (x+8, y+27) out to its tip at (x+1, y+17) and back to (x+8,
        // y+7), so the body starts 8 pixels in. For a 162x104 client the body spans x 8 to 162 and
        // the tip sits at (1, 17).
        path.AddLines(new Point[] { new Point(rect.X + 8, rect.Y + 27), new Point(rect.X + 1, rect.Y + 17), new Point(rect.X + 8, rect.Y + 7) });
        path.AddArc(rect.X + 8, rect.Y, 8, 8, 180, 90);
        path.AddArc(rect.Right - 8, rect.Y, 8, 8, 270, 90);
        path.AddArc(rect.Right - 8, rect.Bottom - 8, 8, 8, 0, 90);
        path.AddArc(rect.X + 8, rect.Bottom - 8, 8, 8, 90, 90);
      }
      else if (this._dock == DockStyle.Right)
      {
        // Right: the body ends at Right-8, so its right-hand arcs start at Right-16, and the notch
        // tip is at (Right-1, y+17). A compact width of 166 therefore leaves a 158-pixel body,
        // matching the color strip's width.
        path.AddArc(rect.X, rect.Y, 8, 8, 180, 90);
        path.AddArc(rect.Right - 16, rect.Y, 8, 8, 270, 90);
        path.AddLines(new Point[] { new Point(rect.Right - 8, rect.Y + 7), new Point(rect.Right - 1, rect.Y + 17), new Point(rect.Right - 8, rect.Y + 27) });
        path.AddArc(rect.Right - 16, rect.Bottom - 8, 8, 8, 0, 90);
        path.AddArc(rect.X, rect.Bottom - 8, 8, 8, 90, 90);
      }
      else if (this._dock == DockStyle.Top)
      {
        // Top: the body starts at y+8 and the notch rises to a tip at (x+17, y+1) near the left
        // end of the top edge.
        path.AddArc(rect.X, rect.Y + 8, 8, 8, 180, 90);
        path.AddLines(new Point[] { new Point(rect.X + 7, rect.Y + 8), new Point(rect.X + 17, rect.Y + 1), new Point(rect.X + 27, rect.Y + 8) });
        path.AddArc(rect.Right - 8, rect.Y + 8, 8, 8, 270, 90);
        path.AddArc(rect.Right - 8, rect.Bottom - 8, 8, 8, 0, 90);
        path.AddArc(rect.X, rect.Bottom - 8, 8, 8, 90, 90);
      }
      else if (this._dock == DockStyle.Bottom)
      {
        // Bottom: the body ends at Bottom-8 and the notch points down to (x+17, Bottom-1); points
        // are added right to left so the outline keeps going the same way around.
        path.AddArc(rect.X, rect.Y, 8, 8, 180, 90);
        path.AddArc(rect.Right - 8, rect.Y, 8, 8, 270, 90);
        path.AddArc(rect.Right - 8, rect.Bottom - 16, 8, 8, 0, 90);
        path.AddLines(new Point[] { new Point(rect.X + 27, rect.Bottom - 8), new Point(rect.X + 17, rect.Bottom - 1), new Point(rect.X + 7, rect.Bottom - 8) });
        path.AddArc(rect.X, rect.Bottom - 16, 8, 8, 90, 90);
      }

      path.CloseFigure();

      return path;
    }

    private void _button_Click(object sender, EventArgs e)
    {
    }

    public ToolStrip ToolColorStrip
    {
      get
      {
        return this.toolStrip_Colors;
      }
    }

    /// <summary>
    /// Sets the group from a code: 0 Stroke, 1 Fill, 2 Stroke_Fill, and any other value acts like 0
    /// (UpdateFill(7) checks Stroke). Handlers are detached first and reattached afterwards, so
    /// these assignments do not reach radioButton_Stroke_CheckedChanged.
    /// </summary>
    public void UpdateFill(int fill)
    {
      this.radioButton_Stroke.CheckedChanged -= new EventHandler(this.radioButton_Stroke_CheckedChanged);
      this.radioButton_Fill.CheckedChanged -= new EventHandler(this.radioButton_Stroke_CheckedChanged);
      this.radioButton_Stroke_Fill.CheckedChanged -= new EventHandler(this.radioButton_Stroke_CheckedChanged);

      switch (fill)
      {
        case 0:
          {
            this.radioButton_Stroke.Checked = true;
            this.radioButton_Fill.Checked = false;
            this.radioButton_Stroke_Fill.Checked = false;
          }
          break;
        case 1:
          {
            this.radioButton_Stroke.Checked = false;
            this.radioButton_Fill.Checked = true;
            this.radioButton_Stroke_Fill.Checked = false;
          }
          break;
        case 2:
          {
            this.radioButton_Stroke.Checked = false;
            this.radioButton_Fill.Checked = false;
            this.radioButton_Stroke_Fill.Checked = true;
          }
          break;
        default:
          {
            this.radioButton_Stroke.Checked = true;
            this.radioButton_Fill.Checked = false;
            this.radioButton_Stroke_Fill.Checked = false;
          }
          break;
      }

      this.radioButton_Stroke.CheckedChanged += new EventHandler(this.radioButton_Stroke_CheckedChanged);
      this.radioButton_Fill.CheckedChanged += new EventHandler(this.radioButton_Stroke_CheckedChanged);
      this.radioButton_Stroke_Fill.CheckedChanged += new EventHandler(this.radioButton_Stroke_CheckedChanged);
    }

    /// <summary>
    /// Same pattern for the second group: 0 Normal, 1 Emboss, 2 Transparent, any other value
    /// Normal, with radioButton_Normal_CheckedChanged detached while the values are set.
    /// </summary>
    public void UpdateStroke(int stroke)
    {
      this.radioButton_Normal.CheckedChanged -= new EventHandler(this.radioButton_Normal_CheckedChanged);
      this.radioButton_Emboss.CheckedChanged -= new EventHandler(this.radioButton_Normal_CheckedChanged);
      this.radioButton_Transparent.CheckedChanged -= new EventHandler(this.radioButton_Normal_CheckedChanged);

      switch (stroke)
      {
        case 0:
          {
            this.radioButton_Normal.Checked = true;
            this.radioButton_Emboss.Checked = false;
            this.radioButton_Transparent.Checked = false;
          }
          break;
        case 1:
          {
            this.radioButton_Normal.Checked = false;
            this.radioButton_Emboss.Checked = true;
            this.radioButton_Transparent.Checked = false;
          }
          break;
        case 2:
          {
            this.radioButton_Normal.Checked = false;
            this.radioButton_Emboss.Checked = false;
            this.radioButton_Transparent.Checked = true;
          }
          break;
        default:
          {
            this.radioButton_Normal.Checked = true;
            this.radioButton_Emboss.Checked = false;
            this.radioButton_Transparent.Checked = false;
          }
          break;
      }

      this.radioButton_Normal.CheckedChanged += new EventHandler(this.radioButton_Normal_CheckedChanged);
      this.radioButton_Emboss.CheckedChanged += new EventHandler(this.radioButton_Normal_CheckedChanged);
      this.radioButton_Transparent.CheckedChanged += new EventHandler(this.radioButton_Normal_CheckedChanged);
    }

    private void radioButton_Stroke_CheckedChanged(object sender, EventArgs e)
    {
      // Unchecking a button also raises CheckedChanged; this test lets only the button that became
      // checked through.
      if (sender is RadioButton && (sender as RadioButton).Checked)
      {
        if (this.radioButton_Stroke.Checked)
        {
        }
        else if (this.radioButton_Fill.Checked)
        {
        }
        else if (this.radioButton_Stroke_Fill.Checked)
        {
        }
      }
    }

    private void radioButton_Normal_CheckedChanged(object sender, EventArgs e)
    {
      if (sender is RadioButton && (sender as RadioButton).Checked)
      {
        if (this.radioButton_Normal.Checked)
        {
        }
        else if (this.radioButton_Emboss.Checked)
        {
        }
        else if (this.radioButton_Transparent.Checked)
        {
        }
      }
    }

    private void toolStrip_Colors_Paint(object sender, PaintEventArgs e)
    {
      // In Professional render mode this limits later drawing on this Graphics to a rectangle two
      // pixels narrower and shorter than the strip.
      if (this.toolStrip_Colors.RenderMode == ToolStripRenderMode.Professional)
      {
        Rectangle rect = new Rectangle(0, 0, this.toolStrip_Colors.Width - 2, this.toolStrip_Colors.Height - 2);
        e.Graphics.SetClip(rect);
      }
    }

    private void ColorControl_Load(object sender, EventArgs e)
    {
      // Applies the layout for the starting mode, which is compact because _bAdvanced starts
      // false.
      this.ShowAdvanced();
    }

    /// <summary>
    /// Hover feedback: a 1-pixel highlight border on enter, removed and reset to white on leave.
    /// </summary>
    private void button1_MouseEnter(object sender, EventArgs e)
    {
      if (sender is Button)
      {
        (sender as Button).FlatAppearance.BorderColor = ProfessionalColors.ButtonSelectedHighlightBorder;
        this.button1.FlatAppearance.BorderSize = 1;
      }
    }

    private void button1_MouseLeave(object sender, EventArgs e)
    {
      if (sender is Button)
      {
        (sender as Button).FlatAppearance.BorderColor = Color.White;
        this.button1.FlatAppearance.BorderSize = 0;
      }
    }

    /// <summary>
    /// Lays out the current mode for the current Dock and then rebuilds the region. Because button1
    /// moves, a cursor over it is carried along: its offset inside the button is kept and
    /// re-applied at the new position.
    /// </summary>
    public void ShowAdvanced()
    {
      // Screen position, taken before any bounds change.
      Point pt = System.Windows.Forms.Cursor.Position;

      bool bInside = false;

      if (this._bAdvanced)
      {
        if (this.Dock == DockStyle.Left)
        {
          // Advanced layout: the color strip shrinks to 100 wide, and groupBox3, 2 pixels wide at
          // x 118, acts as a vertical divider between the strip and the width and style controls.
          // Top uses a taller control (160) and shifts the right-hand controls down by 7 to 10
          // pixels to clear the top notch.
          this.SetBounds(0, 0, 327, 152);
          this.toolStrip_Colors.SetBounds(0, 0, 100, 148);

          this.groupBox3.Location = new Point(118, 6);
          this.groupBox3.Size = new Size(2, 138);
          this.flowLayoutPanel_Width.Location = new Point(126, 10);
          this.trackBar_Width.Location = new Point(129, 33);
          this.panel1.Location = new Point(122, 68);
          this.panel2.Location = new Point(222, 68);
          this.groupBox2.Location = new Point(217, 67);
        }
        else if (this.Dock == DockStyle.Top)
        {
          this.SetBounds(0, 0, 317, 160);
          this.toolStrip_Colors.SetBounds(0, 0, 100, 148);

          this.groupBox3.Location = new Point(118, 16);
          this.groupBox3.Size = new Size(2, 133);
          this.flowLayoutPanel_Width.Location = new Point(126, 17);
          this.trackBar_Width.Location = new Point(129, 40);
          this.panel1.Location = new Point(122, 75);
          this.panel2.Location = new Point(222, 75);
          this.groupBox2.Location = new Point(217, 74);
        }
        else if (this.Dock == DockStyle.Right)
        {
          this.SetBounds(0, 0, 327, 152);
          this.toolStrip_Colors.SetBounds(0, 0, 100, 148);

          this.groupBox3.Location = new Point(118, 6);
          this.groupBox3.Size = new Size(2, 138);
          this.flowLayoutPanel_Width.Location = new Point(126, 10);
          this.trackBar_Width.Location = new Point(129, 33);
          this.panel1.Location = new Point(122, 68);
          this.panel2.Location = new Point(222, 68);
          this.groupBox2.Location = new Point(217, 67);
        }
        else if (this.Dock == DockStyle.Bottom)
        {
          this.SetBounds(0, 0, 317, 160);
          this.toolStrip_Colors.SetBounds(0, 0, 100, 148);

          this.groupBox3.Location = new Point(118, 6);
          this.groupBox3.Size = new Size(2, 133);
          this.flowLayoutPanel_Width.Location = new Point(126, 10);
          this.trackBar_Width.Location = new Point(129, 33);
          this.panel1.Location = new Point(122, 68);
          this.panel2.Location = new Point(222, 68);
          this.groupBox2.Location = new Point(217, 67);
        }

        this.groupBox3.Visible = true;
        this.panel2.Visible = true;
        this.panel1.Visible = true;
        this.flowLayoutPanel_Width.Visible = true;
        this.trackBar_Width.Visible = true;
        this.groupBox1.Visible = true;

        this.button1.Text = "<";

        // Converts against the button's old location, before it moves.
        pt = this.button1.PointToClient(pt);

        Rectangle rect = this.button1.ClientRectangle;

        if (rect.Contains(pt))
        {
          bInside = true;
        }

        // Places button1 just left of the divider, vertically centered: with the Left height of
        // 152 and a button 30 high, y is 76 - 15 = 61.
        this.button1.Location = new Point(this.groupBox3.Left - 1 - this.button1.Width, this.Height / 2 - this.button1.Height / 2);

        // Maps the same client offset back to the screen from the button's new location, so a
        // cursor at (5, 6) inside the old button ends up at (5, 6) inside the moved one.
        pt = this.button1.PointToScreen(pt);

        this.CreateRegion();
      }
      else
      {
        if (this.Dock == DockStyle.Left)
        {
          // Compact layout: only the 158x100 color strip is kept, with extra width for a Left or
          // Right notch (162 and 166) or extra height for a Top or Bottom notch (112).
          this.SetBounds(0, 0, 162, 104);
          this.toolStrip_Colors.SetBounds(0, 0, 158, 100);
        }
        else if (this.Dock == DockStyle.Top)
        {
          this.SetBounds(0, 0, 158, 112);
          this.toolStrip_Colors.SetBounds(0, 0, 158, 100);
        }
        else if (this.Dock == DockStyle.Right)
        {
          this.SetBounds(0, 0, 166, 104);
          this.toolStrip_Colors.SetBounds(0, 0, 158, 100);
        }
        else if (this.Dock == DockStyle.Bottom)
        {
          this.SetBounds(0, 0, 158, 112);
          this.toolStrip_Colors.SetBounds(0, 0, 158, 100);
        }

        this.groupBox3.Visible = false;
        this.panel1.Visible = false;
        this.panel2.Visible = false;
        this.trackBar_Width.Visible = false;
        this.groupBox1.Visible = false;
        this.flowLayoutPanel_Width.Visible = false;

        this.button1.Text = ">";

        pt = this.button1.PointToClient(pt);

        Rectangle rect = this.button1.ClientRectangle;

        if (rect.Contains(pt))
        {
          bInside = true;
        }

        // SetBounds put the control at (0, 0), so Right equals Width. The button sits 2 pixels
        // from the right edge, or 12 pixels with Dock Right so it stays clear of the notch.
        this.button1.Location = new Point(this.Dock != DockStyle.Right ? this.Right - 2 - this.button1.Width : this.Right - 12 - this.button1.Width, this.Height / 2 - this.button1.Height / 2);

        pt = this.button1.PointToScreen(pt);

        this.CreateRegion();
      }

      // The cursor is moved only if it was over button1 before the move.
      if (bInside)
      {
        System.Windows.Forms.Cursor.Position = pt;
      }
    }

    /// <summary>
    /// Toggles the mode and applies it. With Bottom or Right docks the popup is closed and reopened
    /// so it is placed again for its new size; since that moves the control on screen, the cursor
    /// is then put on the center of button1. For bounds (100, 60, 16, 32) that is client point
    /// (108, 76), converted to screen coordinates.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      this._bAdvanced = !this._bAdvanced;

      this.ShowAdvanced();

      if (this._bAdvanced)
      {
        if (this.Dock == DockStyle.Bottom || this.Dock == DockStyle.Right)
        {
          this._button.HideDropDown();
          this._button.ShowDropDown();

          Rectangle rect = this.button1.Bounds;

          Point pt = new Point(rect.X + this.button1.Width / 2, this.button1.Bounds.Y + this.button1.Height / 2);
          pt = this.PointToScreen(pt);

          System.Windows.Forms.Cursor.Position = pt;
        }
      }
      else
      {
        if (this.Dock == DockStyle.Bottom || this.Dock == DockStyle.Right)
        {
          this._button.HideDropDown();
          this._button.ShowDropDown();

          Rectangle rect = this.button1.Bounds;

          Point pt = new Point(rect.X + this.button1.Width / 2, this.button1.Bounds.Y + this.button1.Height / 2);
          pt = this.PointToScreen(pt);

          System.Windows.Forms.Cursor.Position = pt;
        }
      }
    }

    /// <summary>
    /// A new size needs a new outline, and the host is notified so it can follow the control's new
    /// size.
    /// </summary>
    private void ColorControl_SizeChanged(object sender, EventArgs e)
    {
      this.CreateRegion();

      this._toolControlHost.ControlSizeChanged();
    }

    /// <summary>
    /// Passes the current color to each preset width button.
    /// </summary>
    public void UpdateColor(Color color)
    {
      this.radio1.UpdateColor(color);
      this.radio3.UpdateColor(color);
      this.radio5.UpdateColor(color);
      this.radio9.UpdateColor(color);
      this.radio21.UpdateColor(color);
      this.radio45.UpdateColor(color);
      this.radio100.UpdateColor(color);
    }

    public void UpdateLineWidth(float width)
    {
      // The cast truncates, so a width of 2.7 puts the track bar at 2, while the preset buttons
      // receive the float unchanged.
      this.trackBar_Width.Value = (int)width;

      this.radio1.UpdateLineWidth(width);
      this.radio3.UpdateLineWidth(width);
      this.radio5.UpdateLineWidth(width);
      this.radio9.UpdateLineWidth(width);
      this.radio21.UpdateLineWidth(width);
      this.radio45.UpdateLineWidth(width);
      this.radio100.UpdateLineWidth(width);
    }

    private void trackBar_Width_ValueChanged(object sender, EventArgs e)
    {
      this.trackBar_Width.ValueChanged -= new EventHandler(this.trackBar_Width_ValueChanged);

      this.trackBar_Width.ValueChanged += new EventHandler(this.trackBar_Width_ValueChanged);
    }

    /// <summary>
    /// Shared by all seven width buttons. Every subscription is removed while it reads which button
    /// is checked and restored at the end, so checked-state changes made in between do not re-enter
    /// this handler.
    /// </summary>
    private void radio1_CheckedChanged(object sender, EventArgs e)
    {
      if (sender is LineWidthRadioButton && (sender as LineWidthRadioButton).Checked)
      {
        this.radio1.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);
        this.radio3.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);
        this.radio5.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);
        this.radio9.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);
        this.radio21.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);
        this.radio45.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);
        this.radio100.CheckedChanged -= new EventHandler(this.radio1_CheckedChanged);

        if (this.radio1.Checked)
        {
          float width = this.radio1.LineWidth;
        }
        else if (this.radio3.Checked)
        {
          float width = this.radio3.LineWidth;
        }
        else if (this.radio5.Checked)
        {
          float width = this.radio5.LineWidth;
        }
        else if (this.radio9.Checked)
        {
          float width = this.radio9.LineWidth;
        }
        else if (this.radio21.Checked)
        {
          float width = this.radio21.LineWidth;
        }
        else if (this.radio45.Checked)
        {
          float width = this.radio45.LineWidth;
        }
        else if (this.radio100.Checked)
        {
          float width = this.radio100.LineWidth;
        }

        this.radio1.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
        this.radio3.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
        this.radio5.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
        this.radio9.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
        this.radio21.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
        this.radio45.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
        this.radio100.CheckedChanged += new EventHandler(this.radio1_CheckedChanged);
      }
    }

    /// <summary>
    /// Cancels the popup's closing while any of the seven width buttons has bOpenningContextMenu
    /// set; the first match found stops the check.
    /// </summary>
    private void _toolControlHost_Closing(object sender, ToolStripDropDownClosingEventArgs e)
    {
      if (this.radio1.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }

      if (this.radio100.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }

      if (this.radio21.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }

      if (this.radio3.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }

      if (this.radio45.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }

      if (this.radio5.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }

      if (this.radio9.bOpenningContextMenu == true)
      {
        e.Cancel = true;
        return;
      }
    }

    /// <summary>
    /// Reloads the localized text for the radio buttons, button1 and the track bar, plus button1's
    /// tooltip, from this type's resources.
    /// </summary>
    public void CultureChanged()
    {
      System.ComponentModel.ComponentResourceManager ResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ColorControl));

      ResourceManager.ApplyResources(this.radioButton_Emboss, "radioButton_Emboss");
      ResourceManager.ApplyResources(this.radioButton_Fill, "radioButton_Fill");
      ResourceManager.ApplyResources(this.radioButton_Normal, "radioButton_Normal");
      ResourceManager.ApplyResources(this.radioButton_Stroke, "radioButton_Stroke");
      ResourceManager.ApplyResources(this.radioButton_Stroke_Fill, "radioButton_Stroke_Fill");
      ResourceManager.ApplyResources(this.radioButton_Transparent, "radioButton_Transparent");
      ResourceManager.ApplyResources(this.button1, "button1");
      ResourceManager.ApplyResources(this.trackBar_Width, "trackBar_Width");

      this.toolTip_Color.SetToolTip(this.button1, ResourceManager.GetString("button1.ToolTip"));

      // ApplyResources can also restore sizes and locations stored in the resources, so the layout
      // for the current mode is applied again.
      this.ShowAdvanced();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container owns toolTip_Color; the child controls are disposed through the
      // base class.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorControl));
      TrackBarColorTable colorTable1 = new TrackBarColorTable();
      this.toolStrip_Colors = new System.Windows.Forms.ToolStrip();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.radioButton_Normal = new DrawTools.CustomControl.RadioButtonEx();
      this.radioButton_Emboss = new DrawTools.CustomControl.RadioButtonEx();
      this.radioButton_Transparent = new DrawTools.CustomControl.RadioButtonEx();
      this.panel2 = new System.Windows.Forms.Panel();
      this.radioButton_Stroke = new DrawTools.CustomControl.RadioButtonEx();
      this.radioButton_Fill = new DrawTools.CustomControl.RadioButtonEx();
      this.radioButton_Stroke_Fill = new DrawTools.CustomControl.RadioButtonEx();
      this.button1 = new System.Windows.Forms.Button();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.toolTip_Color = new System.Windows.Forms.ToolTip(this.components);
      this.trackBar_Width = new DrawTools.CustomControl.TrackBarEx();
      this.flowLayoutPanel_Width = new System.Windows.Forms.FlowLayoutPanel();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Width)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip_Colors
      // 
      resources.ApplyResources(this.toolStrip_Colors, "toolStrip_Colors");
      this.toolStrip_Colors.BackColor = System.Drawing.Color.Transparent;
      this.toolStrip_Colors.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
      this.toolStrip_Colors.Name = "toolStrip_Colors";
      this.toolStrip_Colors.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.toolStrip_Colors.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Colors_Paint);
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // groupBox2
      // 
      this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.radioButton_Normal);
      this.panel1.Controls.Add(this.radioButton_Emboss);
      this.panel1.Controls.Add(this.radioButton_Transparent);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // radioButton_Normal
      // 
      resources.ApplyResources(this.radioButton_Normal, "radioButton_Normal");
      this.radioButton_Normal.BackColor = System.Drawing.Color.Transparent;
      this.radioButton_Normal.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(134)))), ((int)(((byte)(184)))));
      this.radioButton_Normal.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
      this.radioButton_Normal.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
      this.radioButton_Normal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
      this.radioButton_Normal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
      this.radioButton_Normal.Name = "radioButton_Normal";
      this.radioButton_Normal.TabStop = true;
      this.radioButton_Normal.UseVisualStyleBackColor = false;
      this.radioButton_Normal.CheckedChanged += new System.EventHandler(this.radioButton_Normal_CheckedChanged);
      // 
      // radioButton_Emboss
      // 
      resources.ApplyResources(this.radioButton_Emboss, "radioButton_Emboss");
      this.radioButton_Emboss.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(134)))), ((int)(((byte)(184)))));
      this.radioButton_Emboss.Name = "radioButton_Emboss";
      this.radioButton_Emboss.TabStop = true;
      this.radioButton_Emboss.UseVisualStyleBackColor = true;
      this.radioButton_Emboss.CheckedChanged += new System.EventHandler(this.radioButton_Normal_CheckedChanged);
      // 
      // radioButton_Transparent
      // 
      resources.ApplyResources(this.radioButton_Transparent, "radioButton_Transparent");
      this.radioButton_Transparent.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(134)))), ((int)(((byte)(184)))));
      this.radioButton_Transparent.Name = "radioButton_Transparent";
      this.radioButton_Transparent.TabStop = true;
      this.radioButton_Transparent.UseVisualStyleBackColor = true;
      this.radioButton_Transparent.CheckedChanged += new System.EventHandler(this.radioButton_Normal_CheckedChanged);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.radioButton_Stroke);
      this.panel2.Controls.Add(this.radioButton_Fill);
      this.panel2.Controls.Add(this.radioButton_Stroke_Fill);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // radioButton_Stroke
      // 
      resources.ApplyResources(this.radioButton_Stroke, "radioButton_Stroke");
      this.radioButton_Stroke.BaseColor = System.Drawing.Color.DeepSkyBlue;
      this.radioButton_Stroke.Name = "radioButton_Stroke";
      this.radioButton_Stroke.TabStop = true;
      this.radioButton_Stroke.UseVisualStyleBackColor = true;
      this.radioButton_Stroke.CheckedChanged += new System.EventHandler(this.radioButton_Stroke_CheckedChanged);
      // 
      // radioButton_Fill
      // 
      resources.ApplyResources(this.radioButton_Fill, "radioButton_Fill");
      this.radioButton_Fill.BaseColor = System.Drawing.Color.DeepSkyBlue;
      this.radioButton_Fill.Name = "radioButton_Fill";
      this.radioButton_Fill.TabStop = true;
      this.radioButton_Fill.UseVisualStyleBackColor = true;
      this.radioButton_Fill.CheckedChanged += new System.EventHandler(this.radioButton_Stroke_CheckedChanged);
      // 
      // radioButton_Stroke_Fill
      // 
      resources.ApplyResources(this.radioButton_Stroke_Fill, "radioButton_Stroke_Fill");
      this.radioButton_Stroke_Fill.BaseColor = System.Drawing.Color.DeepSkyBlue;
      this.radioButton_Stroke_Fill.Name = "radioButton_Stroke_Fill";
      this.radioButton_Stroke_Fill.TabStop = true;
      this.radioButton_Stroke_Fill.UseVisualStyleBackColor = true;
      this.radioButton_Stroke_Fill.CheckedChanged += new System.EventHandler(this.radioButton_Stroke_CheckedChanged);
      // 
      // button1
      // 
      this.button1.BackColor = System.Drawing.Color.Transparent;
      this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
      resources.ApplyResources(this.button1, "button1");
      this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.button1.Name = "button1";
      this.toolTip_Color.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
      this.button1.UseVisualStyleBackColor = false;
      this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
      // 
      // groupBox3
      // 
      this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // trackBar_Width
      // 
      resources.ApplyResources(this.trackBar_Width, "trackBar_Width");
      this.trackBar_Width.ColorTable = colorTable1;
      this.trackBar_Width.IsSmallSize = true;
      this.trackBar_Width.Maximum = 100;
      this.trackBar_Width.Minimum = 1;
      this.trackBar_Width.Name = "trackBar_Width";
      this.trackBar_Width.TickFrequency = 100;
      this.trackBar_Width.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      this.toolTip_Color.SetToolTip(this.trackBar_Width, resources.GetString("trackBar_Width.ToolTip"));
      this.trackBar_Width.Value = 1;
      this.trackBar_Width.ValueChanged += new System.EventHandler(this.trackBar_Width_ValueChanged);
      // 
      // flowLayoutPanel_Width
      // 
      resources.ApplyResources(this.flowLayoutPanel_Width, "flowLayoutPanel_Width");
      this.flowLayoutPanel_Width.Name = "flowLayoutPanel_Width";
      // 
      // ColorControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.flowLayoutPanel_Width);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.trackBar_Width);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.toolStrip_Colors);
      this.Name = "ColorControl";
      this.Load += new System.EventHandler(this.ColorControl_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Width)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
