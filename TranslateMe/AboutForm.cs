internal sealed partial class AboutForm : System.Windows.Forms.Form {
  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

  private System.Windows.Forms.PictureBox pictureBox1;

  private System.Windows.Forms.Label productNameLabel;

  private System.Windows.Forms.Label versionLabel;

  private System.Windows.Forms.Label copyrightLabel;

  private System.Windows.Forms.Label companyNameLabel;

  private System.Windows.Forms.Button closeButton;

  private System.Windows.Forms.GroupBox groupBox;

  private System.Windows.Forms.PictureBox pictureBox2;

  private System.Windows.Forms.Label label;

  private System.Windows.Forms.TextBox textBox;

  private System.Windows.Forms.PictureBox pictureBox3;

  private System.Windows.Forms.PictureBox pictureBox4;

  private System.Windows.Forms.LinkLabel linkLabel;

  /// <summary>
  /// All captions are read after InitializeComponent, so they overwrite the designer text.
  /// </summary>
  public AboutForm() {
    InitializeComponent();
    Text = GetTitle();
    productNameLabel.Text = GetProductName();
    versionLabel.Text = GetVersion();
    copyrightLabel.Text = GetCopyright();
    companyNameLabel.Text = GetCompany();
    linkLabel.Text = GetLinkAddress();
    // The link covers the whole label text, starting at 0 with the address length. It carries the
    // address itself as LinkData. If the label text and GetLinkAddress ever differ, the clickable
    // range no longer matches.
    linkLabel.Links.Add(0, GetLinkAddress().Length, GetLinkAddress());
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
