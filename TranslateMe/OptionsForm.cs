public sealed partial class OptionsForm : System.Windows.Forms.Form {
  /// <summary>
  /// Each of the three hot-key slots holds a key plus its modifier flags in one Keys value. See
  /// HotKeyInfo.
  /// </summary>
  private HotKeyInfo firstHotKey;

  private HotKeyInfo secondHotKey;

  private HotKeyInfo thirdHotKey;

  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.Button button1;

  private System.Windows.Forms.Button button2;

  private System.Windows.Forms.NumericUpDown numericUpDown1;

  private System.Windows.Forms.CheckBox checkBox1;

  private System.Windows.Forms.CheckBox checkBox2;

  private System.Windows.Forms.ComboBox comboBox1;

  private System.Windows.Forms.ComboBox comboBox2;

  private System.Windows.Forms.Label label1;

  private System.Windows.Forms.ComboBox comboBox3;

  private System.Windows.Forms.Label label2;

  private System.Windows.Forms.TabControl tabControl1;

  private System.Windows.Forms.TabPage tabPage1;

  private System.Windows.Forms.TabPage tabPage2;

  private System.Windows.Forms.TabPage tabPage3;

  private System.Windows.Forms.Button button3;

  private System.Windows.Forms.Button button4;

  private System.Windows.Forms.ToolTip toolTip1;

  private System.Windows.Forms.Button button5;

  private System.Windows.Forms.TextBox textBox1;

  private System.Windows.Forms.TextBox textBox2;

  private System.Windows.Forms.TextBox textBox3;

  private System.Windows.Forms.Button button6;

  private System.Windows.Forms.Button button7;

  public OptionsForm() {
    InitializeComponent();
  }

  /// <summary>
  /// Settings are loaded only after base.OnLoad, so the designer-built controls exist before they
  /// are filled. The order is general settings, then hot keys, then services.
  /// </summary>
  protected override void OnLoad(System.EventArgs e) {
    base.OnLoad(e);
    LoadGeneralSettings();
    LoadHotKeySettings();
    LoadServiceSettings();
  }

  /// <summary>
  /// components holds designer-created non-control resources such as toolTip1. It is null when the
  /// designer created none.
  /// </summary>
  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
