public sealed partial class TranslationForm : ControlLibrary.CustomForm1 {
  private System.Collections.Generic.List<Interfaces.IQuery> queries = new System.Collections.Generic.List<Interfaces.IQuery>();

  private int queryIndex;

  private ushort firstHotKeyId;

  private ushort secondHotKeyId;

  private ushort thirdHotKeyId;

  private Interfaces.IQuery activeQuery;

  private Interfaces.IQuery secondaryQuery;

  private bool isReady = true;

  private ControlLibrary.MsgBox messageBox = null;

  private KeyHook.MouseHook mouseHook = null;

  private RecentSearchesForm recentSearchesForm = null;

  private bool isLoaded;

  private bool autoHide = true;

  private bool isBusy;

  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.Button button1;

  private System.Windows.Forms.Button button2;

  private System.ComponentModel.BackgroundWorker backgroundWorker1;

  private System.Windows.Forms.NotifyIcon notifyIcon;

  private System.Windows.Forms.TextBox textBox1;

  private System.Windows.Forms.PictureBox pictureBox1;

  private System.Windows.Forms.WebBrowser webBrowser;

  private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

  private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

  private System.Windows.Forms.PictureBox pictureBox2;

  private System.Windows.Forms.Button button3;

  private System.Windows.Forms.ImageList imageList;

  private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;

  private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

  private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

  private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;

  private System.Windows.Forms.Panel panel1;

  private TranslatorPanel translatorPanel;

  private System.ComponentModel.BackgroundWorker backgroundWorker2;

  private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;

  private WikipediaAPI.PanelWikipedia wikipediaPanel;

  private GoogleDictionary.PanelGoogleDictionary googleDictionaryPanel;

  private DictionaryDotComAPI.PanelDictionaryDotCom dictionaryDotComPanel;

  private System.Windows.Forms.ToolTip toolTip;

  private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;

  private bool isClosing = false;

  private System.Windows.Forms.PictureBox pictureBox3;

  private System.Windows.Forms.PictureBox pictureBox4;

  private System.Windows.Forms.Timer timer;

  private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;

  /// <summary>
  /// The form starts hidden, minimized and out of the taskbar, so no window flashes at startup.
  /// OnShown decides later whether to reveal it.
  /// </summary>
  public TranslationForm() {
    base.Visible = false;
    base.WindowState = System.Windows.Forms.FormWindowState.Minimized;
    base.ShowInTaskbar = false;
    InitializeComponent();
  }

  protected override void OnLoad(System.EventArgs e) {
    base.OnLoad(e);
    LoadSettings();
  }

  /// <summary>
  /// Hooks are installed first; then the form is revealed, or sent to the tray when it starts
  /// hidden. isLoaded is set last, so the location and size handlers ignore the layout changes
  /// made during startup.
  /// </summary>
  protected override void OnShown(System.EventArgs e) {
    base.OnShown(e);
    InitializeHooks();
    // Pending messages are pumped here so hook setup finishes before the window state changes.
    System.Windows.Forms.Application.DoEvents();
    if (!IsStartHidden()) {
      base.Visible = true;
      base.ShowInTaskbar = true;
      base.WindowState = System.Windows.Forms.FormWindowState.Normal;
    }
    else {
      HideToTray();
    }
    isLoaded = true;
  }

  /// <summary>
  /// A user close only hides the window to the tray and cancels the close. The tray menu's exit
  /// (isClosing) and any other close reason, such as shutdown or Application.Exit, let the form
  /// close and reach CleanUp.
  /// </summary>
  protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
    if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing && !isClosing) {
      HideToTray();
      e.Cancel = true;
    }
    base.OnFormClosing(e);
  }

  protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e) {
    CleanUp();
    base.OnFormClosed(e);
  }

  /// <summary>
  /// Location is saved only in the Normal state, so a minimized or maximized position never
  /// overwrites the stored one. The maximize bounds follow whichever screen the form is now on.
  /// </summary>
  protected override void OnLocationChanged(System.EventArgs e) {
    base.OnLocationChanged(e);
    if (isLoaded && base.WindowState == System.Windows.Forms.FormWindowState.Normal) {
      TranslateMe.Properties.Settings.Default.Location = base.Location;
      base.MaximizedBounds = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), System.Windows.Forms.Screen.GetWorkingArea(this).Size);
      MaximumSize = System.Windows.Forms.Screen.GetWorkingArea(this).Size;
    }
  }

  /// <summary>
  /// Size is saved only in the Normal state. Minimizing after load sends the form to the tray
  /// instead of the taskbar.
  /// </summary>
  protected override void OnResize(System.EventArgs e) {
    base.OnResize(e);
    if (isLoaded && base.WindowState == System.Windows.Forms.FormWindowState.Normal) {
      TranslateMe.Properties.Settings.Default.MainFormSize = base.Size;
    }
    else {
      if (isLoaded && base.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
        HideToTray();
      }
    }
  }

  /// <summary>
  /// Every message is inspected first and then still passed to the base, so default handling is
  /// never suppressed here.
  /// </summary>
  protected override void WndProc(ref System.Windows.Forms.Message m) {
    ProcessWindowMessage(ref m);
    base.WndProc(ref m);
  }

  /// <summary>
  /// Escape hides to the tray and is reported as handled, so focused child controls never receive
  /// it.
  /// </summary>
  protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
    if (keyData == System.Windows.Forms.Keys.Escape) {
      HideToTray();
      return true;
    }
    return base.ProcessCmdKey(ref msg, keyData);
  }

  /// <summary>
  /// A double-click toggles between Maximized and Normal. Any other state, such as Minimized,
  /// becomes Maximized.
  /// </summary>
  protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e) {
    base.WindowState = (base.WindowState == System.Windows.Forms.FormWindowState.Maximized) ? System.Windows.Forms.FormWindowState.Normal : System.Windows.Forms.FormWindowState.Maximized;
    base.OnMouseDoubleClick(e);
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
}
