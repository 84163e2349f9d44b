/*
 * Drives real WinForms controls with mouse clicks from xdotool on the X display. Each test builds
 * a form or dialog and passes it to WhileShown. WhileShown runs the modal loop on the test thread
 * and, once the form is painted, runs a script on a worker thread. The script clicks at control
 * centres computed on the UI thread and polls for results with WaitFor. Screen pixel sampling
 * decides whether a form or label is actually painted. Anything the script throws is rethrown
 * after the modal loop ends.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MIDERIX;
using Xunit;

namespace Tests.Controls
{
    // Real mouse clicks (xdotool) on the Xvfb display need the screen to themselves: this collection runs alone.
    [CollectionDefinition("Screen", DisableParallelization = true)]
    public class ScreenCollection { }

    [Collection("Screen")]
    public class ControlTests
    {
        [Fact]
        public void ClickTogglesAssignedValueAndButtonFollowsIt()
        {
            var lamp = new TclValue<bool>(TclValueBase.ECategory.Control, "Lamp", false);
            using (var form = new Form { ClientSize = new Size(120, 80), StartPosition = FormStartPosition.CenterScreen })
            {
                var button = new TclControlBool { Mode = TclControlBool.EMode.ToggleButton, Text = "Lamp", Location = new Point(30, 10) };
                button.AssignValue(lamp);
                form.Controls.Add(button);

                WhileShown(form, form.ShowDialog, () =>
                {
                    Click(button);
                    WaitFor(() => lamp.GetValue() && button.Value);
                    Thread.Sleep(600);                         // a second press within 0.5 s is ignored
                    Click(button);
                    WaitFor(() => !lamp.GetValue() && !button.Value);
                    lamp.SetValue(true);                       // set elsewhere: the button shows it
                    WaitFor(() => button.Value);
                });
            }
        }

        [Fact]
        public void KeypadEntersNumberWithinLimits()
        {
            // The value is limited to 0 to 100. The initial 5 stays unless the dialog is accepted.
            var feed = new TclValue<int>(TclValueBase.ECategory.Param, "Feed", 5) { Min = 0, Max = 100 };
            using (var dialog = new TclDialogInputNumeric())
            {
                bool bOk = WhileShown(dialog, () => dialog.Get(feed), () =>
                {
                    // Press turns each key name into a control name: "4", "2" and "En" click
                    // m_btn4, m_btn2 and m_btnEn.
                    Press(dialog, "4", "2", "En");
                    WaitFor(() => dialog.DialogResult == DialogResult.OK);
                });

                Assert.True(bOk);
                Assert.Equal(42, feed.GetValue());
            }
        }

        [Fact]
        public void KeypadRefusesNumberOutsideLimits()
        {
            var feed = new TclValue<int>(TclValueBase.ECategory.Param, "Feed", 5) { Min = 0, Max = 100 };
            using (var dialog = new TclDialogInputNumeric())
            {
                bool bOk = WhileShown(dialog, () => dialog.Get(feed), () =>
                {
                    Press(dialog, "1", "2", "3", "En");       // 123 > 100: OK is disabled, the click does nothing
                    Thread.Sleep(500);
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    // The rejected 123 is still shown in the value label.
                    Assert.Equal("123", OnUi(dialog, () => dialog.Controls["m_lblValue"].Text));
                });                                            // then closed without OK

                // WhileShown's finally closed the dialog without OK, so Get reports false and the
                // value keeps its 5.
                Assert.False(bOk);
                Assert.Equal(5, feed.GetValue());
            }
        }

        [Fact]
        public void AboutShowsSoftwareIdAndClosesWithOk()
        {
            using (var about = new TclDialogAbout())
            {
                string[] astrShown = null;
                DialogResult result = WhileShown(about, about.ShowDialog, () =>
                {
                    // Polls until six labels show painted text on screen, keeping their texts for
                    // the checks after the dialog closes.
                    WaitFor(() => (astrShown = OnUi(about, () => about.Controls.OfType<Label>().Where(Drawn).Select(l => l.Text).ToArray())).Length == 6);
                    // Single also asserts the dialog has exactly one button.
                    Click(about.Controls.OfType<Button>().Single());
                    WaitFor(() => about.DialogResult == DialogResult.OK);
                });

                Assert.Equal(DialogResult.OK, result);
                Assert.Contains("Software-ID MIDERIX-14", astrShown);
                Assert.Contains(astrShown, s => s.Contains(".NET Version"));
            }
        }

        // Opens the form (open runs its modal loop here) and runs the script on another thread once it is
        // shown; a form the script left open is closed, and what the script threw is thrown here.
        private static T WhileShown<T>(Form form, Func<T> open, Action script)
        {
            Exception error = null;
            // The script runs on a worker thread because its Invoke calls need the modal loop,
            // running on the UI thread, to keep pumping.
            form.Shown += (s, e) => Task.Run(() =>
            {
                // Clicks are only sent once the form is painted; clicks sent earlier would miss
                // it.
                try { WaitFor(() => OnUi(form, () => OnScreen(form))); script(); }
                catch (Exception ex) { error = ex; }
                finally { form.BeginInvoke(new Action(() => { if (form.Visible) form.Close(); })); }
            });
            T result = open();
            // ExceptionDispatchInfo rethrows the script's exception with its original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        /// <summary>
        /// Invoke runs get on the control's UI thread and blocks until it returns.
        /// </summary>
        private static T OnUi<T>(Control c, Func<T> get) => (T)c.Invoke(get);

        private static void Press(Form dialog, params string[] astrKeys)
        {
            foreach (string strKey in astrKeys) Click(dialog.Controls["m_btn" + strKey]);
        }

        private static void Click(Control c)
        {
            // The control's centre in screen coordinates. For example, a 100×30 control whose
            // corner is at screen point 200,300 is clicked at 250,315.
            Point p = OnUi(c, () => c.PointToScreen(new Point(c.Width / 2, c.Height / 2)));
            using (Process x = Process.Start(new ProcessStartInfo("xdotool", $"mousemove {p.X} {p.Y} click 1") { UseShellExecute = false }))
                Assert.True(x.WaitForExit(10000), "xdotool did not finish");
        }

        // Whether the control's text is on the screen: dark pixels on its painted, light background.
        private static bool Drawn(Control c)
        {
            Color[] aColors = Screen(c);
            // Text counts as drawn only when both dark pixels (brightness below 0.4) and light
            // pixels (above 0.6) appear.
            return aColors.Any(color => color.GetBrightness() < 0.4f) && aColors.Any(color => color.GetBrightness() > 0.6f);
        }

        // Whether the form is painted: the screen behind it is black.
        private static bool OnScreen(Form form) => Screen(form).Any(color => color.ToArgb() != Color.Black.ToArgb());

        private static Color[] Screen(Control c)
        {
            Rectangle r = c.RectangleToScreen(c.ClientRectangle);
            using (var bmp = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                // Pixel index i maps to x = i % width and y = i / width. With width 10, i = 23
                // gives pixel (3, 2).
                return Enumerable.Range(0, r.Width * r.Height).Select(i => bmp.GetPixel(i % r.Width, i / r.Width)).ToArray();
            }
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Checks up to 100 times, 50 ms apart (about 5 s), then asserts once more, so a
            // condition that never comes true fails the test.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            Assert.True(condition());
        }
    }
}
