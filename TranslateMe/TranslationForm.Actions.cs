public sealed partial class TranslationForm {
  /// <summary>
  /// True while the timer waits for a copied selection that goes to the popup rather than the
  /// window.
  /// </summary>
  private bool popupOnTick;

  /// <summary>
  /// The text the popup shows a result for; a click on the popup opens the window with it.
  /// </summary>
  private string popupText;

  /// <summary>
  /// The services in a fixed order, then the saved window bounds, service, panel settings and
  /// options.
  /// </summary>
  private void LoadSettings() {
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    queries.Clear();
    queries.Add(translatorPanel.ApiInstance);
    queries.Add(googleDictionaryPanel.ApiInstance);
    queries.Add(dictionaryDotComPanel.ApiInstance);
    queries.Add(wikipediaPanel.ApiInstance);
    // The bounds are set in the normal state, the one they are saved from: Mono drops bounds
    // set while the window is minimized.
    base.WindowState = System.Windows.Forms.FormWindowState.Normal;
    base.Location = settings.Location;
    base.Size = settings.MainFormSize;
    base.WindowState = System.Windows.Forms.FormWindowState.Minimized;
    translatorPanel.Settings = settings.TranslatorSettings;
    googleDictionaryPanel.Settings = settings.GoogleDictionarySettings;
    dictionaryDotComPanel.Settings = settings.DictionaryDotComSettings;
    wikipediaPanel.Settings = settings.WikipediaSettings;
    queryIndex = settings.QueryIndex % queries.Count;
    ShowActiveQuery();
    ApplyOptions();
  }

  /// <summary>
  /// The settings the options dialog changes, applied again after it saves them.
  /// </summary>
  private void ApplyOptions() {
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    foreach (Interfaces.IQuery query in queries) {
      query.Timeout = System.TimeSpan.FromSeconds(settings.Timeout);
    }
    autoHide = settings.AutoHide;
    secondaryQuery = queries[settings.PopupQueryIndex % queries.Count];
    ImageResources.SetResourceCulture(new System.Globalization.CultureInfo(settings.InterfaceLanguage));
  }

  private bool IsStartHidden() {
    return TranslateMe.Properties.Settings.Default.StartHidden;
  }

  private void InitializeHooks() {
    RegisterHotKeys();
    messageBox = new ControlLibrary.MsgBox();
    messageBox.MouseClick += new System.Windows.Forms.MouseEventHandler(OnMessageBoxMouseClick);
    mouseHook = new KeyHook.MouseHook();
    mouseHook.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseHookDown);
  }

  private void RegisterHotKeys() {
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    firstHotKeyId = RegisterHotKey("TranslateMe.Show", settings.FirstHotKey);
    secondHotKeyId = RegisterHotKey("TranslateMe.Translate", settings.SecondHotKey);
    thirdHotKeyId = RegisterHotKey("TranslateMe.Popup", settings.ThirdHotKey);
  }

  /// <summary>
  /// Returns the hot key's id, or 0 when no key is set.
  /// </summary>
  private ushort RegisterHotKey(string name, System.Windows.Forms.Keys key) {
    if (key == System.Windows.Forms.Keys.None) {
      return 0;
    }
    HotKeyInfo info = new HotKeyInfo(key);
    ushort id = KeyHook.WinApi.GlobalAddAtom(name);
    KeyHook.WinApi.RegisterHotKey(base.Handle, id, info.GetNativeModifiers(), (uint)info.GetKeyCode());
    return id;
  }

  private void UnregisterHotKeys() {
    foreach (ushort id in new ushort[] { firstHotKeyId, secondHotKeyId, thirdHotKeyId }) {
      if (id != 0) {
        KeyHook.WinApi.UnregisterHotKey(base.Handle, id);
        KeyHook.WinApi.GlobalDeleteAtom(id);
      }
    }
    firstHotKeyId = secondHotKeyId = thirdHotKeyId = 0;
  }

  private void CleanUp() {
    UnregisterHotKeys();
    if (mouseHook != null) {
      mouseHook.Dispose();
    }
    TranslateMe.Properties.Settings settings = TranslateMe.Properties.Settings.Default;
    settings.TranslatorSettings = translatorPanel.Settings;
    settings.GoogleDictionarySettings = googleDictionaryPanel.Settings;
    settings.DictionaryDotComSettings = dictionaryDotComPanel.Settings;
    settings.WikipediaSettings = wikipediaPanel.Settings;
    settings.Save();
    notifyIcon.Visible = false;
  }

  private void HideToTray() {
    base.Hide();
    base.ShowInTaskbar = false;
  }

  private void ShowFromTray() {
    base.Show();
    base.WindowState = System.Windows.Forms.FormWindowState.Normal;
    base.ShowInTaskbar = true;
    Activate();
  }

  private void ProcessWindowMessage(ref System.Windows.Forms.Message m) {
    if (m.Msg != KeyHook.WinApi.WM_HOTKEY || m.WParam == System.IntPtr.Zero) {
      return;
    }
    int id = m.WParam.ToInt32();
    if (id == firstHotKeyId) {
      if (base.Visible) {
        HideToTray();
      }
      else {
        ShowFromTray();
      }
    }
    else if (id == secondHotKeyId || id == thirdHotKeyId) {
      CopySelection(id == thirdHotKeyId);
    }
  }

  /// <summary>
  /// Copies the other program's selection; the timer's tick reads it once the copy is done.
  /// </summary>
  private void CopySelection(bool toPopup) {
    if (!isReady) {
      return;
    }
    isReady = false;
    popupOnTick = toPopup;
    System.Windows.Forms.SendKeys.SendWait("^c");
    timer.Start();
  }

  private void OnTimerTick(object sender, System.EventArgs e) {
    timer.Stop();
    string text = System.Windows.Forms.Clipboard.GetText().Trim();
    if (text.Length > 0 && popupOnTick) {
      if (!backgroundWorker2.IsBusy) {
        popupText = text;
        backgroundWorker2.RunWorkerAsync(text);
      }
    }
    else if (text.Length > 0) {
      ShowAndRun(text);
    }
    isReady = true;
  }

  private void ShowActiveQuery() {
    activeQuery = queries[queryIndex];
    foreach (Interfaces.IQuery query in queries) {
      if (query == activeQuery) {
        query.Panel.Show();
      }
      else {
        query.Panel.Hide();
      }
    }
    pictureBox1.Image = activeQuery.Logo;
    toolTip.SetToolTip(pictureBox1, activeQuery.Name);
    TranslateMe.Properties.Settings.Default.QueryIndex = queryIndex;
  }

  private void OnNextServiceClick(object sender, System.EventArgs e) {
    queryIndex = (queryIndex + 1) % queries.Count;
    ShowActiveQuery();
  }

  private void OnTranslateClick(object sender, System.EventArgs e) {
    RunQuery();
  }

  /// <summary>
  /// Runs the text through the active service in the background; an empty text, or a query
  /// still running, does nothing.
  /// </summary>
  private void RunQuery() {
    string text = textBox1.Text.Trim();
    if (text.Length == 0 || isBusy) {
      return;
    }
    isBusy = true;
    backgroundWorker1.RunWorkerAsync(text);
  }

  private void OnQueryDoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
    activeQuery.Query((string)e.Argument);
    e.Result = e.Argument;
  }

  private void OnQueryCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
    isBusy = false;
    if (e.Error != null) {
      ErrorForm errorForm = new ErrorForm();
      errorForm.SetError(e.Error);
      errorForm.Show(this);
      return;
    }
    webBrowser.DocumentText = activeQuery.Result;
    System.Collections.Specialized.StringCollection recent = TranslateMe.Properties.Settings.Default.RecentSearches;
    string text = (string)e.Result;
    if (!recent.Contains(text)) {
      recent.Add(text);
      // Assigned again so the settings save the changed collection.
      TranslateMe.Properties.Settings.Default.RecentSearches = recent;
      if (recentSearchesForm != null) {
        recentSearchesForm.RefreshList();
      }
    }
  }

  private void OnPopupQueryDoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
    secondaryQuery.Query((string)e.Argument);
  }

  /// <summary>
  /// The popup shows the result as plain text, or the error's message.
  /// </summary>
  private void OnPopupQueryCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
    string message = (e.Error != null) ? e.Error.Message : secondaryQuery.Result;
    message = System.Text.RegularExpressions.Regex.Replace(message ?? string.Empty, "<[^>]*>", " ");
    message = System.Text.RegularExpressions.Regex.Replace(System.Net.WebUtility.HtmlDecode(message), @"\s+", " ").Trim();
    messageBox.SetLocation(ControlLibrary.MsgBox.ELocation.BottomRight);
    messageBox.Show(message);
  }

  private void OnMessageBoxMouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
    ShowAndRun(popupText);
  }

  /// <summary>
  /// With auto hide on, a press outside the visible window hides it.
  /// </summary>
  private void OnMouseHookDown(object sender, System.Windows.Forms.MouseEventArgs e) {
    if (autoHide && base.Visible && !base.Bounds.Contains(e.Location)) {
      HideToTray();
    }
  }

  private void OnNotifyIconMouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
    if (e.Button == System.Windows.Forms.MouseButtons.Left) {
      ShowFromTray();
    }
  }

  private void OnShowClick(object sender, System.EventArgs e) {
    ShowFromTray();
  }

  private void OnOptionsClick(object sender, System.EventArgs e) {
    using (OptionsForm optionsForm = new OptionsForm()) {
      optionsForm.ServiceNames = queries.ConvertAll(query => query.Name).ToArray();
      if (optionsForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
        UnregisterHotKeys();
        RegisterHotKeys();
        ApplyOptions();
      }
    }
  }

  private void OnRecentSearchesClick(object sender, System.EventArgs e) {
    if (recentSearchesForm == null) {
      recentSearchesForm = new RecentSearchesForm();
      recentSearchesForm.AddSelectionHandler(ShowAndRun);
    }
    recentSearchesForm.Show();
    recentSearchesForm.Activate();
  }

  /// <summary>
  /// Opens the window with the text and runs it: a recent search, the copied selection, or the
  /// popup's text.
  /// </summary>
  private void ShowAndRun(string text) {
    textBox1.Text = text;
    ShowFromTray();
    RunQuery();
  }

  private void OnAboutClick(object sender, System.EventArgs e) {
    using (AboutForm aboutForm = new AboutForm()) {
      aboutForm.ShowDialog(this);
    }
  }

  /// <summary>
  /// Closes the window for good (CleanUp saves the settings), then ends the program.
  /// </summary>
  private void OnExitClick(object sender, System.EventArgs e) {
    isClosing = true;
    Close();
    System.Windows.Forms.Application.Exit();
  }
}
