/*
 * Lets the user drag a rectangle on a modal SelectionForm and returns the screen pixels inside it
 * as a Bitmap. CaptureArea returns null when the dialog closes with anything other than OK.
 * CaptureImage does the pixel copy, and the form calls it itself.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace ScreenShot
{
   public class Capture
    {  public Capture()
    {}
    public Bitmap CaptureArea()
    {
        Bitmap l_Area=null;
        using(SelectionForm l_Selector=new SelectionForm())
        {
            l_Selector.ShowDialog();
            if(l_Selector.DialogResult==DialogResult.OK)
            {
                l_Area=l_Selector.Area;
            }
        }
        return l_Area;
    }
    public static Bitmap CaptureImage(Point i_SourcePoint,Rectangle i_Bounds)
    {
        if(i_Bounds.Width<=0 || i_Bounds.Height<=0)
        {
            throw new ArgumentOutOfRangeException();
        }
        Bitmap result=new Bitmap(i_Bounds.Width,i_Bounds.Height);
        using(Graphics l_Graphics=Graphics.FromImage (result))
        {
            // Only the size of i_Bounds is used. Copying starts at i_SourcePoint in screen
            // coordinates and fills the bitmap from its own origin.
            l_Graphics.CopyFromScreen (i_SourcePoint,Point.Empty,i_Bounds.Size);
        }
        return result;
    }
    }
}
