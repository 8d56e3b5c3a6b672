/*
 * Tests of the tool palette inside the main form's tool drop-down. A palette click goes through
 * Ui.Pick. The tests then read the drawing area's tool, fill flag and fill alpha, and the
 * palette's ActiveType and button states. They cover the suffix rules (1 for outline, 2 for half
 * alpha, 3 for opaque), what markers and the line do with the fill, repeated picks, replaying the
 * active tool and reloading the captions.
 */
using System.Windows.Forms;
using DrawTools.CustomControl;
using Xunit;

namespace DrawTools.Tests
{
    public class ToolControlTests
    {
        [Fact]
        public void PaletteClickSetsTheToolChecksTheButtonAndClosesTheDropDown()
        {
            using (MainForm form = Ui.Start())
            {
                ToolControl tools = Ui.Get<ToolControl>(form, "toolControl");
                ToolStripSplitButton split = Ui.Get<ToolStripSplitButton>(form, "toolStripSplitButton_Tool");
                ToolStripButton rect2 = Ui.Get<ToolStripButton>(tools, "toolStripButton_Rect2");
                split.ShowDropDown();
                Application.DoEvents();

                Ui.Pick(form, "toolStripButton_Rect2");

                Assert.Equal(DrawArea.DrawToolType.Rectangle, form.drawArea.ActiveTool);
                // Suffix 2 turns filling on with alpha 128.
                Assert.True(form.drawArea.DrawFilled);
                Assert.Equal(128, form.drawArea.FillColor.A);
                Assert.Equal(ToolControl.ToolType.ToolRect2, tools.ActiveType);
                Assert.True(rect2.Checked);
                // Only the picked button stays checked; the first tool's button is cleared.
                Assert.False(Ui.Get<ToolStripButton>(tools, "toolStripButton_Free1").Checked);
                Assert.Same(rect2.Image, split.Image);
                Assert.Equal(rect2.ToolTipText, split.ToolTipText);
                Assert.False(split.DropDown.Visible);
            }
        }

        [Fact]
        public void SuffixesSetTheFillAndTheMarkersKeepIt()
        {
            using (MainForm form = Ui.Start())
            {
                ToolControl tools = Ui.Get<ToolControl>(form, "toolControl");

                // Suffix 3 turns filling on with an opaque alpha of 255.
                Ui.Pick(form, "toolStripButton_Free3");
                Assert.True(form.drawArea.DrawFilled);
                Assert.Equal(255, form.drawArea.FillColor.A);
                Assert.Equal(ToolControl.ToolType.ToolBrush3, tools.ActiveType);

                // The outline tool turns filling off and leaves the alpha as it was.
                Ui.Pick(form, "toolStripButton_Free1");
                Assert.False(form.drawArea.DrawFilled);
                Assert.Equal(255, form.drawArea.FillColor.A);
                Assert.Equal(ToolControl.ToolType.ToolBrush1, tools.ActiveType);

                // Circle2 and Ellipse2 follow the same suffix rule as the rectangle: filled at
                // alpha 128.
                Ui.Pick(form, "toolStripButton_Circle2");
                Assert.Equal(DrawArea.DrawToolType.Circle, form.drawArea.ActiveTool);
                Assert.True(form.drawArea.DrawFilled);
                Assert.Equal(128, form.drawArea.FillColor.A);
                Assert.Equal(ToolControl.ToolType.ToolCircle2, tools.ActiveType);

                Ui.Pick(form, "toolStripButton_Ellipse2");
                Assert.Equal(DrawArea.DrawToolType.Ellipse, form.drawArea.ActiveTool);
                Assert.Equal(ToolControl.ToolType.ToolEllipse2, tools.ActiveType);

                // The marker leaves the fill flag and the alpha at what Ellipse2 set before it.
                Ui.Pick(form, "toolStripButton_True");
                Assert.Equal(DrawArea.DrawToolType.ImageOK, form.drawArea.ActiveTool);
                Assert.True(form.drawArea.DrawFilled);
                Assert.Equal(128, form.drawArea.FillColor.A);
                Assert.Equal(ToolControl.ToolType.ToolTrue, tools.ActiveType);

                // The line tool turns filling off.
                Ui.Pick(form, "toolStripButton_Line");
                Assert.False(form.drawArea.DrawFilled);
                Assert.Equal(ToolControl.ToolType.ToolLine, tools.ActiveType);

                Ui.Pick(form, "toolStripButton_False");
                Assert.Equal(DrawArea.DrawToolType.ImageCancel, form.drawArea.ActiveTool);
                Assert.Equal(ToolControl.ToolType.ToolFalse, tools.ActiveType);
            }
        }

        [Fact]
        public void PickingTheActiveToolAgainOnlyClosesTheDropDown()
        {
            using (MainForm form = Ui.Start())
            {
                ToolControl tools = Ui.Get<ToolControl>(form, "toolControl");
                ToolStripSplitButton split = Ui.Get<ToolStripSplitButton>(form, "toolStripSplitButton_Tool");
                // Rect1 is made active before the counter is attached, so only the repeated pick
                // can be counted.
                Ui.Pick(form, "toolStripButton_Rect1");
                int changes = 0;
                tools.OnActiveToolChanged += delegate { changes++; };

                split.ShowDropDown();
                Application.DoEvents();
                Ui.Pick(form, "toolStripButton_Rect1");

                // Picking the active tool again raises no change event, but it still closes the
                // drop-down.
                Assert.Equal(0, changes);
                Assert.False(split.DropDown.Visible);
                Assert.Equal(ToolControl.ToolType.ToolRect1, tools.ActiveType);
            }
        }

        [Fact]
        public void ActiveToolReplaysTheTypeAndCultureChangedReappliesTheCaptions()
        {
            using (MainForm form = Ui.Start())
            {
                ToolControl tools = Ui.Get<ToolControl>(form, "toolControl");
                Ui.Pick(form, "toolStripButton_Rect3");
                // The drawing area is changed without going through the palette, so it no longer
                // matches the palette's active type.
                form.drawArea.ActiveTool = DrawArea.DrawToolType.Line;
                form.drawArea.DrawFilled = false;

                // ActiveTool pushes the palette's stored type onto the drawing area again: Rect3
                // gives a filled Rectangle.
                tools.ActiveTool();

                Assert.Equal(DrawArea.DrawToolType.Rectangle, form.drawArea.ActiveTool);
                Assert.True(form.drawArea.DrawFilled);

                ToolStripButton line = Ui.Get<ToolStripButton>(tools, "toolStripButton_Line");
                string caption = line.ToolTipText;
                // The caption is cleared so that its return can only come from CultureChanged
                // reloading the resources.
                line.ToolTipText = "";
                tools.CultureChanged();
                Assert.Equal(caption, line.ToolTipText);
            }
        }
    }
}
