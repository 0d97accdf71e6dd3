using System;
using System.Drawing;
using System.Drawing.Imaging;
using BM = System.BitConverter;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Threading;

using ScreenShot;

    internal sealed partial class SelectionForm : System.Windows.Forms.Form
    {
    /// <summary>
    /// Set in OnMouseMove but never read in the code shown.
    /// </summary>
    private Rectangle m_RectangleLast;
    private Rectangle m_Rectangle;
    private Point m_Point=Point.Empty;
    private Pen m_PenBlack;
    private Pen m_PenWhite;
    private bool m_IsCapture;
    private Point m_PointStart;
    private Point m_PointEnd;
    private Point m_PointCurrent;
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
        // Making the back colour transparent turns the form's fill see-through while the drawn
        // outline stays visible.
        TransparencyKey=this.BackColor;
        Opacity=100;
        ResumeLayout ();
        Area=null;
        m_IsCapture=true;
        m_PointStart=new Point(Cursor.Position.X,Cursor.Position.Y);
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        DialogResult l_DialogH=System.Windows.Forms.DialogResult.OK;
        m_IsCapture=false;
        Rectangle l_RectangleC=m_Rectangle;
        if(l_RectangleC.Width >0 && l_RectangleC.Height >0)
        {
            // Hide the form and give the screen a moment to redraw, so the capture does not
            // include the selection overlay or outline.
            Opacity=0;
            Thread.Sleep(50);
            // After OnMouseMove, m_PointEnd is always the top-left corner of the selection, so it
            // serves as the copy origin.
            Area=ScreenShot.Capture.CaptureImage(m_PointEnd,l_RectangleC);
        }
        else
        {
            // A click without dragging gives a zero-size rectangle, which CaptureImage would
            // reject, so it cancels instead.
            l_DialogH=DialogResult.Abort;
        }
        DialogResult=l_DialogH;
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove (e);
        // Skip repeat events at an unchanged cursor position to avoid redundant repaints.
        if(m_IsCapture && Cursor.Position!=m_Point)
        {
            m_Point=Cursor.Position;
            Rectangle l_RectangleH=new Rectangle(m_PointEnd.X,m_PointEnd.Y,m_PointCurrent.X-m_PointEnd.X, m_PointCurrent.Y-m_PointEnd.Y);
            // Normalise each axis so m_PointEnd holds the smaller coordinate and m_PointCurrent
            // the larger, keeping width and height non-negative whichever way the user drags.
            if(Cursor.Position.X < m_PointStart.X)
            {
                m_PointEnd.X=Cursor.Position.X;
                m_PointCurrent .X=m_PointStart.X;
            }
            else
            {
                m_PointEnd.X=m_PointStart.X;
                m_PointCurrent .X=Cursor.Position.X;
            }
            if(Cursor.Position.Y < m_PointStart.Y)
            {
                m_PointEnd.Y=Cursor.Position.Y;
                m_PointCurrent .Y=m_PointStart.Y;
            }
            else
            {
                m_PointEnd.Y=m_PointStart.Y;
                m_PointCurrent .Y=Cursor.Position.Y;
            }
                Rectangle l_RectangleC=new Rectangle(m_PointEnd.X,m_PointEnd.Y,m_PointCurrent.X-m_PointEnd.X,m_PointCurrent.Y-m_PointEnd.Y);
                m_RectangleLast=l_RectangleH;
                m_Rectangle=l_RectangleC;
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
        // Any key cancels the selection and closes the dialog.
        DialogResult=DialogResult.Abort;
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad (e);
        EmbedBrowser();
    }
    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus (e);
        EmbedBrowser();
    }
    protected override void Dispose(bool disposing)
   {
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
