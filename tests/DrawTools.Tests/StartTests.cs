/*
 * Checks how the main form is put together after start-up. It checks that each split button's
 * drop-down hosts its own panel, that the drawing area fills the form, and that the first palette
 * tool is active, with its image and tooltip shown on the tool button.
 */
using System.Windows.Forms;
using DrawTools.CustomControl;
using Xunit;

namespace DrawTools.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormPutsEachPanelInItsSplitButtonAndHoldsTheDrawingArea()
        {
            using (MainForm form = Ui.Start())
            {
                // Each row pairs a split button with the designer field of the panel that its
                // drop-down must host.
                string[,] pairs = { { "toolStripSplitButton_Tool", "toolControl" }, { "toolStripSplitButton_Color", "colorControl" }, { "toolStripSplitButton_Zoom", "zoomControl" } };
                for (int i = 0; i < pairs.GetLength(0); i++)
                {
                    // Each drop-down must be a PopupControlHost, and its first item must host that
                    // same panel instance.
                    PopupControlHost host = Assert.IsType<PopupControlHost>(Ui.Get<ToolStripSplitButton>(form, pairs[i, 0]).DropDown);
                    Assert.Same(Ui.Get<Control>(form, pairs[i, 1]), ((ToolStripControlHost)host.Items[0]).Control);
                }

                Assert.Equal("Share Screen", Ui.Get<ToolStripButton>(form, "toolStripButton_Share").Text);
                Assert.Same(form, form.drawArea.Parent);
                Assert.Equal(DockStyle.Fill, form.drawArea.Dock);

                // The palette's first tool is replayed onto the drawing area and shown on its button.
                Assert.Equal(DrawArea.DrawToolType.Polygon, form.drawArea.ActiveTool);
                // The first tool draws without filling.
                Assert.False(form.drawArea.DrawFilled);
                ToolStripButton free1 = Ui.Get<ToolStripButton>(Ui.Get<object>(form, "toolControl"), "toolStripButton_Free1");
                // The split button shows the very same Image object as the palette button, not a
                // copy.
                Assert.Same(free1.Image, Ui.Get<ToolStripSplitButton>(form, "toolStripSplitButton_Tool").Image);
                Assert.Equal(free1.ToolTipText, Ui.Get<ToolStripSplitButton>(form, "toolStripSplitButton_Tool").ToolTipText);
            }
        }
    }
}
