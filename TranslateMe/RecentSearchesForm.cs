public sealed class RecentSearchesForm : System.Windows.Forms.Form {
  private System.ComponentModel.IContainer components = null;

  private System.Windows.Forms.ListBox listBox;

  private System.Windows.Forms.Button closeButton;

  private System.Windows.Forms.Button clearButton;

  public delegate void ItemSelectedHandler(string text);

  /// <summary>
  /// The handler is invoked with the text of the item the user double-clicked.
  /// </summary>
  private RecentSearchesForm.ItemSelectedHandler itemSelected;

  public RecentSearchesForm() {
    InitializeComponent();
    listBox.DataSource = TranslateMe.Properties.Settings.Default.RecentSearches;
  }

  /// <summary>
  /// Synchronized locks on the instance, so adding and removing handlers cannot race and lose a
  /// subscriber.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void AddSelectionHandler(RecentSearchesForm.ItemSelectedHandler handler) {
    itemSelected += handler;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void RemoveSelectionHandler(RecentSearchesForm.ItemSelectedHandler handler) {
    itemSelected -= handler;
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent() {
    listBox = new System.Windows.Forms.ListBox();
    closeButton = new System.Windows.Forms.Button();
    clearButton = new System.Windows.Forms.Button();
    SuspendLayout();
    listBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
    listBox.FormattingEnabled = true;
    listBox.Location = new System.Drawing.Point(0, 29);
    listBox.Name = "listBox";
    listBox.Size = new System.Drawing.Size(192, 225);
    listBox.TabIndex = 0;
    listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnListBoxMouseDoubleClick);
    closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
    closeButton.Location = new System.Drawing.Point(0, 3);
    closeButton.Name = "closeButton";
    closeButton.Size = new System.Drawing.Size(44, 20);
    closeButton.TabIndex = 1;
    closeButton.Text = "Close";
    closeButton.UseVisualStyleBackColor = true;
    closeButton.Click += new System.EventHandler(OnCloseButtonClick);
    clearButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
    clearButton.Location = new System.Drawing.Point(50, 3);
    clearButton.Name = "clearButton";
    clearButton.Size = new System.Drawing.Size(44, 20);
    clearButton.TabIndex = 1;
    clearButton.Text = "Clear";
    clearButton.UseVisualStyleBackColor = true;
    clearButton.Click += new System.EventHandler(OnClearButtonClick);
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    CancelButton = closeButton;
    ClientSize = new System.Drawing.Size(192, 254);
    Controls.Add(clearButton);
    Controls.Add(closeButton);
    Controls.Add(listBox);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
    MinimumSize = new System.Drawing.Size(200, 280);
    Name = "RecentSearchesForm";
    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    Text = "Recent Searches";
    ResumeLayout(false);
  }

  /// <summary>
  /// A user close only hides the form, so the same instance and its binding are reused on the next
  /// show.
  /// </summary>
  protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
    if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing) {
      Hide();
      e.Cancel = true;
    }
    base.OnFormClosing(e);
  }

  private void OnCloseButtonClick(object sender, System.EventArgs e) {
    Close();
  }

  /// <summary>
  /// The list is bound to the settings collection directly. Changes made to that collection need
  /// this refresh before the ListBox shows them.
  /// </summary>
  public void RefreshList() {
    ((System.Windows.Forms.CurrencyManager)listBox.BindingContext[listBox.DataSource]).Refresh();
  }

  private void OnListBoxMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
    RaiseItemSelected();
  }

  /// <summary>
  /// Nothing is raised when no handler is attached or no item is selected.
  /// </summary>
  private void RaiseItemSelected() {
    if (itemSelected != null && listBox.SelectedItem != null) {
      itemSelected(listBox.SelectedItem.ToString());
    }
  }

  /// <summary>
  /// This clears the stored settings collection itself, not just the view, then refreshes the bound
  /// list.
  /// </summary>
  private void OnClearButtonClick(object sender, System.EventArgs e) {
    TranslateMe.Properties.Settings.Default.RecentSearches.Clear();
    RefreshList();
  }
}
