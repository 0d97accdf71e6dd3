public sealed partial class ErrorForm : System.Windows.Forms.Form {
  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.TextBox detailsTextBox;

  private System.Windows.Forms.Label messageLabel;

  private System.Windows.Forms.PictureBox iconPictureBox;

  private System.Windows.Forms.Button button1;

  private System.Windows.Forms.Button button2;

  /// <summary>
  /// The error image and the window icon come from the system stock icons, not from the resource
  /// file.
  /// </summary>
  public ErrorForm() {
    InitializeComponent();
    iconPictureBox.Image = System.Drawing.SystemIcons.Error.ToBitmap();
    Icon = System.Drawing.SystemIcons.Application;
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
