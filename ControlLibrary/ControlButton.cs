/*
 * Draws a flat, rounded, hover-highlighted button whose label is the String property in the
 * Marlett font, and acts as an IButtonControl. All painting happens in OnPaintBackground: it
 * copies the parent's background and painting into its own area, then fills a path from
 * API.RoundRectangle with HotColor or BackColor. Mouse enter and leave switch m_ButtonState and
 * repaint, and each parent invalidation repaints the button so the copied pixels follow changes
 * beneath it. Mouse clicks, double clicks, Space key-up and IButtonControl.PerformClick all go
 * through the virtual PerformClick, which raises Click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing ;
using System.Drawing.Drawing2D ;
using System.Windows.Forms.Design;
using System.Diagnostics.CodeAnalysis;


namespace ControlLibrary
{
    public class ControlButton : Control , IButtonControl
    {
        #region Member Variables
        /// <summary>
        /// Read only when painting; in this class only Normal and Hot are assigned, by mouse enter
        /// and leave.
        /// </summary>
        protected API.CustomButtonState m_ButtonState ;
        /// <summary>
        /// Passed to API.RoundRectangle, which clamps it to the shrunken client size; zero or less
        /// gives square corners.
        /// </summary>
        private int m_Corner = 6;
        private Color m_HotColor = Color.Maroon ;
        /// <summary>
        /// Gets the drawing String of the control
        /// </summary>
        protected string m_String = @"r" ;

        private DialogResult m_DialogResult ;
        private Control m_Parent ;
        #endregion
        #region Constructors
        public ControlButton()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer sends all drawing through the
            // paint handlers into an off-screen buffer; ResizeRedraw repaints on every size
            // change, and Selectable lets the button take focus so OnKeyUp sees Space.
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.ResizeRedraw
                    | ControlStyles.StandardClick
                    | ControlStyles.Selectable
                    | ControlStyles.SupportsTransparentBackColor
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer, true);

            this.BackColor = Color.Gray ;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the corner radius of the control.
        /// </summary>
        [DefaultValue(6), Category("Appearance"), Description("Defines the radius of the control.")]
        public int CornerRadius
        {
            get
            {
                return m_Corner;
            }
            set
            {
                if (this.m_Corner != value)
                {
                    this.m_Corner = value;
                    this.Invalidate();
                }
            }
        }
        [Category("Appearance"), Description("Defines the string of the control."),DefaultValue(@"r")]
        public string String
        {
            get
            {
                return m_String;
            }
            set
            {
                if (m_String != value)
                {
                    m_String = value;
                    Invalidate();
                }
            }
        }

        [Description("Defines the color of the control when mouse is over it."),Category("Appearance")]
        public Color HotColor
        {
            get
            {
                return m_HotColor;
            }
            set
            {
                if (m_HotColor != value)
                {
                    m_HotColor = value;
                }
            }
        }
        #endregion
        #region Invalidated on ParentChange
        /// <summary>
        /// Each invalidation of the current parent repaints this button, keeping its copy of the
        /// parent's pixels current; a former parent no longer does.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (m_Parent != null)
                m_Parent.Invalidated -= new InvalidateEventHandler(OnParent_Invalidated);
            m_Parent = Parent;
            if (Parent != null)
                Parent.Invalidated += new InvalidateEventHandler(OnParent_Invalidated);
        }

        private void OnParent_Invalidated(object sender, InvalidateEventArgs e)
        {
            this.Invalidate();
        }
        #endregion
        #region MouseEnter/Leave Behaviour
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.m_ButtonState = API.CustomButtonState.Hot;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.m_ButtonState = API.CustomButtonState.Normal;
            this.Invalidate();
        }
        #endregion
        #region Default Size
        protected override Size DefaultSize
        {
            get
            {
                return new Size(34, 18);
            }
        }
        #endregion
        #region Draw Button
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;

            // The container saves the graphics state, so the translation used for the parent is
            // undone before the button's own shapes are drawn in client coordinates.
            GraphicsContainer gContainer = g.BeginContainer();
            Rectangle r = this.Bounds;   
            // Shifting by -Left and -Top maps parent coordinates onto this control, with r, the
            // Bounds in parent coordinates, as the clip; e.g. a button at (395, 4) shows parent
            // point (395, 4) at its own (0, 0).
            g.TranslateTransform(-Left, -Top);
            PaintEventArgs e = new PaintEventArgs(g, r);
            InvokePaintBackground(Parent, e);
            InvokePaint(Parent, e);
            g.ResetTransform();

            g.EndContainer(gContainer) ;
    
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //Get a Filled Round Rectangle
            GraphicsPath roundRect = API.RoundRectangle(this.ClientRectangle, m_Corner , API.Corners.All );
            
            //Fill the Round Rectangle with BackColor
            SolidBrush backSolidBrush = null;
            // HotColor fills while the mouse is over the button, BackColor otherwise; the border
            // is always a one-pixel ActiveBorder line.
            if (m_ButtonState == API.CustomButtonState.Hot)
            {
                backSolidBrush = new SolidBrush(this.m_HotColor);
            }
            else
            {
                backSolidBrush = new SolidBrush(this.BackColor);
            }
            //Draw Border
            using (Pen p = new Pen(SystemColors.ActiveBorder, 1))
            {
                g.FillPath(backSolidBrush, roundRect);
                g.DrawPath(p, roundRect);
            }
            //to dispose it so we can reused
            backSolidBrush.Dispose();

            using (Font u_Font = new Font("Marlett", 10))
            {
                TextFormatFlags flag = TextFormatFlags.HorizontalCenter |
                 TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
                Color c = SystemColors.Window ;
                // The label box is the path's bounds rounded to whole pixels and moved one pixel
                // right and down; the text is centered in it without padding.
                Rectangle r2 = Rectangle.Round(roundRect.GetBounds()) ;
                r2.X += 1 ;
                r2.Y += 1 ;
                TextRenderer.DrawText(g, m_String, u_Font, r2, c, flag) ;
            }
            roundRect.Dispose();
        }
        #endregion
        #region IButtonControl Members
        DialogResult IButtonControl.DialogResult
        {
            get
            {
                return m_DialogResult ;
            }
            set
            {
                // Values outside the DialogResult enumeration are ignored and the previous value
                // stays; it starts as DialogResult.None.
                if ( Enum.IsDefined ( typeof ( DialogResult ) , value ) )
                {
                    m_DialogResult = value ;
                }
            }
        }
    
        void IButtonControl.NotifyDefault(bool value)
        {
            // Becoming default or not only triggers a repaint; the painting does not depend on it.
            Invalidate() ;
        }

        void IButtonControl.PerformClick()
        {
            PerformClick() ;
        }
    
        /// <summary>
        /// Added to simulate button...
        /// </summary>
        public virtual void PerformClick()
        {
            base.OnClick ( EventArgs.Empty ) ;
        }
        #endregion
        #region OnKeyUp - MouseClick - DoubleClick

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Space on key-up acts as a click; other keys get only base handling.
            if (e.KeyCode == Keys.Space)
            {
                this.PerformClick();
            }
        }

        /// <summary>
        /// Routing clicks and double clicks through PerformClick lets a subclass override, such as
        /// ButtonMinMax's, run each time.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            this.PerformClick();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            this.PerformClick();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        #endregion

    }
}
