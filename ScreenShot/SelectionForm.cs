/*
 * A dialog for picking a screen area with the mouse. Mouse down records the start point and arms
 * capture. Each later move turns the start point and the cursor into top-left and bottom-right
 * corners, stores the result in m_Rectangle and repaints its outline. Mouse up hides the form,
 * copies that screen area into Area and closes with OK, or closes with Abort when the selection
 * has no width or height. Any key press aborts.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Threading;

    internal sealed partial class SelectionForm : System.Windows.Forms.Form
    {
    /// <summary>
    /// Set in OnMouseMove but never read.
    /// </summary>
    private Rectangle m_RectangleLast;
    /// <summary>
    /// The current selection, drawn by OnPaint and copied by OnMouseUp.
    /// </summary>
    private Rectangle m_Rectangle;
    /// <summary>
    /// The last cursor position OnMouseMove handled, so move events at an unchanged position skip
    /// the recompute and repaint.
    /// </summary>
    private Point m_Point=Point.Empty;
    private Pen m_PenBlack;
    private Pen m_PenWhite;
    /// <summary>
    /// True between mouse down and mouse up; OnMouseMove tracks the selection only while it is set.
    /// </summary>
    private bool m_IsCapture;
    private Point m_PointStart;
    private Point m_PointTopLeft;
    private Point m_PointBottomRight;
    private System.ComponentModel.IContainer components;
    private Bitmap m_Area;
    public SelectionForm()
    {
        InitializeComponent();
        m_PenWhite=new Pen(this.BackColor ,3);
        m_PenBlack=new Pen(Color.DarkBlue,3);
        m_PenBlack.DashStyle=DashStyle.Solid;
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown (e);
        SuspendLayout ();
        // Pixels painted in the back colour become transparent, so the screen behind shows
        // through.
        TransparencyKey=this.BackColor;
        Opacity=100;
        ResumeLayout ();
        // Clears any earlier capture so that only a completed drag leaves a result.
        Area=null;
        m_IsCapture=true;
        // Cursor.Position is in screen coordinates, the same space CopyFromScreen reads from.
        m_PointStart=new Point(Cursor.Position.X,Cursor.Position.Y);
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        DialogResult l_DialogResult=System.Windows.Forms.DialogResult.OK;
        m_IsCapture=false;
        Rectangle l_RectangleSelection=m_Rectangle;
        // A click without a drag leaves width or height at zero; for example, pressing at (100,50)
        // with no movement gives a 0x0 rectangle and ends in Abort.
        if(l_RectangleSelection.Width >0 && l_RectangleSelection.Height >0)
        {
            // Hides the form and pauses briefly before copying, so the selection outline is not
            // taken into the captured image.
            Opacity=0;
            Thread.Sleep(50);
            // After OnMouseMove, m_PointTopLeft is the top-left corner of the selection, so it
            // serves as the copy origin.
            Area=ScreenShot.Capture.CaptureImage(m_PointTopLeft,l_RectangleSelection);
        }
        else
        {
            l_DialogResult=DialogResult.Abort;
        }
        DialogResult=l_DialogResult;
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove (e);
        if(m_IsCapture && Cursor.Position!=m_Point)
        {
            m_Point=Cursor.Position;
            Rectangle l_RectanglePrevious=new Rectangle(m_PointTopLeft.X,m_PointTopLeft.Y,m_PointBottomRight.X-m_PointTopLeft.X, m_PointBottomRight.Y-m_PointTopLeft.Y);
            // Normalise each axis so m_PointTopLeft holds the smaller coordinate and
            // m_PointBottomRight the larger, keeping width and height non-negative whichever way
            // the user drags.
            if(Cursor.Position.X < m_PointStart.X)
            {
                m_PointTopLeft.X=Cursor.Position.X;
                m_PointBottomRight.X=m_PointStart.X;
            }
            else
            {
                m_PointTopLeft.X=m_PointStart.X;
                m_PointBottomRight.X=Cursor.Position.X;
            }
            if(Cursor.Position.Y < m_PointStart.Y)
            {
                m_PointTopLeft.Y=Cursor.Position.Y;
                m_PointBottomRight.Y=m_PointStart.Y;
            }
            else
            {
                m_PointTopLeft.Y=m_PointStart.Y;
                m_PointBottomRight.Y=Cursor.Position.Y;
            }
                // Example: start (200,150) and cursor (120,180) give top-left (120,150),
                // bottom-right (200,180) and an 80x30 selection.
                Rectangle l_RectangleSelection=new Rectangle(m_PointTopLeft.X,m_PointTopLeft.Y,m_PointBottomRight.X-m_PointTopLeft.X,m_PointBottomRight.Y-m_PointTopLeft.Y);
                m_RectangleLast=l_RectanglePrevious;
                m_Rectangle=l_RectangleSelection;
                this.Invalidate ();
        }
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint (e);
        e.Graphics.DrawRectangle (m_PenBlack ,m_Rectangle );
    }
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress (e);
        // Any key ends the dialog with Abort, so CaptureArea returns null.
        DialogResult=DialogResult.Abort;
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad (e);
        CoverScreen();
    }
    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus (e);
        CoverScreen();
    }
    protected override void Dispose(bool disposing)
   {
      // The pens and designer components are released only on explicit disposal, not from a
      // finalizer.
      if(disposing)
      {
         m_PenWhite.Dispose();
         m_PenBlack.Dispose();
         if (components!=null) 
         {
            components.Dispose();
         }
      }
      base.Dispose (disposing);
   }
}
