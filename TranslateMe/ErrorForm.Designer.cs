public sealed partial class ErrorForm {
  /// <summary>
  /// Shows the exception: its message above, its full text in the details box.
  /// </summary>
  public void SetError(System.Exception exception) {
    messageLabel.Text = exception.Message;
    detailsTextBox.Text = exception.ToString();
  }

  private void InitializeComponent() {
    iconPictureBox = new System.Windows.Forms.PictureBox();
    messageLabel = new System.Windows.Forms.Label();
    detailsTextBox = new System.Windows.Forms.TextBox();
    button1 = new System.Windows.Forms.Button();
    ((System.ComponentModel.ISupportInitialize)iconPictureBox).BeginInit();
    SuspendLayout();
    iconPictureBox.Location = new System.Drawing.Point(12, 12);
    iconPictureBox.Name = "iconPictureBox";
    iconPictureBox.Size = new System.Drawing.Size(32, 32);
    iconPictureBox.TabStop = false;
    messageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    messageLabel.Location = new System.Drawing.Point(54, 12);
    messageLabel.Name = "messageLabel";
    messageLabel.Size = new System.Drawing.Size(318, 32);
    messageLabel.TabIndex = 0;
    detailsTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    detailsTextBox.Location = new System.Drawing.Point(12, 52);
    detailsTextBox.Multiline = true;
    detailsTextBox.Name = "detailsTextBox";
    detailsTextBox.ReadOnly = true;
    detailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
    detailsTextBox.Size = new System.Drawing.Size(360, 150);
    detailsTextBox.TabIndex = 1;
    button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    button1.DialogResult = System.Windows.Forms.DialogResult.OK;
    button1.Location = new System.Drawing.Point(297, 210);
    button1.Name = "button1";
    button1.Size = new System.Drawing.Size(75, 23);
    button1.TabIndex = 2;
    button1.Text = "OK";
    button1.UseVisualStyleBackColor = true;
    button1.Click += new System.EventHandler(OnCloseClick);
    AcceptButton = button1;
    CancelButton = button1;
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    ClientSize = new System.Drawing.Size(384, 245);
    Controls.Add(iconPictureBox);
    Controls.Add(messageLabel);
    Controls.Add(detailsTextBox);
    Controls.Add(button1);
    MinimizeBox = false;
    Name = "ErrorForm";
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    Text = "Error";
    ((System.ComponentModel.ISupportInitialize)iconPictureBox).EndInit();
    ResumeLayout(false);
    PerformLayout();
  }

  private void OnCloseClick(object sender, System.EventArgs e) {
    Close();
  }
}
