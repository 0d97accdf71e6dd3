/*
 * A ControlButton whose string switches between "1" and "2": setRedrawState picks it from a window
 * state, and PerformClick flips it on each click.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D ;
using System.Windows.Forms.Design;

namespace ControlLibrary
{
    public class ButtonMinMax : ControlButton
    {
        private bool m_Maximized = false ;

        public ButtonMinMax()
        {
            String = @"1";
        }
        public void setRedrawState(FormWindowState state)
        {
            if (state == System.Windows.Forms.FormWindowState.Maximized)
                String = @"2" ;
            else
                String = @"1" ;
        }
        /// <summary>
        /// Runs the click first, then swaps the string and m_Maximized; CustomForm1 resets the
        /// string from WindowState in OnResize and OnPaint.
        /// </summary>
        public override void PerformClick()
        {
            base.PerformClick();
            if (m_Maximized)
                String = @"1" ;
            else
                String = @"2" ;
            m_Maximized = !m_Maximized ;
        }
    }
}
