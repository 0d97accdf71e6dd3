/*
 * A ControlButton whose drawn string is "0", which ControlButton paints in the Marlett font.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D ;
using System.Windows.Forms.Design;

namespace ControlLibrary
{
    public class ButtonMin : ControlButton
    {
        public ButtonMin()
        {
            String = @"0" ;
        }
    }
}
