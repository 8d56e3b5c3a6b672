/*
 * UI tests for the colour panel that sits in the main form's colour split button. They open the
 * real form and reach the panel's designer fields by name through Ui. They check how the arrow
 * button expands and collapses the panel and its drop-down, and how the Update methods set the
 * radios, the slider and the previews.
 */
using System.Drawing;
using System.Windows.Forms;
using DrawTools.CustomControl;
using Xunit;

namespace DrawTools.Tests
{
    public class ColorControlTests
    {
        [Fact]
        public void ArrowExpandsAndCollapsesThePanelAndItsDropDown()
        {
            using (MainForm form = Ui.Start())
            {
                ColorControl colors = Ui.Get<ColorControl>(form, "colorControl");
                ToolStripSplitButton split = Ui.Get<ToolStripSplitButton>(form, "toolStripSplitButton_Color");
                Button arrow = Ui.Get<Button>(colors, "button1");
                // The drop-down is opened first so the panel is laid out and the drop-down's size
                // can be compared with it; DoEvents lets that layout happen.
                split.ShowDropDown();
                Application.DoEvents();
                // The collapsed size is 162 x 104, and the arrow points right to offer expanding.
                Assert.Equal(new Size(162, 104), colors.Size);
                Assert.Equal(">", arrow.Text);

                arrow.PerformClick();
                Application.DoEvents();
                Assert.Equal(new Size(327, 152), colors.Size);
                Assert.Equal(colors.Size, split.DropDown.Size);
                Assert.Equal("<", arrow.Text);
                Assert.True(Ui.Get<Control>(colors, "trackBar_Width").Visible);
                // In the expanded layout the width slider is shown and the width panel moves to
                // 126, 10.
                Assert.Equal(new Point(126, 10), Ui.Get<Control>(colors, "flowLayoutPanel_Width").Location);

                // The captions come back from the resources, and the expanded layout stays.
                colors.CultureChanged();
                Assert.Equal(new Size(327, 152), colors.Size);
                Assert.Equal("<", arrow.Text);

                // A second click collapses the panel again, shrinks the drop-down to match and
                // hides the width slider.
                arrow.PerformClick();
                Application.DoEvents();
                Assert.Equal(new Size(162, 104), colors.Size);
                Assert.Equal(colors.Size, split.DropDown.Size);
                Assert.False(Ui.Get<Control>(colors, "trackBar_Width").Visible);
                split.HideDropDown();
            }
        }

        [Fact]
        public void UpdatesSetTheRadiosTheSliderAndThePreviews()
        {
            using (MainForm form = Ui.Start())
            {
                ColorControl colors = Ui.Get<ColorControl>(form, "colorControl");

                // One call moves the slider to 21 and checks the matching radio, which unchecks
                // the one that was checked before.
                colors.UpdateLineWidth(21);
                Assert.Equal(21, Ui.Get<TrackBar>(colors, "trackBar_Width").Value);
                Assert.True(Ui.Get<RadioButton>(colors, "radio21").Checked);
                Assert.False(Ui.Get<RadioButton>(colors, "radio9").Checked);

                // UpdateFill(1) checks the Fill radio and UpdateFill(7) checks the Stroke radio;
                // the Fill radio is unchecked afterwards, so one radio replaces the other.
                colors.UpdateFill(1);
                Assert.True(Ui.Get<RadioButton>(colors, "radioButton_Fill").Checked);
                colors.UpdateFill(7);
                Assert.True(Ui.Get<RadioButton>(colors, "radioButton_Stroke").Checked);
                Assert.False(Ui.Get<RadioButton>(colors, "radioButton_Fill").Checked);
                // UpdateStroke(2) checks the Transparent radio in place of Normal.
                colors.UpdateStroke(2);
                Assert.True(Ui.Get<RadioButton>(colors, "radioButton_Transparent").Checked);
                Assert.False(Ui.Get<RadioButton>(colors, "radioButton_Normal").Checked);

                // After a colour change, the width previews are redrawn in that colour.
                colors.UpdateColor(Color.Red);
                LineWidthRadioButton radio9 = Ui.Get<LineWidthRadioButton>(colors, "radio9");
                using (Bitmap preview = Ui.Snapshot(radio9))
                {
                    // The sample is taken at the horizontal middle, halfway down the height that
                    // the caption's font does not use.
                    Assert.Equal(Color.Red.ToArgb(), preview.GetPixel(radio9.Width / 2, (radio9.Height - radio9.Font.Height) / 2).ToArgb());
                }
            }
        }
    }
}
