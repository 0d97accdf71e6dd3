/*
 * Shows a message in a NotifyForm at a chosen screen point and, after a set time, slides it down
 * off the primary screen. Show moves the form to Location, shows it and starts one timer; the
 * timer's ticks walk TimerState from Shown to Expiring to Hidden, switching to a short interval
 * for the slide. SetLocation only stores a point, used at the next Show, and the color, cursor and
 * MouseClick members pass straight through to the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ControlLibrary
{
    public class MsgBox
    {
        public enum ELocation
        {
            BottomRight,
            BottomLeft
        }
        /// <summary>
        /// Show sets Shown, and the first tick sets Expiring. Expiring ticks move the form until it
        /// is off the screen, then Hide sets Hidden, and a tick while Hidden stops the timer.
        /// </summary>
        private enum TimerState
        {
            Shown,
            Expiring,
            Hidden
        }
        #region Constants
        public const int k_Padding = 2;
        public const int k_DefaultInterval = 3000;
        /// <summary>
        /// Milliseconds between slide steps, and pixels moved per step.
        /// </summary>
        public const int k_HideSpeed = 10;
        public const int k_HideJump = 10;
        #endregion
        #region Member Variables
        int m_Interval;
        private System.Drawing.Point m_Location;

        /// <summary>
        /// Created with the MsgBox and reused for every message.
        /// </summary>
        private NotifyForm m_Form = new NotifyForm();
        private Timer m_TimerBase = new Timer();

        TimerState m_State = TimerState.Hidden;
        #endregion
        #region Constructor
        public MsgBox()
        {
            this.Interval = k_DefaultInterval;
            m_Form.StartPosition = FormStartPosition.Manual;
            m_Form.HideOnClose = true ;
            m_TimerBase.Tick += new EventHandler(s_Timer_Tick);
        }
        #endregion
        #region MsgBoxEvents
        public event MouseEventHandler MouseClick
        {
            add
            {
                m_Form.MouseClick += value;
            }
            remove
            {
                m_Form.MouseClick -= value;
            }
        }
        #endregion
        #region Interval
        public int Interval
        {
            get
            {
                return m_Interval;
            }
            set
            {
                m_Interval = value;
            }
        }
        #endregion
        #region Timer Tick
        protected void s_Timer_Tick(object sender, EventArgs e)
        {
            switch (m_State)
            {
                case TimerState.Shown:
                    m_State = TimerState.Expiring;
                    // Changing the running timer to a 10 ms interval starts the slide.
                    m_TimerBase.Interval = k_HideSpeed;
                    break;
                case TimerState.Expiring:
                    // Each step moves the form down by k_HideJump pixels while its top is above
                    // the primary screen's bottom edge.
                    if (m_Form.Top < Screen.PrimaryScreen.Bounds.Bottom)
                    {
                        // e.g. Top 978 against a bottom of 1080 takes 11 steps, ending at 1088,
                        // before the next tick hides the form.
                        m_Form.Top += k_HideJump;
                    }
                    else
                    {
                        Hide();
                    }

                    break;
                case TimerState.Hidden:
                    // Reached one tick after Hide, so the timer stops at most one interval later.
                    m_TimerBase.Stop();
                    break;
            }
        }
        #endregion
        #region Location
        public Point Location
        {
            get
            {
                return m_Location;
            }
            set
            {
                m_Location = value ;
            }
        }
        public void SetLocation(ELocation i_Location)
        {
            Point location = Point.Empty;
            switch ( i_Location )
            {
                case ELocation.BottomLeft:
                    location.X = k_Padding;
                    // Y puts the form's bottom k_Padding pixels above the working area's height,
                    // and X does the same for the right edge; e.g. width 1920, height 1040 and a
                    // 200 by 60 form give (1718, 978) for BottomRight. It reads m_Form's size, so
                    // call it once that size is final.
                    location.Y = Screen.PrimaryScreen.WorkingArea.Height - m_Form.Height - k_Padding;
                    break;
                case ELocation.BottomRight:
                    location.X = Screen.PrimaryScreen.WorkingArea.Width - m_Form.Width - k_Padding;
                    location.Y = Screen.PrimaryScreen.WorkingArea.Height - m_Form.Height - k_Padding;
                    break;
            }
            Location = location ;
        }
        #endregion
        #region Show / Hide
        public void Show(string i_Message)
        {
            Show(i_Message, Interval);
        }

        /// <summary>
        /// Show the alert window
        /// </summary>
        /// <param name="i_Message"></param>
        /// <param name="i_Interval">How long (ms) to show the alert</param>
        public void Show(string i_Message, int i_Interval)
        {
            // Stopping first cancels any countdown or slide in progress, so a repeated Show
            // restarts the full interval from Location.
            m_TimerBase.Stop();

            m_Form.Text=i_Message;
            m_Form.Location=Location;
            m_Form.Show();
            m_State = TimerState.Shown;
            // Timer.Interval must be at least 1, so zero or a negative i_Interval throws here.
            m_TimerBase.Interval = i_Interval;
            m_TimerBase.Start();
        }
        

        /// <summary>
        /// Hides the form; the next tick stops the timer.
        /// </summary>
        public void Hide()
        {
            m_State = TimerState.Hidden;
            m_Form.Hide();
        }
        #endregion
        #region Cursor
        public Cursor Cursor
        {
            get
            {
                return m_Form.Cursor;
            }

            set
            {
                m_Form.Cursor = value;
            }
        }
        #endregion
        #region BackColor
        public Color BackColor
        {
            get
            {
                return m_Form.BackColor;
            }
            set
            {
                m_Form.BackColor = value ;
            }
        }
        #endregion
        #region ForeColor
        public Color ForeColor
        {
            get
            {
                return m_Form.ForeColor;
            }
            set
            {
                m_Form.ForeColor = value ;
            }
        }
        #endregion
    }
}
