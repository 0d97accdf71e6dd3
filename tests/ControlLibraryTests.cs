/*
 * Exercises the control library's drawing, layout and window behaviour on real WinForms objects.
 * Drawing checks compare bitmaps pixel by pixel against text drawn directly with Graphics, and
 * geometry checks read GraphicsPath points and bounds. Protected handlers are reached through
 * small private subclasses, so the tests can drive painting and the MsgBox timer without a message
 * loop or real timer ticks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ControlLibrary;
using Xunit;

namespace Tests
{
    public class ControlLibraryTests
    {
        [Fact]
        public void ImageListWrapperFindsImagesByKeyAndAlias()
        {
            // Instance is a shared object, so the count and lookups below depend on the images it
            // loads, not on this test.
            ImageListWrapper images = ImageListWrapper.Instance;

            Assert.Equal(21, images.ImageListFlags.Images.Count);
            Assert.NotNull(images.GetImage("bi"));
            Assert.NotNull(images.GetImage("Server"));
            // A pair name is not an image key, so the lookup yields null rather than throwing;
            // "bi" has an image but an empty alias.
            Assert.Null(images.GetImage("English-Hebrew"));
            Assert.Equal(string.Empty, images.GetAlias("bi"));
        }

        /// <summary>
        /// A subclass only to expose the protected OnDrawItem, which lets the test paint one item
        /// onto a bitmap.
        /// </summary>
        private sealed class DrawnComboBox : ImageComboBox
        {
            public void Draw(DrawItemEventArgs e) { OnDrawItem(e); }
        }

        private static Bitmap DrawItem(string displayMember, object item)
        {
            var bitmap = new Bitmap(120, 20);
            using (var combo = new DrawnComboBox())
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The item carries no image; DisplayMember picks which property of the item is
                // drawn, or the item itself when it is empty.
                combo.Items.Add(new ImageComboBoxItem(item, null));
                combo.DisplayMember = displayMember;
                // Draws index 0 with a white background and black text, the same colours that
                // DrawText uses.
                combo.Draw(new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 120, 20), 0, DrawItemState.None, Color.Black, Color.White));
            }
            return bitmap;
        }

        private static Bitmap DrawText(string text)
        {
            var bitmap = new Bitmap(120, 20);
            using (var combo = new ComboBox())
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // This is the expected rendering: a white background with the text at x 18, y 0 in
                // the default ComboBox font; the pixel match holds only if ImageComboBox draws at
                // that same offset and in that font.
                g.Clear(Color.White);
                g.DrawString(text, combo.Font, Brushes.Black, 18, 0);
            }
            return bitmap;
        }

        private static bool SamePixels(Bitmap a, Bitmap b)
        {
            // Assumes both bitmaps are the same size; every caller passes 120 by 20.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        [Fact]
        public void ImageComboBoxDrawsTheDisplayMemberOfTheItem()
        {
            var pair = new KeyValuePair<string, string>("en|iw", "English-Hebrew");

            Assert.True(SamePixels(DrawText("en|iw"), DrawItem("Key", pair)));
            Assert.True(SamePixels(DrawText("English-Hebrew"), DrawItem("Value", pair)));
            // With an empty DisplayMember, a plain string item is drawn as itself.
            Assert.True(SamePixels(DrawText("Thesaurus"), DrawItem("", "Thesaurus")));
        }

        [Fact]
        public void CaptureImageCopiesTheScreenRectangle()
        {
            using (var form = new Form { FormBorderStyle = FormBorderStyle.None, BackColor = Color.FromArgb(200, 40, 90), StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(50, 60, 100, 80), TopMost = true })
            {
                form.Show();
                // About 400 ms of pumping lets the borderless form appear and paint before the
                // screen is read.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

                // If the capture starts at (60,70), pixel (15,10) is screen point (75,80), which
                // lies inside the form's span of 50..150 by 60..140, so it must be the form's
                // colour.
                using (Bitmap shot = ScreenShot.Capture.CaptureImage(new Point(60, 70), new Rectangle(0, 0, 30, 20)))
                {
                    Assert.Equal(new Size(30, 20), shot.Size);
                    Assert.Equal(form.BackColor.ToArgb(), shot.GetPixel(15, 10).ToArgb());
                }
            }
            // A zero-width rectangle is rejected with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => ScreenShot.Capture.CaptureImage(Point.Empty, new Rectangle(0, 0, 0, 10)));
        }

        [Fact]
        public void RoundRectangleCapsTheRadiusAndKeepsSquareCorners()
        {
            // Radius 40 exceeds the 34 by 18 rectangle, yet the path still fits, and its bounds
            // end one pixel short of the width and height, at (33, 17).
            using (GraphicsPath capped = API.RoundRectangle(new Rectangle(0, 0, 34, 18), 40, API.Corners.All))
                Assert.Equal(new Rectangle(0, 0, 33, 17), Rectangle.Round(capped.GetBounds()));

            // Only the top-left and bottom-right corners are rounded, so those corner points are
            // absent, while (33,0) and (0,17) appear as sharp corners.
            using (GraphicsPath path = API.RoundRectangle(new Rectangle(0, 0, 34, 18), 6, API.Corners.TopLeft | API.Corners.BottomRight))
            {
                PointF[] points = path.PathPoints;
                Assert.DoesNotContain(new PointF(0, 0), points);
                Assert.Contains(new PointF(33, 0), points);
                Assert.Contains(new PointF(0, 17), points);
                Assert.DoesNotContain(new PointF(33, 17), points);
            }

            // Radius 0 gives exactly four points, with the far edges at x+width-1 and y+height-1:
            // 2+10-1 = 11 and 3+10-1 = 12.
            using (GraphicsPath square = API.RoundRectangle(new Rectangle(2, 3, 10, 10), 0, API.Corners.All))
                Assert.Equal(new[] { new PointF(2, 3), new PointF(11, 3), new PointF(11, 12), new PointF(2, 12) }, square.PathPoints);
        }

        [Fact]
        public void ButtonMinMaxGlyphFollowsClicksAndWindowState()
        {
            var button = new ButtonMinMax();
            int clicks = 0;
            button.Click += delegate { clicks++; };

            // Each click toggles the glyph string and still raises Click, hence the two counted
            // clicks.
            button.PerformClick();
            Assert.Equal("2", button.String);
            button.PerformClick();
            Assert.Equal("1", button.String);
            Assert.Equal(2, clicks);

            // setRedrawState sets the glyph from a window state: Maximized shows "2" and Minimized
            // shows "1", the same two strings the toggle produces.
            button.setRedrawState(FormWindowState.Maximized);
            Assert.Equal("2", button.String);
            button.setRedrawState(FormWindowState.Minimized);
            Assert.Equal("1", button.String);
        }

        /// <summary>
        /// Exposes the protected timer handler so the slide-away can be stepped without waiting.
        /// </summary>
        private sealed class TickingMsgBox : MsgBox
        {
            public void Tick() { s_Timer_Tick(this, EventArgs.Empty); }
        }

        [Fact]
        public void MsgBoxShowsAtItsLocationThenSlidesAway()
        {
            var box = new TickingMsgBox();
            box.SetLocation(MsgBox.ELocation.BottomRight);
            box.Show("hello", 5000);
            NotifyForm form = Application.OpenForms.OfType<NotifyForm>().Last();
            Assert.True(form.Visible);
            Assert.Equal("hello", form.Text);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Bottom-right sits 2 pixels in from the working area's width and height, and the
            // shown form takes the same location.
            Assert.Equal(new Point(area.Width - form.Width - 2, area.Height - form.Height - 2), box.Location);
            Assert.Equal(box.Location, form.Location);
            box.SetLocation(MsgBox.ELocation.BottomLeft);
            // Changing the corner after Show recomputes Location, here x = 2 with the same bottom
            // offset.
            Assert.Equal(new Point(2, area.Height - form.Height - 2), box.Location);

            // The first tick leaves the form in place; from the second tick on it moves down by
            // k_HideJump per tick until hidden, with 100 ticks as the cap.
            box.Tick();
            Assert.Equal(box.Location.Y, form.Top);
            box.Tick();
            Assert.Equal(box.Location.Y + MsgBox.k_HideJump, form.Top);
            for (int i = 0; i < 100 && form.Visible; i++)
                box.Tick();
            Assert.False(form.Visible);
            form.Close();
        }

        [Fact]
        public void CustomForm2HidesOrClosesByHideOnClose()
        {
            var hiding = new CustomForm2 { HideOnClose = true };
            hiding.Show();
            // Clicking the form's PictureBox closes it: with HideOnClose the form is only hidden
            // and stays usable, otherwise it is disposed.
            Ui.Click(Ui.Find<PictureBox>(hiding));
            Assert.False(hiding.Visible);
            Assert.False(hiding.IsDisposed);

            var closing = new CustomForm2();
            closing.Show();
            Ui.Click(Ui.Find<PictureBox>(closing));
            Assert.True(closing.IsDisposed);
            hiding.Dispose();
        }

        [Fact]
        public void TransparentPanelTakesItsImageSize()
        {
            var panel = new TransparentPanel();
            panel.Image = new Bitmap(40, 25);
            Assert.Equal(new Size(40, 25), panel.Size);
            // Clearing the image keeps the last size instead of shrinking the panel.
            panel.Image = null;
            Assert.Equal(new Size(40, 25), panel.Size);
        }
    }
}
