/*
 * Provides a borderless window with rounded corners that draws its own frame, close and
 * maximize/restore buttons and a bottom-right size grip. Pressing the left button on the form body
 * and moving drags the window; pressing on the grip label resizes it while confining the cursor.
 * OnResize keeps the buttons and grip pinned to the right edges and keeps the maximize glyph
 * matched to WindowState, and activation swaps BackColor between ActiveColor and InactiveColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D ;
using System.Diagnostics.CodeAnalysis;

namespace ControlLibrary
{
    public class CustomForm1 : Form
    {
        private IContainer components;
        private ButtonClose m_Close;
        private Label m_Resizer;
        private Point m_ResizeStartPoint;
        private bool m_IsResizing = false ;
        private bool m_Mouse_Down;
        /// <summary>
        /// Negative client position of the press; adding it to the cursor's screen position gives
        /// the new Location.
        /// </summary>
        private Point m_Offset;
        private ButtonMinMax m_MinMax;
        /// <summary>
        /// Distance from the cursor to the form's right and bottom edges when the grip is pressed,
        /// added back while resizing so those edges keep that offset from the cursor.
        /// </summary>
        private Point m_Delta = Point.Empty ;
        private Color m_ActiveColor ;
        private Color m_InactiveColor ;


        public CustomForm1()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer, true);
            // Only OnActivated and OnDeactivate read these, copying one into BackColor.
            ActiveColor = SystemColors.ControlDarkDark ;
            InactiveColor = SystemColors.ControlDark ;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_Resizer = new Label();
            this.m_Close = new ButtonClose();
            this.m_MinMax = new ButtonMinMax();
            this.SuspendLayout();
            // 
            // Resizer
            // 
            this.m_Resizer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_Resizer.AutoSize = true;
            this.m_Resizer.BackColor = System.Drawing.Color.Transparent;
            this.m_Resizer.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.m_Resizer.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.m_Resizer.Location = new System.Drawing.Point(416, 243);
            this.m_Resizer.Margin = new System.Windows.Forms.Padding(0);
            this.m_Resizer.Name = "Resizer";
            this.m_Resizer.Size = new System.Drawing.Size(17, 11);
            this.m_Resizer.TabIndex = 2;
            this.m_Resizer.Text = "o";
            this.m_Resizer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizer_MouseMove);
            this.m_Resizer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizer_MouseDown);
            this.m_Resizer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizer_MouseUp);
            // 
            // m_Close
            // 
            this.m_Close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_Close.BackColor = System.Drawing.Color.Maroon;
            this.m_Close.HotColor = System.Drawing.Color.Red;
            this.m_Close.Location = new System.Drawing.Point(395, 4);
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new System.Drawing.Size(34, 18);
            this.m_Close.TabIndex = 1;
            this.m_Close.Text = "r";
            this.m_Close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnClose_MouseClick);
            // 
            // m_MinMax
            // 
            this.m_MinMax.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_MinMax.BackColor = System.Drawing.Color.DarkGreen;
            this.m_MinMax.HotColor = System.Drawing.Color.LimeGreen;
            this.m_MinMax.Location = new System.Drawing.Point(358, 4);
            this.m_MinMax.Name = "m_MinMax";
            this.m_MinMax.Size = new System.Drawing.Size(34, 18);
            this.m_MinMax.String = "2";
            this.m_MinMax.TabIndex = 0;
            this.m_MinMax.Text = "1";
            this.m_MinMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMinMax_MouseClick);
            // 
            // CustomForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(434, 258);
            this.Controls.Add(this.m_Resizer);
            this.Controls.Add(this.m_Close);
            this.Controls.Add(this.m_MinMax);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CustomForm1";
            this.Text = "CustomForm1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Resize
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The close button sits 5 pixels from the right edge and the min/max button 2 pixels
            // left of it; e.g. client width 434 and button width 34 give Left 395 and 359.
            m_Close.Left = this.ClientSize.Width - m_Close.Width - 5;
            // Maximizing or restoring raises a resize, so the glyph is matched to WindowState here
            // as well as in OnPaint.
            m_MinMax.setRedrawState(WindowState);
            m_MinMax.Left = m_Close.Left - m_MinMax.Width-2 ;
            
            m_Resizer.Left = ClientSize.Width - m_Resizer.Width + 1;
            m_Resizer.Top = ClientSize.Height - m_Resizer.Height - 2 ;
        }
        #endregion
        #region OnInvalidate
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }
        #endregion
        #region Draw Form
        protected override void OnPaint(PaintEventArgs e)
        {
            m_MinMax.setRedrawState(WindowState);
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // The window region is rebuilt on every background paint from the current size with
            // 5-by-5 rounded corners; the handle is released with DeleteObject once the Region has
            // been made from it.
            IntPtr hRgn = NativeMethods.CreateRoundRectRgn(0, 0, this.Width + 1, this.Height + 1, 5, 5);
            this.Region = Region.FromHrgn(hRgn);
            NativeMethods.DeleteObject(hRgn);

            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            
            Rectangle rect = this.ClientRectangle;

            // The frame path uses radius 10, is filled with BackColor, then stroked twice: a
            // two-pixel ActiveBorder line with a one-pixel black line over it.
            GraphicsPath roundRectPath = API.RoundRectangle(rect, 10, API.Corners.All);
            Pen p = new Pen(SystemColors.ActiveBorder, 2);
            Pen p1 = new Pen(Color.Black, 1);
            SolidBrush b1 = new SolidBrush(BackColor);
            pevent.Graphics.FillPath(b1, roundRectPath);
            pevent.Graphics.DrawPath(p, roundRectPath);
            pevent.Graphics.DrawPath(p1, roundRectPath);
            roundRectPath.Dispose();
            b1.Dispose();
            p.Dispose();
            p1.Dispose();
        }
        #endregion
        #region Form Activation/Deactivation
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x020A0000; //WS_CLIPCHILDREN | WS_SYSMENU | WS_MINIMIZEBOX
                return cp;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Dragging starts only on the left button and only in the Normal state, so a maximized
            // window is not moved.
            if (e.Button == MouseButtons.Left
            && this.WindowState == FormWindowState.Normal)
            {
                m_Mouse_Down = true;
                // With no border the client origin is the window origin, so cursor plus offset
                // keeps the pressed point under the cursor; e.g. a press at (40, 10) and a cursor
                // at (540, 310) place the form at (500, 300).
                m_Offset = new Point(-e.X, -e.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
                m_Mouse_Down = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_Mouse_Down)
            {
                Point currentScreenPos = Cursor.Position;
                currentScreenPos.Offset(m_Offset);
                this.Location = currentScreenPos;
            }
        }

        private void OnResizer_MouseUp(object sender, MouseEventArgs e)
        {
            m_IsResizing = false ;
            //Off Boundary
            Cursor.Clip = Rectangle.Empty;
        }

        private void OnResizer_MouseDown(object sender, MouseEventArgs e)
        {
            m_IsResizing = true;
            m_Delta = new Point(this.Right - Cursor.Position.X, this.Bottom - Cursor.Position.Y);
        }

        private void OnResizer_MouseMove(object sender, MouseEventArgs e)
        {
            // The clip's top-left is the screen position of client point MinimumSize moved by
            // m_Delta, limiting how far left and up the cursor can go; its size is the form's
            // current size.
            if ( m_IsResizing )
            {
                //ConstrainedBounds
                Rectangle convert = this.RectangleToScreen(new Rectangle(MinimumSize.Width,MinimumSize.Height,this.Width,this.Height)) ;
                convert.Offset(m_Delta) ;
                Cursor.Clip = convert ;
                // Size is cursor plus m_Delta minus Location on each axis; e.g. Location (100,
                // 100), delta (4, 8) and cursor (600, 400) give 504 by 308.
                this.Size = new Size(Cursor.Position.X + m_Delta.X - this.Location.X,Cursor.Position.Y + m_Delta.Y - this.Location.Y) ;
            }
        }
        #endregion
        #region OnClose_MouseClick
        private void OnClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Close();
            }
        }
        #endregion
        #region OnMinMax_MouseClick
        private void OnMinMax_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The WindowState change resizes the form, and OnResize then sets the button's
                // glyph.
                if (WindowState == FormWindowState.Maximized)
                    WindowState = FormWindowState.Normal;
                else
                    WindowState = FormWindowState.Maximized;
            }
        }
        #endregion
        #region Properties
        [Category("Appearance"), Description("Defines the color of the control when activated.")]
        public Color ActiveColor
        {
            get
            {
                return m_ActiveColor;
            }
            set
            {
                m_ActiveColor = value;
            }
        }
        [Category("Appearance"), Description("Defines the color of the control when not activated.")]
        public Color InactiveColor
        {
            get
            {
                return m_InactiveColor;
            }
            set
            {
                m_InactiveColor = value;
            }
        }
        #endregion
        #region OnActivated/OnDeactivated
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.BackColor = this.m_ActiveColor;
            this.Invalidate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            this.BackColor = this.m_InactiveColor;
            this.Invalidate();
        }
        #endregion
    }
}
