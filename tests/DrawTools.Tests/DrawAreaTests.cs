/*
 * Pixel-level tests of the drawing area. Each test picks a tool through the palette or sets it
 * directly, then plays a mouse drag through Ui.Drag. It then snapshots the area and compares
 * single pixels against white or against the opaque fill colour. Together the tests cover filled,
 * half-transparent and outline shapes, a line, a marker stamp and a tool change in the middle of a
 * drag.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DrawTools.Tests
{
    public class DrawAreaTests
    {
        /// <summary>
        /// Built with FromArgb rather than Color.White, because Color equality also compares the
        /// known-colour name; Pixel returns colours rebuilt the same way, so the two compare equal.
        /// </summary>
        static readonly Color White = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Takes a fresh snapshot of the whole area on each call, so every assertion sees the state
        /// after the last drag.
        /// </summary>
        static Color Pixel(MainForm form, int x, int y)
        {
            using (Bitmap bitmap = Ui.Snapshot(form.drawArea))
            {
                return Color.FromArgb(bitmap.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void FilledShapesTakeTheFillAlphaInsideAndAnOpaqueOutline()
        {
            using (MainForm form = Ui.Start())
            {
                // The outline is drawn at full alpha whatever the fill alpha is, so the expected
                // colour is the fill colour made opaque.
                Color outline = Color.FromArgb(255, form.drawArea.FillColor);

                // Dragged from the bottom right up to the top left.
                Ui.Pick(form, "toolStripButton_Rect2");
                Ui.Drag(form.drawArea, new Point(110, 110), new Point(10, 10));
                Color half = Pixel(form, 60, 60);
                // At alpha 128 over white, each channel ends up about halfway between the fill's
                // channel and 255; the ranges leave room for rounding.
                Assert.InRange(half.R, 120, 135);
                Assert.InRange(half.B, 250, 255);
                // The left edge at x = 10 is outline, so the shape was built from the corners even
                // though they came in reverse order.
                Assert.Equal(outline, Pixel(form, 10, 60));

                Ui.Pick(form, "toolStripButton_Ellipse3");
                Ui.Drag(form.drawArea, new Point(200, 10), new Point(300, 110));
                // The 3 tools fill at alpha 255, so the centre of the ellipse matches the outline
                // colour.
                Assert.Equal(outline, Pixel(form, 250, 60));
                // 203, 13 is inside the drag's box but outside the ellipse, so it stays white.
                Assert.Equal(White, Pixel(form, 203, 13));

                // The circle is as wide as the drag's longer side, so it reaches below the drag.
                Ui.Pick(form, "toolStripButton_Circle3");
                Ui.Drag(form.drawArea, new Point(600, 10), new Point(700, 60));
                // The drag is 100 wide and 50 tall, so the circle spans y 10 to 110; y = 100 lies
                // inside it although it is below the drag's end at 60.
                Assert.Equal(outline, Pixel(form, 650, 100));
                Assert.Equal(White, Pixel(form, 603, 13));

                Ui.Pick(form, "toolStripButton_Free3");
                // The stroke runs through four corners of a square, and the filled tool paints the
                // middle at 450, 60.
                Ui.Drag(form.drawArea, new Point(400, 10), new Point(500, 10), new Point(500, 110), new Point(400, 110));
                Assert.Equal(outline, Pixel(form, 450, 60));
            }
        }

        [Fact]
        public void OutlineToolsLeaveTheInsideBlank()
        {
            using (MainForm form = Ui.Start())
            {
                Color outline = Color.FromArgb(255, form.drawArea.FillColor);

                Ui.Pick(form, "toolStripButton_Rect1");
                Ui.Drag(form.drawArea, new Point(10, 10), new Point(110, 110));
                Assert.Equal(White, Pixel(form, 60, 60));
                // The bottom edge at y = 110 carries the outline.
                Assert.Equal(outline, Pixel(form, 60, 110));

                Ui.Pick(form, "toolStripButton_Free1");
                Ui.Drag(form.drawArea, new Point(200, 10), new Point(300, 10), new Point(300, 110), new Point(200, 110));
                Assert.Equal(White, Pixel(form, 250, 60));
                // The right side, which the stroke passed along, is drawn.
                Assert.Equal(outline, Pixel(form, 300, 60));
                // The left side is white, so the freehand outline is not closed back to its first
                // point.
                Assert.Equal(White, Pixel(form, 200, 60));
            }
        }

        [Fact]
        public void LineIsNeverFilled()
        {
            using (MainForm form = Ui.Start())
            {
                // The tool and the fill flag are set on the area directly, bypassing the palette,
                // so filling is on for a tool that should ignore it.
                form.drawArea.ActiveTool = DrawArea.DrawToolType.Line;
                form.drawArea.DrawFilled = true;

                Ui.Drag(form.drawArea, new Point(10, 10), new Point(50, 50), new Point(110, 110));

                // 60, 60 lies on the diagonal from 10, 10 to 110, 110, so it carries the line
                // colour.
                Assert.Equal(Color.FromArgb(255, form.drawArea.FillColor), Pixel(form, 60, 60));
                // 90, 30 is off the diagonal and stays white although filling is on.
                Assert.Equal(White, Pixel(form, 90, 30));
            }
        }

        [Fact]
        public void MarkerStampsItsImageCentredAtTheClick()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Pick(form, "toolStripButton_True");
                // A single point gives a mouse down and a mouse up at the same spot, which is a
                // click.
                Ui.Drag(form.drawArea, new Point(50, 50));

                Bitmap image = (Bitmap)Ui.Get<ToolStripButton>(Ui.Get<object>(form, "toolControl"), "toolStripButton_True").Image;
                // Both 50, 50 and 43, 43 take the colour of the image's top-left pixel, and x = 40
                // to the left stays white, so the stamp is placed around the click.
                Assert.Equal(image.GetPixel(0, 0).ToArgb(), Pixel(form, 50, 50).ToArgb());
                Assert.Equal(image.GetPixel(0, 0).ToArgb(), Pixel(form, 43, 43).ToArgb());
                Assert.Equal(White, Pixel(form, 40, 50));
            }
        }

        [Fact]
        public void ResetActiveToolDuringADragLeavesNoShape()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Pick(form, "toolStripButton_Rect3");
                // The handlers are called one by one rather than through Drag, so that a tool
                // change can happen before the mouse up.
                Ui.Call(form.drawArea, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Ui.Call(form.drawArea, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 110, 110, 0));

                Ui.Pick(form, "toolStripButton_Rect1");
                Ui.Call(form.drawArea, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 110, 110, 0));

                Assert.Equal(White, Pixel(form, 60, 60));
                // Neither the inside nor the edge of the started rectangle is drawn, so changing
                // the tool dropped the drag.
                Assert.Equal(White, Pixel(form, 10, 60));
            }
        }
    }
}
