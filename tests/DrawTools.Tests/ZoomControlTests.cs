/*
 * Keyboard tests of the zoom panel's text box. Key plays one key press the way the message loop
 * would: first ProcessCmdKey on the panel, then, if that did not handle it, the text box's
 * KeyPress. If KeyPress does not handle it either, the character is inserted at the selection.
 * Type turns a string into such keys. The tests cover Enter clamping the zoom and moving the
 * slider, which characters are let in, caret and selection keys, and the hover borders on the zoom
 * buttons.
 */
using System;
using System.Windows.Forms;
using DrawTools.CustomControl;
using Xunit;

namespace DrawTools.Tests
{
    public class ZoomControlTests
    {
        /// <summary>
        /// A key as the message loop brings it: the command keys first, then the character to the
        /// text box's KeyPress, which a text box inserts unless handled.
        /// </summary>
        static void Key(ZoomControl zoom, Keys keyData, char typed = '\0')
        {
            TextBox box = Ui.Get<TextBox>(zoom, "textBox1");
            // The message is WM_KEYDOWN for the text box; its wParam keeps only the key code,
            // while keyData keeps the Shift and Control bits.
            object[] args = { Message.Create(box.Handle, 0x100, (IntPtr)(int)(keyData & Keys.KeyCode), IntPtr.Zero), keyData };
            if (!(bool)Ui.Call(zoom, "ProcessCmdKey", args) && typed != '\0')
            {
                KeyPressEventArgs e = new KeyPressEventArgs(typed);
                Ui.Call(box, "OnKeyPress", e);
                if (!e.Handled)
                {
                    // An unhandled character replaces the selection or is inserted at the caret,
                    // as a real text box would do.
                    box.SelectedText = typed.ToString();
                }
            }
        }

        static void Type(ZoomControl zoom, string text)
        {
            foreach (char c in text)
            {
                // Digits map to D0 to D9, % to Shift+5, ! to Shift+1, and any other character to
                // the key of its upper-case letter, such as 'a' to Keys.A.
                if (char.IsDigit(c))
                    Key(zoom, Keys.D0 + (c - '0'), c);
                else if (c == '%' || c == '!')
                    Key(zoom, Keys.Shift | (c == '%' ? Keys.D5 : Keys.D1), c);
                else
                    Key(zoom, (Keys)char.ToUpper(c), c);
            }
        }

        [Fact]
        public void EnterMovesTheSliderToTheTypedPercentClamped()
        {
            using (MainForm form = Ui.Start())
            {
                ZoomControl zoom = Ui.Get<ZoomControl>(form, "zoomControl");
                TextBox box = Ui.Get<TextBox>(zoom, "textBox1");
                TrackBar slider = Ui.Get<TrackBar>(zoom, "trackBar_Zoom");

                // Select all first, so the typed digits replace the current text.
                Key(zoom, Keys.Control | Keys.A);
                Type(zoom, "150");
                Key(zoom, Keys.Enter);
                Assert.Equal(150, slider.Value);
                Assert.Equal("150%", box.Text);
                // Enter rewrites the text as 150% and selects all 4 characters, so the next typing
                // replaces it.
                Assert.Equal(4, box.SelectionLength);

                // 9999 lies above the slider's range and is clamped to Maximum; the text follows
                // the clamped value.
                Type(zoom, "9999%");
                Key(zoom, Keys.Enter);
                Assert.Equal(slider.Maximum, slider.Value);
                Assert.Equal(slider.Maximum + "%", box.Text);

                // 1 lies below the range and is clamped to Minimum.
                Type(zoom, "1");
                Key(zoom, Keys.Enter);
                Assert.Equal(slider.Minimum, slider.Value);
                Assert.Equal(slider.Minimum + "%", box.Text);

                // Moving the slider writes its value back into the box.
                slider.Value = 250;
                Assert.Equal("250%", box.Text);

                // The open drop-down, its panel under the mouse, sees each key first and leaves Enter to
                // the box.
                ToolStripDropDown dropDown = Ui.Get<ToolStripSplitButton>(form, "toolStripSplitButton_Zoom").DropDown;
                dropDown.Show();
                dropDown.Items[0].Select();
                Application.DoEvents();
                Message enter = Message.Create(dropDown.Handle, 0x100, (IntPtr)(int)Keys.Enter, IntPtr.Zero);
                // PreProcessMessage returns false for Enter and the drop-down stays open.
                Assert.False(dropDown.PreProcessMessage(ref enter));
                Assert.True(dropDown.Visible);
                dropDown.Close();
            }
        }

