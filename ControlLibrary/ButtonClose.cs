/*
 * A ControlButton whose drawn string is "r", which ControlButton paints in the Marlett font.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D ;
using System.Windows.Forms.Design;

namespace ControlLibrary
{
    public class ButtonClose : ControlButton
    {
        public ButtonClose()
        {
            String = @"r" ;
        }
    }
}
