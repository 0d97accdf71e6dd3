public sealed partial class TranslatorPanel : System.Windows.Forms.UserControl, Interfaces.IPanel {
  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.Panel panel;

  private System.Windows.Forms.PictureBox reversePictureBox;

  private ControlLibrary.ImageComboBox sourceLanguageComboBox;

  private ControlLibrary.ImageComboBox targetLanguageComboBox;

  private readonly GoogleTranslateQuery translateQuery = new GoogleTranslateQuery();

  /// <summary>
  /// The query is tied to this panel before the languages are filled and applied, so the applied
  /// languages can reach it.
  /// </summary>
  public TranslatorPanel() {
    InitializeComponent();
    translateQuery.Panel = this;
    PopulateLanguages();
    ApplyLanguages();
    System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
    toolTip.SetToolTip(reversePictureBox, "Reverse languages");
  }

  /// <summary>
  /// The format is "source:target" using display names, for example "Deutsch:Français".
  /// </summary>
  public string Settings {
    get {
      return GetSourceLanguageName() + ':' + GetTargetLanguageName();
    }
    set {
      // The value must hold a ':'. Without one, parts[1] throws IndexOutOfRangeException, and a
      // null value throws on Split. Only the first two parts are used.
      string[] parts = value.Split(':');
      SetSourceLanguage(parts[0]);
      SetTargetLanguage(parts[1]);
    }
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
