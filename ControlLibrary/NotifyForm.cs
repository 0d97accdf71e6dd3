/*
 * A small notice form whose label covers most of its client area. Text and ForeColor are
 * redirected to that label. Clicks on the label are raised as the form's own MouseClick.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary
{
    public class NotifyForm : CustomForm2
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMain;

        public NotifyForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which is where lblMain is created.
            lblMain.MouseClick += new MouseEventHandler(NotifyForm_MouseClick);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMain = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMain.Location = new System.Drawing.Point(2, 2);
            this.lblMain.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(135, 50);
            this.lblMain.TabIndex = 2;
            this.lblMain.Text = "lblMain";
            // 
            // CustomNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RoyalBlue;
            this.ClientSize = new System.Drawing.Size(159, 54);
            this.Controls.Add(this.lblMain);
            this.Name = "CustomNotify";
            base.Text = "Notice";
            this.Controls.SetChildIndex(this.lblMain, 0);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 亮表面的文本
        /// </summary>
        public new string Text
        {
            // Hides Control.Text rather than overriding it, so calls made through a Form- or
            // Control-typed reference still reach the window caption.
            get { return lblMain.Text; }
            set { lblMain.Text = value; }
        }

        /// <summary>
        /// 获取或设置亮表面的文本的颜色
        /// </summary>
        public new Color ForeColor
        {
            get { return lblMain.ForeColor; }
            set { lblMain.ForeColor = value; }
        }

        private void NotifyForm_MouseClick(object sender, MouseEventArgs e)
        {
            // Passes the label's event args unchanged, so the coordinates are relative to the
            // label: a click at label point (10,10) arrives as (10,10), not as the form point
            // (12,12).
            this.OnMouseClick(e);
        }
    }
}
