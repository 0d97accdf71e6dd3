/*
 * Declares two GDI imports: one builds a rounded-rectangle region, the other frees a GDI handle.
 */
using System;
using System.Windows.Forms;

internal static class NativeMethods
{
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern IntPtr CreateRoundRectRgn(int x1, int y1, int x2, int y2, int x3, int y3);

    /// <summary>
    /// Releases the region handles that CreateRoundRectRgn returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);
}
