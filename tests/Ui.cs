using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// What a user does on a control that the code under test keeps private: picks a combo box
    /// entry, clicks a picture.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Selects the combo box entry whose item wraps the pair with this key.</summary>
        public static void Choose(Control panel, string key)
        {
            ComboBox combo = Find<ComboBox>(panel);
            combo.SelectedItem = combo.Items.Cast<ControlLibrary.ImageComboBoxItem>()
                .First(i => ((System.Collections.Generic.KeyValuePair<string, string>)i.Item).Key == key);
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", System.EventArgs.Empty);
        }

        /// <summary>Raises a control's own event handler, such as OnMouseDown, as Windows would.</summary>
        public static void Raise(Control control, string handler, System.EventArgs e)
        {
            typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { e });
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Pumps messages until the condition holds, for ten seconds at the most.</summary>
        public static bool WaitFor(System.Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Acts on the modal dialog of type T once it shows (its ShowDialog blocks the test).</summary>
        public static void OnModal<T>(System.Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    act(dialog);
                }
            };
            timer.Start();
        }
    }
}
