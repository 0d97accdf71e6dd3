internal sealed partial class AboutForm {
  private static T GetAttribute<T>() where T : System.Attribute {
    object[] attributes = typeof(AboutForm).Assembly.GetCustomAttributes(typeof(T), false);
    return (attributes.Length == 0) ? null : (T)attributes[0];
  }

  private static string GetTitle() {
    System.Reflection.AssemblyTitleAttribute title = GetAttribute<System.Reflection.AssemblyTitleAttribute>();
    return "About " + ((title != null) ? title.Title : typeof(AboutForm).Assembly.GetName().Name);
  }

  private static string GetProductName() {
    System.Reflection.AssemblyProductAttribute product = GetAttribute<System.Reflection.AssemblyProductAttribute>();
    return (product != null) ? product.Product : string.Empty;
  }

  private static string GetVersion() {
    return "Version " + typeof(AboutForm).Assembly.GetName().Version;
  }

  private static string GetCopyright() {
    System.Reflection.AssemblyCopyrightAttribute copyright = GetAttribute<System.Reflection.AssemblyCopyrightAttribute>();
    return (copyright != null) ? copyright.Copyright : string.Empty;
  }

  private static string GetCompany() {
    System.Reflection.AssemblyCompanyAttribute company = GetAttribute<System.Reflection.AssemblyCompanyAttribute>();
    return (company != null) ? company.Company : string.Empty;
  }

  private static string GetLinkAddress() {
    return "http://www.translateme.example/";
  }

  private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
    System.Diagnostics.Process.Start((string)e.Link.LinkData);
  }

  private void InitializeComponent() {
    tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    pictureBox1 = new System.Windows.Forms.PictureBox();
    productNameLabel = new System.Windows.Forms.Label();
    versionLabel = new System.Windows.Forms.Label();
    copyrightLabel = new System.Windows.Forms.Label();
    companyNameLabel = new System.Windows.Forms.Label();
    linkLabel = new System.Windows.Forms.LinkLabel();
    textBox = new System.Windows.Forms.TextBox();
    closeButton = new System.Windows.Forms.Button();
    tableLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
    SuspendLayout();
    tableLayoutPanel.ColumnCount = 2;
    tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33f));
    tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67f));
    tableLayoutPanel.Controls.Add(pictureBox1, 0, 0);
    tableLayoutPanel.Controls.Add(productNameLabel, 1, 0);
    tableLayoutPanel.Controls.Add(versionLabel, 1, 1);
    tableLayoutPanel.Controls.Add(copyrightLabel, 1, 2);
    tableLayoutPanel.Controls.Add(companyNameLabel, 1, 3);
    tableLayoutPanel.Controls.Add(linkLabel, 1, 4);
    tableLayoutPanel.Controls.Add(textBox, 1, 5);
    tableLayoutPanel.Controls.Add(closeButton, 1, 6);
    tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    tableLayoutPanel.Location = new System.Drawing.Point(9, 9);
    tableLayoutPanel.Name = "tableLayoutPanel";
    tableLayoutPanel.RowCount = 7;
    for (int row = 0; row < 5; row++) {
      tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10f));
    }
    tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40f));
    tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10f));
    tableLayoutPanel.Size = new System.Drawing.Size(417, 245);
    tableLayoutPanel.TabIndex = 0;
    pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
    pictureBox1.Image = ImageResources.GetLanguages24Bitmap();
    pictureBox1.Name = "pictureBox1";
    tableLayoutPanel.SetRowSpan(pictureBox1, 7);
    pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
    pictureBox1.TabStop = false;
    foreach (System.Windows.Forms.Label label in new System.Windows.Forms.Label[] { productNameLabel, versionLabel, copyrightLabel, companyNameLabel, linkLabel }) {
      label.Dock = System.Windows.Forms.DockStyle.Fill;
      label.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
      label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    }
    productNameLabel.Name = "productNameLabel";
    versionLabel.Name = "versionLabel";
    copyrightLabel.Name = "copyrightLabel";
    companyNameLabel.Name = "companyNameLabel";
    linkLabel.Name = "linkLabel";
    linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked);
    textBox.Dock = System.Windows.Forms.DockStyle.Fill;
    textBox.Multiline = true;
    textBox.Name = "textBox";
    textBox.ReadOnly = true;
    textBox.TabStop = false;
    textBox.Text = "Translates a word or a text through Google Translate, Google Dictionary, Dictionary.com and Wikipedia.";
    closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    closeButton.Name = "closeButton";
    closeButton.Size = new System.Drawing.Size(75, 23);
    closeButton.TabIndex = 0;
    closeButton.Text = "&OK";
    AcceptButton = closeButton;
    CancelButton = closeButton;
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    ClientSize = new System.Drawing.Size(435, 263);
    Controls.Add(tableLayoutPanel);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "AboutForm";
    Padding = new System.Windows.Forms.Padding(9);
    ShowInTaskbar = false;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    tableLayoutPanel.ResumeLayout(false);
    tableLayoutPanel.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
    ResumeLayout(false);
  }
}
