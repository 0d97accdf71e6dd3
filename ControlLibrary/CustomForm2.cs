/*
 * A small borderless, always-on-top window kept off the taskbar, which opens without taking
 * activation and draws a one-pixel black border around its client area. Its only child is a
 * 16-by-16 picture box pinned top-right; clicking it hides the form when HideOnClose is true and
 * closes it otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;


namespace ControlLibrary
{
    public class CustomForm2 : Form
    {
        #region Controls
        private IContainer components;
        private PictureBox pictureBox1;
        private bool m_HideOnClose ;
        #endregion
        #region Constructor
        public CustomForm2()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Material Designer
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox1.Image = global::Resources2.closeHover ;
            this.pictureBox1.Location = new System.Drawing.Point(142, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.OnClose_Click);
            // 
            // CustomForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(159, 54);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomForm2";
            this.ShowInTaskbar = false;
            this.Text = "CustomForm2";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region No Activate Style
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended-style bit to the window's creation parameters, alongside
                // ShowWithoutActivation returning true below.
                cp.ExStyle = cp.ExStyle | 0x8000000;
                return cp;
            }
        }
        #endregion
        #region Calculated show without activation
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }
        #endregion
        #region Border
        protected override void OnPaint(PaintEventArgs e)
        {
            // The border is drawn before base painting, so Paint handlers draw over it.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
        #endregion
        #region HideOnClose
        public bool HideOnClose
        {
            get
            {
                return m_HideOnClose ;
            }
            set
            {
                m_HideOnClose = value ;
            }
        }
        #endregion
        #region OnClose
        private void OnClose_Click(object sender, EventArgs e)
        {
            // Hiding keeps the form for a later Show, while Close on a form opened with Show
            // disposes it.
            if ( HideOnClose )
            {
                Hide() ;
            }
            else
            {
                Close() ;
            }
        }
        #endregion
    }
}
