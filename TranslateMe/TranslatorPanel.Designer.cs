public sealed partial class TranslatorPanel {
  /// <summary>
  /// The query this panel sets the languages of.
  /// </summary>
  public GoogleTranslateQuery ApiInstance {
    get {
      return translateQuery;
    }
  }

  /// <summary>
  /// The source list starts with the auto-detect entry; the target list holds the languages only,
  /// English first.
  /// </summary>
  private void PopulateLanguages() {
    sourceLanguageComboBox.Items.Clear();
    targetLanguageComboBox.Items.Clear();
    sourceLanguageComboBox.Items.Add(new ControlLibrary.ImageComboBoxItem(Google.API.Translate.Language.Unknown, null));
    foreach (Google.API.Translate.Language language in Google.API.Translate.Language.Translatable) {
      System.Drawing.Image image = ControlLibrary.ImageListWrapper.Instance.GetImage(language.Name);
      sourceLanguageComboBox.Items.Add(new ControlLibrary.ImageComboBoxItem(language, image));
      targetLanguageComboBox.Items.Add(new ControlLibrary.ImageComboBoxItem(language, image));
    }
    sourceLanguageComboBox.SelectedIndex = 0;
    targetLanguageComboBox.SelectedIndex = 0;
  }

  private void ApplyLanguages() {
    translateQuery.SetSourceLanguage(GetLanguage(sourceLanguageComboBox));
    translateQuery.SetTargetLanguage(GetLanguage(targetLanguageComboBox));
  }

  private static Google.API.Translate.Language GetLanguage(ControlLibrary.ImageComboBox comboBox) {
    return (Google.API.Translate.Language)((ControlLibrary.ImageComboBoxItem)comboBox.SelectedItem).Item;
  }

  private string GetSourceLanguageName() {
    return sourceLanguageComboBox.Text;
  }

  private string GetTargetLanguageName() {
    return targetLanguageComboBox.Text;
  }

  private void SetSourceLanguage(string name) {
    sourceLanguageComboBox.Text = name;
  }

  private void SetTargetLanguage(string name) {
    targetLanguageComboBox.Text = name;
  }

  private void OnLanguageChanged(object sender, System.EventArgs e) {
    if (sourceLanguageComboBox.SelectedItem != null && targetLanguageComboBox.SelectedItem != null) {
      ApplyLanguages();
    }
  }

  /// <summary>
  /// Swaps the source and target languages; auto-detect has no target to swap with.
  /// </summary>
  private void OnReverseClick(object sender, System.EventArgs e) {
    if (translateQuery.GetSourceLanguage().IsDefault) {
      return;
    }
    string source = GetSourceLanguageName();
    SetSourceLanguage(GetTargetLanguageName());
    SetTargetLanguage(source);
  }

  private void InitializeComponent() {
    panel = new System.Windows.Forms.Panel();
    sourceLanguageComboBox = new ControlLibrary.ImageComboBox();
    reversePictureBox = new System.Windows.Forms.PictureBox();
    targetLanguageComboBox = new ControlLibrary.ImageComboBox();
    ((System.ComponentModel.ISupportInitialize)reversePictureBox).BeginInit();
    panel.SuspendLayout();
    SuspendLayout();
    panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    panel.BackColor = System.Drawing.SystemColors.Control;
    panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    panel.Controls.Add(sourceLanguageComboBox);
    panel.Controls.Add(reversePictureBox);
    panel.Controls.Add(targetLanguageComboBox);
    panel.Location = new System.Drawing.Point(0, 0);
    panel.Name = "panel";
    panel.Size = new System.Drawing.Size(300, 27);
    panel.TabIndex = 0;
    sourceLanguageComboBox.FormattingEnabled = true;
    sourceLanguageComboBox.Location = new System.Drawing.Point(3, 2);
    sourceLanguageComboBox.Name = "sourceLanguageComboBox";
    sourceLanguageComboBox.Size = new System.Drawing.Size(130, 21);
    sourceLanguageComboBox.TabIndex = 0;
    sourceLanguageComboBox.SelectedIndexChanged += new System.EventHandler(OnLanguageChanged);
    reversePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
    reversePictureBox.Image = ImageResources.GetCenterBitmap();
    reversePictureBox.Location = new System.Drawing.Point(139, 4);
    reversePictureBox.Name = "reversePictureBox";
    reversePictureBox.Size = new System.Drawing.Size(18, 18);
    reversePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
    reversePictureBox.TabStop = false;
    reversePictureBox.Click += new System.EventHandler(OnReverseClick);
    targetLanguageComboBox.FormattingEnabled = true;
    targetLanguageComboBox.Location = new System.Drawing.Point(163, 2);
    targetLanguageComboBox.Name = "targetLanguageComboBox";
    targetLanguageComboBox.Size = new System.Drawing.Size(130, 21);
    targetLanguageComboBox.TabIndex = 1;
    targetLanguageComboBox.SelectedIndexChanged += new System.EventHandler(OnLanguageChanged);
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    Controls.Add(panel);
    Name = "TranslatorPanel";
    Size = new System.Drawing.Size(300, 27);
    ((System.ComponentModel.ISupportInitialize)reversePictureBox).EndInit();
    panel.ResumeLayout(false);
    ResumeLayout(false);
  }
}
