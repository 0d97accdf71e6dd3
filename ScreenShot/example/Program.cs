using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ScreenShotExample
{
    /// <summary>
    /// Example of the ScreenShot library: drag a rectangle on the screen and the area is saved as
    /// a PNG file (the first argument, or area.png); a key or a click without dragging cancels.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : "area.png";
            using (Bitmap area = new ScreenShot.Capture().CaptureArea())
            {
                if (area == null)
                {
                    Console.WriteLine("Selection cancelled.");
                    return 1;
                }
                area.Save(file, ImageFormat.Png);
                Console.WriteLine("Saved {0}x{1} to {2}", area.Width, area.Height, file);
            }
            return 0;
        }
    }
}
