using System;
using System.Windows.Forms;
using DrawTools.CustomControl;

namespace DrawTools
{
    /// <summary>
    /// The main window: a tool strip with the tool, colour and zoom drop-downs and Share Screen,
    /// and the drawing area below it.
    /// </summary>
    public class MainForm : Form
    {
        public DrawArea drawArea;
        private ToolStrip toolStrip;
        private ToolStripSplitButton toolStripSplitButton_Tool;
        private ToolStripSplitButton toolStripSplitButton_Color;
        private ToolStripSplitButton toolStripSplitButton_Zoom;
        private ToolStripButton toolStripButton_Share;

        private ToolControl toolControl;
        private ColorControl colorControl;
        private ZoomControl zoomControl;

        public MainForm()
        {
            InitializeComponent();

            this.toolControl = new ToolControl(this.toolStripSplitButton_Tool);
            this.toolControl.mainForm = this;
            this.colorControl = new ColorControl(this.toolStripSplitButton_Color);
            this.colorControl.mainForm = this;
            this.zoomControl = new ZoomControl(this.toolStripSplitButton_Zoom);

            // The palette starts on its first tool, whose change raises nothing, so the split
            // button takes that tool's image and tooltip here.
            ToolStripItem first = this.toolControl.GetToolStrip().Items[0];
            this.toolStripSplitButton_Tool.Image = first.Image;
            this.toolStripSplitButton_Tool.ToolTipText = first.ToolTipText;

            this.toolControl.ActiveTool();
        }

        /// <summary>
        /// Ends what the current tool has in progress on the drawing area.
        /// </summary>
        public void ResetActiveTool()
        {
            this.drawArea.ResetActiveTool();
        }

        /// <summary>
        /// The palette follows the drawing area's tool and fill: suffix 1 unfilled, 2 filled under
        /// full opacity, 3 filled solid.
        /// </summary>
        public void SetStateOfControls()
        {
            int fill = !this.drawArea.DrawFilled ? 0 : (this.drawArea.FillColor.A < 255 ? 1 : 2);

            switch (this.drawArea.ActiveTool)
            {
                case DrawArea.DrawToolType.Polygon:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolBrush1 + fill;
                    break;
                case DrawArea.DrawToolType.Rectangle:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolRect1 + fill;
                    break;
                case DrawArea.DrawToolType.Circle:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolCircle1 + fill;
                    break;
                case DrawArea.DrawToolType.Ellipse:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolEllipse1 + fill;
                    break;
                case DrawArea.DrawToolType.Line:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolLine;
                    break;
                case DrawArea.DrawToolType.ImageOK:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolTrue;
                    break;
                case DrawArea.DrawToolType.ImageCancel:
                    this.toolControl.ActiveType = ToolControl.ToolType.ToolFalse;
                    break;
            }
        }

        private void toolStripButton_Share_Click(object sender, EventArgs e)
        {
            using (FormWindowSelector selector = new FormWindowSelector())
            {
                selector.AppSelected += new EventHandler(this.selector_AppSelected);
                selector.ShowDialog(this);
            }
        }

        private void selector_AppSelected(object sender, EventArgs e)
        {
            this.Text = "DrawTools - sharing " + ((FormWindowSelector)sender).hWndShared;
        }

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton_Tool = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSplitButton_Color = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSplitButton_Zoom = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripButton_Share = new System.Windows.Forms.ToolStripButton();
            this.drawArea = new DrawTools.DrawArea();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton_Tool,
            this.toolStripSplitButton_Color,
            this.toolStripSplitButton_Zoom,
            this.toolStripButton_Share});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripSplitButton_Tool
            // 
            this.toolStripSplitButton_Tool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Tool.Name = "toolStripSplitButton_Tool";
            // 
            // toolStripSplitButton_Color
            // 
            this.toolStripSplitButton_Color.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton_Color.Name = "toolStripSplitButton_Color";
            this.toolStripSplitButton_Color.Text = "Color";
            // 
            // toolStripSplitButton_Zoom
            // 
            this.toolStripSplitButton_Zoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Zoom.Image = global::DrawTools.Properties.Resources.zoom_main;
            this.toolStripSplitButton_Zoom.Name = "toolStripSplitButton_Zoom";
            this.toolStripSplitButton_Zoom.ToolTipText = "Zoom";
            // 
            // toolStripButton_Share
            // 
            this.toolStripButton_Share.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Share.Name = "toolStripButton_Share";
            this.toolStripButton_Share.Text = "Share Screen";
            this.toolStripButton_Share.Click += new System.EventHandler(this.toolStripButton_Share_Click);
            // 
            // drawArea
            // 
            this.drawArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawArea.Name = "drawArea";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.drawArea);
            this.Controls.Add(this.toolStrip);
            this.Name = "MainForm";
            this.Text = "DrawTools";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
