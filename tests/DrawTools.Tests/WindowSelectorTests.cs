/*
 * Tests of the window selector dialog and its use from the main form. The list is read through its
 * designer field. Modal runs are driven by a click on Shown or, from the main form, by a timer;
 * the timer ticks inside the dialog's message loop and clicks a button there. The tests cover the
 * list order and groups, the Share and Exit buttons, the selected handle, the display modes, and
 * the main window's title while sharing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrawTools.Tests
{
    public class WindowSelectorTests
    {
        static ListView List(FormWindowSelector selector)
        {
            return Ui.Get<ListView>(selector, "listView_Windows");
        }

        /// <summary>
        /// Clicks one of the selector's buttons; a click that leaves it open closes it, so that
        /// the dialog ends and the assertions tell what went wrong.
        /// </summary>
        static void Click(FormWindowSelector selector, string button)
        {
            Ui.Get<Button>(selector, button).PerformClick();
            // If the click left DialogResult at None the dialog is closed anyway, so that
            // ShowDialog returns instead of hanging.
            if (selector.DialogResult == DialogResult.None)
            {
                selector.Close();
            }
        }

        static DialogResult ShowAndClick(FormWindowSelector selector, string button)
        {
            // ShowDialog blocks, so the click is attached to Shown and runs inside the dialog's
            // own loop.
            selector.Shown += delegate { Click(selector, button); };
            return selector.ShowDialog();
        }

        [Fact]
        public void ListsTheMonitorsFirstThenTheVisibleTitledWindows()
        {
            // The GUID keeps the title apart from every other window on the desktop, which
            // Assert.Single relies on.
            string title = "probe " + Guid.NewGuid();
            using (Form shown = new Form { Text = title })
            using (Form hidden = new Form { Text = "hidden " + title })
            using (Form untitled = new Form { Text = "" })
            {
                shown.Show();
                untitled.Show();
                // Reading Handle creates the window without showing it, so an invisible window
                // with a title exists during enumeration.
                Assert.NotEqual(IntPtr.Zero, hidden.Handle);
                Application.DoEvents();

                using (FormWindowSelector selector = new FormWindowSelector())
                {
                    ListViewItem[] items = List(selector).Items.Cast<ListViewItem>().ToArray();
                    int monitors = Screen.AllScreens.Length;
                    // The monitors come first, one per screen, named Monitor 1, 2, …, in the
                    // Desktop group, with the handle 1, 2, … as their Hwnd.
                    for (int i = 0; i < monitors; i++)
                    {
                        Assert.Equal("Monitor " + (i + 1), items[i].Text);
                        Assert.Equal("Desktop", items[i].Group.Name);
                        Assert.Equal(new IntPtr(i + 1), ((WindowItem)items[i].Tag).Hwnd);
                    }
                    // The first monitor is selected by default.
                    Assert.True(items[0].Selected);

                    ListViewItem probe = Assert.Single(items, item => item.Text == title);
                    Assert.Equal("Programs", probe.Group.Name);
                    // The probe window comes after every monitor.
                    Assert.True(Array.IndexOf(items, probe) >= monitors);
                    // Hidden and untitled windows are both left out.
                    Assert.DoesNotContain(items, item => item.Text == "hidden " + title || item.Text == "");
                }
            }
        }

        [Fact]
        public void ShareRaisesAppSelectedOnceWithTheSelectedHandle()
        {
            using (FormWindowSelector selector = new FormWindowSelector())
            {
                int raised = 0;
                selector.AppSelected += delegate { raised++; };

                ShowAndClick(selector, "button_Share");

                Assert.Equal(1, raised);
                // Share stores the default selection, the first monitor with handle 1.
                Assert.Equal(new IntPtr(1), selector.hWndShared);
            }
        }

        [Fact]
        public void ExitClosesWithoutSharing()
        {
            using (FormWindowSelector selector = new FormWindowSelector())
            {
                int raised = 0;
                selector.AppSelected += delegate { raised++; };

                // Exit ends the dialog with Cancel, raises no event and stores no handle.
                Assert.Equal(DialogResult.Cancel, ShowAndClick(selector, "button_Exit"));

                Assert.Equal(0, raised);
                Assert.Equal(IntPtr.Zero, selector.hWndShared);
            }
        }

        [Fact]
        public void GetSelectedHWndGivesTheSelectedHandleOrZero()
        {
            using (FormWindowSelector selector = new FormWindowSelector())
            {
                selector.Show();
                Application.DoEvents();
                Assert.Equal(new IntPtr(1), selector.GetSelectedHWnd());

                // With nothing selected the result falls back to IntPtr.Zero.
                List(selector).SelectedItems.Clear();

                Assert.Equal(IntPtr.Zero, selector.GetSelectedHWnd());
            }
        }

        [Fact]
        public void DisplayModeSwitchesTheListsView()
        {
            using (FormWindowSelector selector = new FormWindowSelector())
            {
                selector.DisplayMode = EListDisplayMode.IconsOnly;
                // IconsOnly uses a tile view fed from the icon list; ImagesIconsAndTexts uses
                // large icons fed from the large list.
                Assert.Equal(View.Tile, List(selector).View);
                Assert.Same(Ui.Get<ImageList>(selector, "imageList_Icon"), List(selector).LargeImageList);

                selector.DisplayMode = EListDisplayMode.ImagesIconsAndTexts;
                Assert.Equal(View.LargeIcon, List(selector).View);
                Assert.Same(Ui.Get<ImageList>(selector, "imageList_Large"), List(selector).LargeImageList);
            }
        }

        [Fact]
        public void ShareScreenShowsWhatIsSharedInTheMainWindowsTitle()
        {
            using (MainForm form = Ui.Start())
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The tick handler captures this variable, so changing it before the second click
                // makes the timer press Share instead of Exit.
                string button = "button_Exit";
                timer.Tick += delegate
                {
                    FormWindowSelector selector = Application.OpenForms.OfType<FormWindowSelector>().FirstOrDefault();
                    if (selector != null && selector.Visible)
                    {
                        Click(selector, button);
                    }
                };
                timer.Start();

                // The click opens the selector modally and returns only after the timer has
                // pressed a button in it.
                Ui.Get<ToolStripButton>(form, "toolStripButton_Share").PerformClick();
                Assert.Equal("DrawTools", form.Text);

                button = "button_Share";
                Ui.Get<ToolStripButton>(form, "toolStripButton_Share").PerformClick();
                // After sharing, the title names what is shared; the 1 matches the handle of the
                // default selection.
                Assert.Equal("DrawTools - sharing 1", form.Text);
            }
        }
    }
}
