public sealed partial class OptionsForm {
  /// <summary>
  /// The services' names in the main window's order, for the popup service list.
  /// </summary>
  public string[] ServiceNames { get; set; }

  private void LoadGeneralSettings() {
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    numericUpDown1.Value = settings.Timeout;
    checkBox1.Checked = settings.StartHidden;
    checkBox2.Checked = settings.AutoHide;
    comboBox1.Items.Clear();
    foreach (string name in LanguageMap.GetReverseMap().Values) {
      comboBox1.Items.Add(name);
    }
    comboBox1.Text = LanguageMap.LookupForward(settings.InterfaceLanguage);
  }

  private void LoadHotKeySettings() {
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    firstHotKey = ShowHotKey(textBox1, settings.FirstHotKey);
    secondHotKey = ShowHotKey(textBox2, settings.SecondHotKey);
    thirdHotKey = ShowHotKey(textBox3, settings.ThirdHotKey);
  }

  private static HotKeyInfo ShowHotKey(System.Windows.Forms.TextBox textBox, System.Windows.Forms.Keys key) {
    HotKeyInfo info = (key == System.Windows.Forms.Keys.None) ? null : new HotKeyInfo(key);
    textBox.Text = (info == null) ? string.Empty : info.ToString();
    return info;
  }

  private void LoadServiceSettings() {
    comboBox2.Items.Clear();
    comboBox2.Items.AddRange(ServiceNames ?? new string[0]);
    if (TranslateMe.Properties.Settings.Default.PopupQueryIndex < comboBox2.Items.Count) {
      comboBox2.SelectedIndex = TranslateMe.Properties.Settings.Default.PopupQueryIndex;
    }
  }

  private void SaveSettings() {
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    settings.Timeout = (int)numericUpDown1.Value;
    settings.StartHidden = checkBox1.Checked;
    settings.AutoHide = checkBox2.Checked;
    settings.InterfaceLanguage = LanguageMap.LookupReverse(comboBox1.Text);
    settings.FirstHotKey = (firstHotKey == null) ? System.Windows.Forms.Keys.None : firstHotKey.Key;
    settings.SecondHotKey = (secondHotKey == null) ? System.Windows.Forms.Keys.None : secondHotKey.Key;
    settings.ThirdHotKey = (thirdHotKey == null) ? System.Windows.Forms.Keys.None : thirdHotKey.Key;
    if (comboBox2.SelectedIndex >= 0) {
      settings.PopupQueryIndex = comboBox2.SelectedIndex;
    }
    settings.Save();
  }

  /// <summary>
  /// Records the pressed combination into the box; one with no modifier, or modifiers only, is
  /// refused and the slot keeps its key.
  /// </summary>
  private static HotKeyInfo RecordHotKey(System.Windows.Forms.TextBox textBox, HotKeyInfo current, System.Windows.Forms.KeyEventArgs e) {
    e.SuppressKeyPress = true;
    HotKeyInfo info = new HotKeyInfo(e.KeyData);
    if (info.HasNoModifiers() || info.IsModifierOnly()) {
      return current;
    }
    textBox.Text = info.ToString();
    return info;
  }

