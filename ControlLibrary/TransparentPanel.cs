using System.Threading;


namespace ControlLibrary
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class TransparentPanel : Panel
    {
        Timer timer = new Timer();
        /// <summary>
        /// Provides a semi-transparent panel which allows the background to show through.
        /// 
        /// Usage
        /// Simply add this control to the area on the form where you want the background to show    
        /// through and do not place other controls under the panel.
        /// 
        /// </summary>
                
        public TransparentPanel()
        {
       
            //make the panel semi-transparent
            this.SetStyle(ControlStyles.Opaque, true);

            // One redraw half a second after creation, then the timer stops, so the background is
            // repainted once the parent has laid out.
            timer.Tick += new EventHandler(TickHandler);
            timer.Interval=500;
            timer.Start();

            //just assign a default image
            this.Image = SystemIcons.WinLogo.ToBitmap();
        }

        protected void TickHandler(object sender, EventArgs e)
        {
            InvalidateEx();
            timer.Stop();
        }


        /// <summary>
        /// WS_EX_TRANSPARENT (0x20) makes siblings and the parent paint first, so the image is
        /// drawn over them; without it the panel hides what lies behind.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                //make the panel semi-transparent
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        /// <summary>
        /// Force the panel to be redrawn
        /// </summary>
        protected void InvalidateEx()
        {
            if (this.Parent != null)
            {
                // Location is in parent coordinates, so this rectangle is the panel's area in the
                // parent; passing true also repaints the children there, including this panel.
                Rectangle rc = new Rectangle(this.Location, this.Size);
                this.Parent.Invalidate(rc, true);                               
            }
        }

        /// <summary>
        /// onPaint
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The Opaque style skips background erasing, so anything not drawn here shows the
            // parent's pixels.
            base.OnPaint(pe);
            if (Image != null)
            {
                pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pe.Graphics.DrawImage(Image, 0, 0, Image.Width, Image.Height);
            }
        }

        /// <summary>
        /// onSizeChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            InvalidateEx();
        }

        /// <summary>
        /// The image to draw on the panel
        /// </summary>
        public Image Image
        {
            get { return m_Image; }
            set
            {
                // The panel resizes to the image; a null image keeps the old size and draws
                // nothing.
                if (value != null)
                    this.Size = value.Size;
                m_Image = value;
                InvalidateEx();
            }
        }
        private Image m_Image;
    }
}
