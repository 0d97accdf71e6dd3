/*
 * Builds the rounded outlines that ControlButton and CustomForm1 fill and stroke. The Corners bit
 * flags choose per corner whether it is rounded, and CustomButtonState holds the hover state a
 * button paints with.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ControlLibrary
{
    /// <summary>
    /// Contains reusable code commonly put in a non-generic Utilities class.
    /// </summary>
    public static class API
    {
        public enum CustomButtonState
        {
            Normal ,
            Pressed ,
            Hot 
        }
        /// <summary>
        /// Each value is a single bit so callers can OR them; All is the OR of the four corners,
        /// and RoundRectangle tests each bit separately.
        /// </summary>
        public enum Corners
        {
            /// <summary>
            /// 0000
            /// </summary>
            None = 0x0,
            /// <summary>
            /// 0001
            /// </summary>
            TopLeft = 0x1,
            /// <summary>
            /// 0010
            /// </summary>
            TopRight = 0x2,
            /// <summary>
            /// 0100
            /// </summary>
            BottomLeft = 0x4,
            /// <summary>
            /// 1000
            /// </summary>
            BottomRight = 0x8,
            /// <summary>
            /// 1111
            /// </summary>
            All = 0xF
        }
        public static GraphicsPath RoundRectangle(Rectangle r, int radius, API.Corners corners)
        {
            // Shrinking by one pixel makes Right and Bottom fall on the last covered pixel column
            // and row rather than one past them.
            r.Width -= 1;
            r.Height -= 1;

            // The radius is the width and height of each arc's box, so clamping keeps arcs inside
            // the rectangle; e.g. 34x18 with radius 20 becomes 33x17 and radius 17.
            if (radius > r.Width)
                radius = r.Width;
            if (radius > r.Height)
                radius = r.Height;
            GraphicsPath roundRectPath = new GraphicsPath();
            
            if (radius <= 0)
                roundRectPath.AddRectangle(r);
            else
            {
                // Corners are visited clockwise from top left; a sharp corner adds a zero-length
                // line at the corner point so the figure still passes through it, and CloseFigure
                // joins the bottom-left piece back to the start.
                if ((corners&Corners.TopLeft) == Corners.TopLeft)
                    roundRectPath.AddArc(r.Left, r.Top, radius, radius, 180, 90);
                else
                    roundRectPath.AddLine(r.Left, r.Top, r.Left, r.Top);

                if ((corners & Corners.TopRight) == Corners.TopRight)
                    roundRectPath.AddArc(r.Right - radius, r.Top, radius, radius, 270, 90);
                else
                    roundRectPath.AddLine(r.Right, r.Top, r.Right, r.Top);

                if ((corners & Corners.BottomRight) == Corners.BottomRight)
                    roundRectPath.AddArc(r.Right - radius, r.Bottom - radius, radius, radius, 0, 90);
                else
                    roundRectPath.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);

                if ((corners & Corners.BottomLeft) == Corners.BottomLeft)
                    roundRectPath.AddArc(r.Left, r.Bottom - radius, radius, radius, 90, 90);
                else
                    roundRectPath.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            }
            roundRectPath.CloseFigure();

            return roundRectPath;
        }
    }
}