  private void OnFirstHotKeyKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
    firstHotKey = RecordHotKey(textBox1, firstHotKey, e);
  }

  private void OnSecondHotKeyKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
    secondHotKey = RecordHotKey(textBox2, secondHotKey, e);
  }

  private void OnThirdHotKeyKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
    thirdHotKey = RecordHotKey(textBox3, thirdHotKey, e);
  }

  private void OnClearFirstHotKeyClick(object sender, System.EventArgs e) {
    firstHotKey = ShowHotKey(textBox1, System.Windows.Forms.Keys.None);
  }

  private void OnClearSecondHotKeyClick(object sender, System.EventArgs e) {
    secondHotKey = ShowHotKey(textBox2, System.Windows.Forms.Keys.None);
  }

  private void OnClearThirdHotKeyClick(object sender, System.EventArgs e) {
    thirdHotKey = ShowHotKey(textBox3, System.Windows.Forms.Keys.None);
  }

  private void OnOkClick(object sender, System.EventArgs e) {
    SaveSettings();
  }

  private static System.Windows.Forms.Label AddLabel(System.Windows.Forms.Control parent, string text, int y) {
    System.Windows.Forms.Label label = new System.Windows.Forms.Label();
    label.AutoSize = true;
    label.Location = new System.Drawing.Point(8, y + 3);
    label.Text = text;
    parent.Controls.Add(label);
    return label;
  }

  private void InitializeComponent() {
    components = new System.ComponentModel.Container();
    tabControl1 = new System.Windows.Forms.TabControl();
    tabPage1 = new System.Windows.Forms.TabPage();
    tabPage2 = new System.Windows.Forms.TabPage();
    tabPage3 = new System.Windows.Forms.TabPage();
    numericUpDown1 = new System.Windows.Forms.NumericUpDown();
    checkBox1 = new System.Windows.Forms.CheckBox();
    checkBox2 = new System.Windows.Forms.CheckBox();
    comboBox1 = new System.Windows.Forms.ComboBox();
    textBox1 = new System.Windows.Forms.TextBox();
    textBox2 = new System.Windows.Forms.TextBox();
    textBox3 = new System.Windows.Forms.TextBox();
    button5 = new System.Windows.Forms.Button();
    button6 = new System.Windows.Forms.Button();
    button7 = new System.Windows.Forms.Button();
    label1 = new System.Windows.Forms.Label();
    comboBox2 = new System.Windows.Forms.ComboBox();
    button1 = new System.Windows.Forms.Button();
    button2 = new System.Windows.Forms.Button();
    toolTip1 = new System.Windows.Forms.ToolTip(components);
    ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
    tabControl1.SuspendLayout();
    SuspendLayout();
    tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
    tabControl1.Controls.Add(tabPage1);
    tabControl1.Controls.Add(tabPage2);
    tabControl1.Controls.Add(tabPage3);
    tabControl1.Location = new System.Drawing.Point(8, 8);
    tabControl1.Name = "tabControl1";
    tabControl1.SelectedIndex = 0;
    tabControl1.Size = new System.Drawing.Size(320, 170);
    tabPage1.Name = "tabPage1";
    tabPage1.Text = "General";
    tabPage2.Name = "tabPage2";
    tabPage2.Text = "Hot keys";
    tabPage3.Name = "tabPage3";
    tabPage3.Text = "Services";
    AddLabel(tabPage1, "Timeout (seconds):", 10);
    numericUpDown1.Location = new System.Drawing.Point(160, 10);
    numericUpDown1.Minimum = 1;
    numericUpDown1.Maximum = 120;
    numericUpDown1.Name = "numericUpDown1";
    numericUpDown1.Size = new System.Drawing.Size(60, 20);
    checkBox1.AutoSize = true;
    checkBox1.Location = new System.Drawing.Point(10, 40);
    checkBox1.Name = "checkBox1";
    checkBox1.Text = "Start hidden in the tray";
    checkBox2.AutoSize = true;
    checkBox2.Location = new System.Drawing.Point(10, 64);
    checkBox2.Name = "checkBox2";
    checkBox2.Text = "Hide when clicking outside the window";
    AddLabel(tabPage1, "Interface language:", 92);
    comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    comboBox1.Location = new System.Drawing.Point(160, 92);
    comboBox1.Name = "comboBox1";
    comboBox1.Size = new System.Drawing.Size(140, 21);
    tabPage1.Controls.Add(numericUpDown1);
    tabPage1.Controls.Add(checkBox1);
    tabPage1.Controls.Add(checkBox2);
    tabPage1.Controls.Add(comboBox1);
    System.Windows.Forms.TextBox[] hotKeyBoxes = new System.Windows.Forms.TextBox[] { textBox1, textBox2, textBox3 };
    System.Windows.Forms.Button[] clearButtons = new System.Windows.Forms.Button[] { button5, button6, button7 };
    string[] hotKeyNames = new string[] { "Show or hide:", "Translate selection:", "Popup selection:" };
    for (int i = 0; i < 3; i++) {
      AddLabel(tabPage2, hotKeyNames[i], 10 + (i * 30));
      hotKeyBoxes[i].Location = new System.Drawing.Point(120, 10 + (i * 30));
      hotKeyBoxes[i].Name = "textBox" + (i + 1);
      hotKeyBoxes[i].ReadOnly = true;
      hotKeyBoxes[i].Size = new System.Drawing.Size(120, 20);
      toolTip1.SetToolTip(hotKeyBoxes[i], "Press a key with Control, Alt or Shift");
      clearButtons[i].Location = new System.Drawing.Point(246, 9 + (i * 30));
      clearButtons[i].Name = "button" + (i + 5);
      clearButtons[i].Size = new System.Drawing.Size(50, 22);
      clearButtons[i].Text = "Clear";
      tabPage2.Controls.Add(hotKeyBoxes[i]);
      tabPage2.Controls.Add(clearButtons[i]);
    }
    textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(OnFirstHotKeyKeyDown);
    textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(OnSecondHotKeyKeyDown);
    textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(OnThirdHotKeyKeyDown);
    button5.Click += new System.EventHandler(OnClearFirstHotKeyClick);
    button6.Click += new System.EventHandler(OnClearSecondHotKeyClick);
    button7.Click += new System.EventHandler(OnClearThirdHotKeyClick);
    label1.AutoSize = true;
    label1.Location = new System.Drawing.Point(8, 13);
    label1.Name = "label1";
    label1.Text = "Popup service:";
    comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    comboBox2.Location = new System.Drawing.Point(120, 10);
    comboBox2.Name = "comboBox2";
    comboBox2.Size = new System.Drawing.Size(170, 21);
    tabPage3.Controls.Add(label1);
    tabPage3.Controls.Add(comboBox2);
    button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    button1.DialogResult = System.Windows.Forms.DialogResult.OK;
    button1.Location = new System.Drawing.Point(172, 186);
    button1.Name = "button1";
    button1.Size = new System.Drawing.Size(75, 23);
    button1.Text = "OK";
    button1.Click += new System.EventHandler(OnOkClick);
    button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    button2.Location = new System.Drawing.Point(253, 186);
    button2.Name = "button2";
    button2.Size = new System.Drawing.Size(75, 23);
    button2.Text = "Cancel";
    AcceptButton = button1;
    CancelButton = button2;
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    ClientSize = new System.Drawing.Size(336, 217);
    Controls.Add(tabControl1);
    Controls.Add(button1);
    Controls.Add(button2);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "OptionsForm";
    ShowInTaskbar = false;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    Text = "Options";
    ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
    tabControl1.ResumeLayout(false);
    ResumeLayout(false);
  }
}