        [Fact]
        public void OnlyDigitsAndOnePercentGetIn()
        {
            using (MainForm form = Ui.Start())
            {
                ZoomControl zoom = Ui.Get<ZoomControl>(form, "zoomControl");
                TextBox box = Ui.Get<TextBox>(zoom, "textBox1");
                box.Text = "";

                // Typed into an empty box, 'a', the second '%' and '!' are rejected, leaving 12%.
                Type(zoom, "1a2%%!");

                Assert.Equal("12%", box.Text);
            }
        }

        [Fact]
        public void ShiftArrowsGrowAndShrinkTheSelectionAtTheCaretsEnd()
        {
            using (MainForm form = Ui.Start())
            {
                ZoomControl zoom = Ui.Get<ZoomControl>(form, "zoomControl");
                TextBox box = Ui.Get<TextBox>(zoom, "textBox1");
                box.Text = "1500%";

                // The caret is at 3; two Shift+Left presses extend the selection to start 1,
                // length 2, and Shift+Right then moves that same moving end back to start 2,
                // length 1, while 3 stays fixed.
                box.Select(3, 0);
                Key(zoom, Keys.Shift | Keys.Left);
                Key(zoom, Keys.Shift | Keys.Left);
                Assert.Equal(1, box.SelectionStart);
                Assert.Equal(2, box.SelectionLength);
                Key(zoom, Keys.Shift | Keys.Right);
                Assert.Equal(2, box.SelectionStart);
                Assert.Equal(1, box.SelectionLength);

                // From a caret at 1 the moving end is on the right, so Shift+Right grows the
                // selection to 1..3 and Shift+Left shrinks it to 1..2.
                box.Select(1, 0);
                Key(zoom, Keys.Shift | Keys.Right);
                Key(zoom, Keys.Shift | Keys.Right);
                Assert.Equal(1, box.SelectionStart);
                Assert.Equal(2, box.SelectionLength);
                Key(zoom, Keys.Shift | Keys.Left);
                Assert.Equal(1, box.SelectionStart);
                Assert.Equal(1, box.SelectionLength);
            }
        }

        [Fact]
        public void EditingKeysChangeTheCaretTheSelectionAndTheText()
        {
            using (MainForm form = Ui.Start())
            {
                ZoomControl zoom = Ui.Get<ZoomControl>(form, "zoomControl");
                TextBox box = Ui.Get<TextBox>(zoom, "textBox1");
                box.Text = "150%";

                box.Select(3, 0);
                // Backspace at 3 removes the 0 from 150%, leaving 15% with the caret at 2.
                Key(zoom, Keys.Back);
                Assert.Equal("15%", box.Text);
                Assert.Equal(2, box.SelectionStart);

                Key(zoom, Keys.Shift | Keys.Home);
                Assert.Equal("15", box.SelectedText);
                // Right with a selection collapses it at its end, 2; Left after Shift+End
                // collapses it at its start, also 2.
                Key(zoom, Keys.Right);
                Assert.Equal(2, box.SelectionStart);
                Assert.Equal(0, box.SelectionLength);
                Key(zoom, Keys.Shift | Keys.End);
                Assert.Equal("%", box.SelectedText);
                Key(zoom, Keys.Left);
                Assert.Equal(2, box.SelectionStart);

                Key(zoom, Keys.Control | Keys.A);
                // Delete on a full selection empties the box.
                Key(zoom, Keys.Delete);
                Assert.Equal("", box.Text);
            }
        }

        [Fact]
        public void ButtonsChangeBorderOnHover()
        {
            using (MainForm form = Ui.Start())
            {
                ZoomControl zoom = Ui.Get<ZoomControl>(form, "zoomControl");
                foreach (string name in new[] { "button_ZoomIn", "button_ZoomOut", "button_ZoomOriginal", "button_ZoomFit" })
                {
                    Button button = Ui.Get<Button>(zoom, name);
                    Assert.Equal(FlatStyle.Flat, button.FlatStyle);

                    // Entering sets the professional highlight border on each of the four buttons,
                    // and leaving sets it back to white.
                    Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
                    Assert.Equal(ProfessionalColors.ButtonSelectedHighlightBorder, button.FlatAppearance.BorderColor);
                    Ui.Call(button, "OnMouseLeave", EventArgs.Empty);
                    Assert.Equal(System.Drawing.Color.White, button.FlatAppearance.BorderColor);
                }
            }
        }
    }
}
