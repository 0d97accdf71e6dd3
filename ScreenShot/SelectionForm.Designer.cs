using System;
using System.Drawing;
using System.Windows.Forms;

    internal sealed partial class SelectionForm
    {
    /// <summary>
    /// The captured area, or null before a selection is made.
    /// </summary>
    public Bitmap Area
    {
        get { return m_Area; }
        set { m_Area = value; }
    }

    /// <summary>
    /// Covers the whole virtual screen and brings the form to the front, so the selection can
    /// start anywhere.
    /// </summary>
    private void CoverScreen()
    {
        Bounds = SystemInformation.VirtualScreen;
        TopMost = true;
        BringToFront();
        Activate();
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // SelectionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(292, 266);
        this.ControlBox = false;
        this.Cursor = System.Windows.Forms.Cursors.Cross;
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SelectionForm";
        this.Opacity = 0.3D;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "SelectionForm";
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}
