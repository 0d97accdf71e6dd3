/*
 * These tests drive the real TranslationForm end to end and read its private controls and flags by
 * field name. Each test gets a fresh form from the constructor, and Dispose exits it through the
 * tray menu. Restart exits, which saves the settings, reloads them and opens a new form, so a test
 * can check what lasts across a run. Tray menu items are chosen by number: 2 shows the window, 3
 * opens options, 4 recent searches, 5 about and 6 exits. Modal dialogs are scripted with OnModal
 * before the menu click that opens them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Interfaces;
using Xunit;
using Settings = TranslateMe.Properties.Settings;

namespace Tests
{
    /// <summary>
    /// The program's jobs through TranslationForm as Program creates it, against the stand-ins.
    /// Each test starts from the default settings.
    /// </summary>
    public class TranslationFormTests : IDisposable
    {
        /// <summary>
        /// Replaced by Restart, so members and tests must always read it afresh rather than keep an
        /// old reference.
        /// </summary>
        private TranslationForm m_Form;

        public TranslationFormTests()
        {
            // Settings are shared by every test, so defaults are restored first and the recent
            // list is also emptied, which lets each test start from the same state.
            Settings.Default.Reset();
            Settings.Default.RecentSearches.Clear();
            m_Form = Start();
        }

        public void Dispose()
        {
            // A test that already exited through menu item 6 leaves a disposed form, and clicking
            // its menu again is skipped.
            if (!m_Form.IsDisposed)
                Menu(6);
        }

        private static TranslationForm Start()
        {
            var form = new TranslationForm();
            form.Show();
            // Tests touch the form only after its isLoaded flag reads true.
            Ui.WaitFor(() => Ui.Field<bool>(form, "isLoaded"));
            return form;
        }

        /// <summary>Exits through the tray menu, then starts again from the saved settings.</summary>
        private void Restart()
        {
            Menu(6);
            // Reload rereads what exit just saved, so the new form starts from persisted values
            // rather than the ones held in memory.
            Settings.Default.Reload();
            m_Form = Start();
        }

        private T Field<T>(string name)
        {
            return Ui.Field<T>(m_Form, name);
        }

        private void Menu(int item)
        {
            // Tray items are fields named toolStripMenuItem followed by their number, so 6 reads
            // toolStripMenuItem6.
            Field<ToolStripMenuItem>("toolStripMenuItem" + item).PerformClick();
        }

        private IQuery Run(string text)
        {
            Field<TextBox>("textBox1").Text = text;
            Field<Button>("button1").PerformClick();
            // The query finishes off the UI call, so the result is read only once isBusy turns
            // false.
            Ui.WaitFor(() => !Field<bool>("isBusy"));
            return Field<IQuery>("activeQuery");
        }

        private void SendHotKey(ushort id)
        {
            // The hotkey id goes in as the message's WParam, the way a registered hotkey arrives.
            // WndProc is protected, so reflection calls it on the form.
            Message message = Message.Create(m_Form.Handle, KeyHook.WinApi.WM_HOTKEY, (IntPtr)id, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(m_Form, new object[] { message });
        }

        [Fact]
        public void StartShowsTheActiveServiceAndRestoresTheBounds()
        {
            IQuery active = Field<IQuery>("activeQuery");
            Assert.True(m_Form.Visible);
            // At startup the translator panel's service is the active query, and its logo is the
            // one on show.
            Assert.Same(Field<TranslatorPanel>("translatorPanel").ApiInstance, active);
            Assert.True(Field<TranslatorPanel>("translatorPanel").Visible);
            Assert.False(Field<WikipediaAPI.PanelWikipedia>("wikipediaPanel").Visible);
            Assert.Same(active.Logo, Field<PictureBox>("pictureBox1").Image);

            m_Form.Location = new Point(150, 120);
            m_Form.Size = new Size(600, 400);
            // Bounds set before exit must come back after the restart.
            Restart();

            Assert.Equal(new Point(150, 120), m_Form.Location);
            Assert.Equal(new Size(600, 400), m_Form.Size);
        }

        [Fact]
        public void TranslatesThroughTheTranslatorPanel()
        {
            TranslatorPanel panel = Field<TranslatorPanel>("translatorPanel");

            panel.Settings = "English:Deutsch";
            // German output is left to right inside the rtl wrapper.
            Assert.Equal("<p class=rtl><p dir='ltr'>Gut Tag</p></p>", Run("Good day").Result);

            panel.Settings = "Detect language:English";
            // With detection on, the detected code "de" appears in em before the translation.
            Assert.Equal("<p class=rtl><em>de</em><br /><p dir='ltr'>Hello World</p></p>", Run("Hallo Welt").Result);

            panel.Settings = "English:עברית";
            // A Hebrew target switches the inner paragraph to dir='rtl'.
            Assert.Equal("<p class=rtl><p dir='rtl'>בית</p></p>", Run("house").Result);

            Ui.Click(Ui.Find<PictureBox>(panel));
            // Clicking the panel's picture box swaps source and target.
            Assert.Equal("עברית:English", panel.Settings);
        }

        [Fact]
        public void SwitchesServicesAndKeepsTheChoice()
        {
            var google = Field<GoogleDictionary.PanelGoogleDictionary>("googleDictionaryPanel");
            var dictionary = Field<DictionaryDotComAPI.PanelDictionaryDotCom>("dictionaryDotComPanel");
            var wikipedia = Field<WikipediaAPI.PanelWikipedia>("wikipediaPanel");

            // button2 selects the googleDictionaryPanel service and hides the translator.
            Field<Button>("button2").PerformClick();
            Assert.True(google.Visible);
            Assert.False(Field<TranslatorPanel>("translatorPanel").Visible);
            Assert.Contains("בית", Run("house").Result);

            // Each click on the logo moves to the next service: dictionaryDotComPanel here, then
            // wikipediaPanel at the next click.
            Ui.Click(Field<PictureBox>("pictureBox1"));
            Assert.True(dictionary.Visible);
            // Sizes are compared rather than instances.
            Assert.Equal(dictionary.ApiInstance.Logo.Size, Field<PictureBox>("pictureBox1").Image.Size);
            Assert.Contains("<cite>house</cite>", Run("house").Result);

            Ui.Click(Field<PictureBox>("pictureBox1"));
            Assert.StartsWith("<h1><div style=\"direction:rtl\">", Run("ירח").Result);

            Restart();
            // The last service chosen, wikipediaPanel, is still active after a restart.
            Assert.Same(Field<WikipediaAPI.PanelWikipedia>("wikipediaPanel").ApiInstance, Field<IQuery>("activeQuery"));
            Assert.True(Field<WikipediaAPI.PanelWikipedia>("wikipediaPanel").Visible);
        }

        [Fact]
        public void EmptyQueryDoesNothingAndAFailureOpensTheErrorForm()
        {
            // A blank query yields a null result and is not recorded.
            Assert.Null(Run("   ").Result);
            Assert.Empty(Settings.Default.RecentSearches);

            // As if the services stand-in were not running: nothing listens on port 1.
            System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
            // A proxy on port 1 makes the request fail. The old proxy is restored right after, so
            // later tests still connect.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:1");
            Field<Button>("button2").PerformClick();
            Run("house");
            System.Net.WebRequest.DefaultWebProxy = proxy;

            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<ErrorForm>().Any()));
            ErrorForm error = Application.OpenForms.OfType<ErrorForm>().First();
            Assert.NotEmpty(Ui.Field<Label>(error, "messageLabel").Text);
            // The details box must begin with the exception type followed by the message shown in
            // the label.
            Assert.StartsWith("System.Net.WebException: " + Ui.Field<Label>(error, "messageLabel").Text, Ui.Field<TextBox>(error, "detailsTextBox").Text);
            // A failed query is not recorded either.
            Assert.Empty(Settings.Default.RecentSearches);
            error.Close();
        }

        [Fact]
        public void RecentSearchesAreRecordedListedRunAndCleared()
        {
            Run("Haus");
            Run("Hund");
            Run("Haus");
            // The repeated "Haus" is stored once and keeps its first place, which gives Haus then
            // Hund.
            Assert.Equal(new[] { "Haus", "Hund" }, Settings.Default.RecentSearches.Cast<string>());

            // Item 4 opens the recent searches form held in recentSearchesForm.
            Menu(4);
            RecentSearchesForm recent = Field<RecentSearchesForm>("recentSearchesForm");
            Assert.True(recent.Visible);
            ListBox list = Ui.Find<ListBox>(recent);
            Assert.Equal(2, list.Items.Count);

            // Index 1 is "Hund". The text box is cleared first, so the check at the end proves the
            // double click filled it.
            list.SelectedIndex = 1;
            Field<TextBox>("textBox1").Text = string.Empty;
            Ui.Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Ui.WaitFor(() => !Field<bool>("isBusy"));
            Assert.Equal("Hund", Field<TextBox>("textBox1").Text);
            Assert.Contains("Dog", Field<IQuery>("activeQuery").Result);

            // Clear empties both the stored settings and the list on screen.
            recent.Controls.OfType<Button>().First(b => b.Text == "Clear").PerformClick();
            Assert.Empty(Settings.Default.RecentSearches);
            Assert.Empty(list.Items);
        }

        [Fact]
        public void OptionsAreSavedAndAppliedOrCancelled()
        {
            // The options form is modal, so its handling is arranged before Menu(3) opens it.
            Ui.OnModal<OptionsForm>(options =>
            {
                Ui.Field<NumericUpDown>(options, "numericUpDown1").Value = 7;
                Ui.Field<CheckBox>(options, "checkBox1").Checked = true;
                Ui.Field<CheckBox>(options, "checkBox2").Checked = false;
                Ui.Field<ComboBox>(options, "comboBox1").Text = "Deutsch";
                // A key with modifiers is kept as the first hotkey.
                Ui.Raise(Ui.Field<TextBox>(options, "textBox1"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.T));
                // F5 alone ends up as Keys.None.
                Ui.Raise(Ui.Field<TextBox>(options, "textBox2"), "OnKeyDown", new KeyEventArgs(Keys.F5));
                // A combination made only of modifiers also ends up as Keys.None.
                Ui.Raise(Ui.Field<TextBox>(options, "textBox3"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.ControlKey));
                // Index 3 selects the service that becomes secondaryQuery, wikipediaPanel's here.
                Ui.Field<ComboBox>(options, "comboBox2").SelectedIndex = 3;
                Ui.Field<Button>(options, "button1").PerformClick();
            });
            Menu(3);

            Settings settings = Settings.Default;
            Assert.Equal(7, settings.Timeout);
            Assert.True(settings.StartHidden);
            Assert.False(settings.AutoHide);
            Assert.Equal("de-DE", settings.InterfaceLanguage);
            Assert.Equal(Keys.Control | Keys.Shift | Keys.T, settings.FirstHotKey);
            Assert.Equal(Keys.None, settings.SecondHotKey);
            Assert.Equal(Keys.None, settings.ThirdHotKey);
            // Only the hotkey that was kept gets a registration id. The empty second hotkey stays
            // at 0.
            Assert.NotEqual(0, Field<ushort>("firstHotKeyId"));
            Assert.Equal(0, Field<ushort>("secondHotKeyId"));
            Assert.Same(Field<WikipediaAPI.PanelWikipedia>("wikipediaPanel").ApiInstance, Field<IQuery>("secondaryQuery"));
            // The new timeout of 7 is applied to the active query as seven seconds.
            Assert.Equal(TimeSpan.FromSeconds(7), Field<IQuery>("activeQuery").Timeout);
            Assert.False(Field<bool>("autoHide"));

            Ui.OnModal<OptionsForm>(options =>
            {
                // The stored hotkey is shown as "Control+Shift+T".
                Assert.Equal("Control+Shift+T", Ui.Field<TextBox>(options, "textBox1").Text);
                Ui.Field<NumericUpDown>(options, "numericUpDown1").Value = 20;
                Ui.Field<Button>(options, "button5").PerformClick();
                Ui.Field<Button>(options, "button2").PerformClick();
            });
            Menu(3);
            // The change to 20 is not kept after button5 and button2, and the hotkey is unchanged.
            Assert.Equal(7, settings.Timeout);
            Assert.Equal(Keys.Control | Keys.Shift | Keys.T, settings.FirstHotKey);

            Restart();
            // StartHidden, saved above, makes the restarted form open hidden until item 2 shows
            // it.
            Assert.False(m_Form.Visible);
            Menu(2);
            Assert.True(m_Form.Visible);
        }

        [Fact]
        public void AboutShowsTheAssemblyAttributesAndTheLink()
        {
            string[] texts = null;
            Ui.OnModal<AboutForm>(about =>
            {
                // The form's caption is appended after the five labels, so it is the last value
                // expected.
                texts = new[] { "productNameLabel", "versionLabel", "copyrightLabel", "companyNameLabel", "linkLabel" }
                    .Select(name => Ui.Field<Label>(about, name).Text).Concat(new[] { about.Text }).ToArray();
                about.Close();
            });
            Menu(5);

            Assert.Equal(new[] { "TranslateMe", "Version 1.0.0.0", "Copyright © TranslateMe 2010", "TranslateMe",
                "http://www.translateme.example/", "About TranslateMe" }, texts);
        }

        [Fact]
        public void TrayHidesShowsAndExitSavesTheSettings()
        {
            // ProcessCmdKey is protected and is reached by reflection. Escape hides the window.
            typeof(Form).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(m_Form, new object[] { new Message(), Keys.Escape });
            Assert.False(m_Form.Visible);
            Menu(2);
            Assert.True(m_Form.Visible);

            // The close button only hides the form, which stays alive in the tray.
            Ui.Raise(Ui.Find<ControlLibrary.ButtonClose>(m_Form), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
            Assert.False(m_Form.Visible);
            Assert.False(m_Form.IsDisposed);
            Menu(2);

            Field<TranslatorPanel>("translatorPanel").Settings = "English:Deutsch";
            // Exit disposes the form and saves the panel's settings, which the reload below reads
            // back.
            Menu(6);
            Assert.True(m_Form.IsDisposed);
            Settings.Default.Reload();
            Assert.Equal("English:Deutsch", Settings.Default.TranslatorSettings);
        }

        [Fact]
        public void HotKeysAndTheMouseHookDoTheirActions()
        {
            Settings.Default.FirstHotKey = Keys.Control | Keys.Alt | Keys.S;
            Settings.Default.SecondHotKey = Keys.Control | Keys.Alt | Keys.T;
            Settings.Default.ThirdHotKey = Keys.Control | Keys.Alt | Keys.P;
            // Save is required because Restart reloads from saved settings, and unsaved values
            // would be lost.
            Settings.Default.Save();
            Restart();

            // The first hotkey toggles visibility, hiding and then showing the form.
            SendHotKey(Field<ushort>("firstHotKeyId"));
            Assert.False(m_Form.Visible);
            SendHotKey(Field<ushort>("firstHotKeyId"));
            Assert.True(m_Form.Visible);

            Clipboard.SetText("Hallo Welt");
            // The second hotkey copies clipboard text into textBox1 and runs the query.
            SendHotKey(Field<ushort>("secondHotKeyId"));
            Assert.True(Ui.WaitFor(() => Field<TextBox>("textBox1").Text == "Hallo Welt" && !Field<bool>("isBusy")));
            Assert.Contains("Hello World", Field<IQuery>("activeQuery").Result);

            Field<TextBox>("textBox1").Text = string.Empty;
            // The third hotkey shows the result in a popup, "de Hello World" here, without filling
            // the empty text box.
            SendHotKey(Field<ushort>("thirdHotKeyId"));
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<ControlLibrary.NotifyForm>().Any(f => f.Visible && f.Text == "de Hello World")));
            ControlLibrary.NotifyForm popup = Application.OpenForms.OfType<ControlLibrary.NotifyForm>().First(f => f.Visible);
            // Clicking the popup fills textBox1 with the clipboard text and shows the form.
            Ui.Raise(popup, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("Hallo Welt", Field<TextBox>("textBox1").Text);
            Assert.True(m_Form.Visible);
            Assert.True(Ui.WaitFor(() => !Field<bool>("isBusy")));

            // Eight bytes hold two 32-bit values, an x at offset 0 and a y at offset 4, read by
            // the hook.
            IntPtr press = Marshal.AllocHGlobal(8);
            Marshal.WriteInt32(press, m_Form.Left + 10);
            Marshal.WriteInt32(press, 4, m_Form.Top + 10);
            // A press 10 pixels inside the form's top-left corner leaves it visible.
            Field<KeyHook.MouseHook>("mouseHook").OnHook(0, (IntPtr)0x0201, press);
            Assert.True(m_Form.Visible);
            // Only x moves, to 10 pixels past the right edge. A press outside the form hides it.
            Marshal.WriteInt32(press, m_Form.Right + 10);
            Field<KeyHook.MouseHook>("mouseHook").OnHook(0, (IntPtr)0x0201, press);
            Marshal.FreeHGlobal(press);
            Assert.False(m_Form.Visible);
        }
    }
}
