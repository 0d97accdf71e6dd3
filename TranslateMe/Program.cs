internal static class Program {
  /// <summary>
  /// The start: the main window runs the message loop until the tray menu's exit.
  /// </summary>
  [System.STAThread]
  private static void Main() {
    System.Windows.Forms.Application.EnableVisualStyles();
    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
    System.Windows.Forms.Application.Run(new TranslationForm());
  }
}
