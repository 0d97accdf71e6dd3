using System;
using System.Drawing;
using System.Drawing.Imaging;
using BM = System.BitConverter;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ScreenShot;
namespace ScreenShot
{
   public class Capture
    {  public Capture()
    {}
    /// <summary>
    /// Shows the selector modally and returns the captured bitmap, or null when the user cancels
    /// with a key or releases without an area.
    /// </summary>
    public Bitmap CaptureArea()
    {
        Bitmap bmp_area=null;
        using(SelectionForm l_objSelector=new SelectionForm())
        {
            l_objSelector.ShowDialog();
            if(l_objSelector.DialogResult==DialogResult.OK)
            {
                bmp_area=l_objSelector.Area;
            }
        }
        return bmp_area;
    }
    public static Bitmap CaptureImage(Point m_SourcePoint,Rectangle i_Bounds)
    {
        // A zero or negative size cannot back a Bitmap, so reject it before allocating.
        if(i_Bounds.Width<=0 || i_Bounds.Height<=0)
        {
            throw new ArgumentOutOfRangeException();
        }
        Bitmap result=new Bitmap(i_Bounds.Width,i_Bounds.Height);
        using(Graphics l_GraphicsC=Graphics.FromImage (result))
        {
            // Copies starting at the given screen point, so a 10x20 bounds at point (5,5) grabs
            // pixels 5..14 across and 5..24 down.
            l_GraphicsC.CopyFromScreen (m_SourcePoint,Point.Empty,i_Bounds.Size);
        }
        return result;
    }
    }
}
