/*
 * Drives CustomForm1's custom frame and the mouse hook by raising their protected handlers
 * directly. The tests then check the resulting region, window state, location, size and event
 * arguments. ShowFrame places a frame at (100,100) so that the drag arithmetic starts from a known
 * point.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ControlLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// CustomForm1's frame and the KeyHook mouse hook, through the win32 stand-in.
    /// </summary>
    public class FrameTests
    {
        private static CustomForm1 ShowFrame()
        {
            // The manual start position makes Location take effect at Show instead of being
            // overridden.
            var form = new CustomForm1 { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            form.Show();
            Ui.Pump();
            return form;
        }

        private static MouseEventArgs Left(int x, int y)
        {
            // A single left-button press at client point x, y with no wheel delta.
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        [Fact]
        public void FramePaintsARoundedRegionAndClosesFromItsButton()
        {
            CustomForm1 form = ShowFrame();
            form.Invalidate();
            Ui.Pump();

            Assert.NotNull(form.Region);
            using (Graphics g = form.CreateGraphics())
            {
                // The corner pixel lies outside the rounded region, while the centre lies inside
                // it.
                Assert.False(form.Region.IsVisible(0, 0, g));
                Assert.True(form.Region.IsVisible(form.Width / 2, form.Height / 2, g));
            }

            // Clicking the close button disposes the whole form rather than only hiding it.
            Ui.Raise(Ui.Find<ButtonClose>(form), "OnMouseClick", Left(3, 3));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void MinMaxButtonMaximizesAndRestoresWithItsGlyph()
        {
            // Not shown: Mono reads a shown window's state back from the X server, and Xvfb has no
            // window manager to change it. The resize that follows a state change on Windows is
            // raised by hand.
            using (var form = new CustomForm1())
            {
                ButtonMinMax minMax = Ui.Find<ButtonMinMax>(form);

                Ui.Raise(minMax, "OnMouseClick", Left(3, 3));
                Ui.Raise(form, "OnResize", EventArgs.Empty);
                // The first click maximizes and switches the glyph to "2"; the second restores
                // Normal and "1".
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal("2", minMax.String);

                Ui.Raise(minMax, "OnMouseClick", Left(3, 3));
                Ui.Raise(form, "OnResize", EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal("1", minMax.String);
            }
        }

        [Fact]
        public void DragMovesAndTheGripResizes()
        {
            using (CustomForm1 form = ShowFrame())
            {
                Ui.Raise(form, "OnMouseDown", Left(40, 10));
                Cursor.Position = new Point(500, 300);
                Ui.Raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 10, 0));
                Ui.Raise(form, "OnMouseUp", Left(40, 10));
                // The form keeps the grab offset: cursor (500,300) minus press point (40,10) gives
                // (460,290).
                Assert.Equal(new Point(460, 290), form.Location);

                Size size = form.Size;
                Label grip = Ui.Find<Label>(form);
                Cursor.Position = new Point(form.Right - 5, form.Bottom - 5);
                Ui.Raise(grip, "OnMouseDown", Left(1, 1));
                Cursor.Position = new Point(form.Right + 45, form.Bottom + 25);
                Ui.Raise(grip, "OnMouseMove", Left(1, 1));
                Ui.Raise(grip, "OnMouseUp", Left(1, 1));
                // The grip follows the cursor's travel: moving from 5 px inside the corner to 45
                // and 25 px outside adds 50 to the width and 30 to the height.
                Assert.Equal(new Size(size.Width + 50, size.Height + 30), form.Size);
            }
        }

        [Fact]
        public void MouseHookRaisesThePressedPoint()
        {
            using (var hook = new KeyHook.MouseHook())
            {
                MouseEventArgs pressed = null;
                hook.MouseDown += (sender, e) => pressed = e;
                // Eight bytes hold two 32-bit ints, x 123 at offset 0 and y 456 at offset 4, which
                // the hook reads as the event point.
                IntPtr data = Marshal.AllocHGlobal(8);
                Marshal.WriteInt32(data, 123);
                Marshal.WriteInt32(data, 4, 456);

                hook.OnHook(0, (IntPtr)0x0200, data);
                // The first message code raises no MouseDown; the second is reported as a
                // right-button press at the stored point.
                Assert.Null(pressed);
                hook.OnHook(0, (IntPtr)0x0204, data);
                Marshal.FreeHGlobal(data);

                Assert.Equal(MouseButtons.Right, pressed.Button);
                Assert.Equal(new Point(123, 456), pressed.Location);
            }
        }
    }
}
