/*
 * A user control that lets the user pick a language from an image combo box and passes the chosen
 * code to its Client. The constructor builds the controls, links the client back to this panel,
 * then fills the list from Language.Dic. Each selection change copies Value into LanguageCode.
 * Settings reads and writes the shown text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ControlLibrary;
using System.Windows.Forms;
using Interfaces;

namespace WikipediaAPI
{
    public partial class PanelWikipedia : UserControl, IPanel
    {
        private readonly Client m_ApiInstance = new Client();

        public PanelWikipedia()
        {
            this.InitializeComponent();
            m_ApiInstance.Panel = this;
            // InitializeComponent must run first so that the combo box exists before it is filled.
            this.initialize();
        }

        public Client ApiInstance
        {
            get
            {
                return m_ApiInstance;
            }
        }

        private void initialize()
        {
            this.imgComboBoxLanguages.Items.Clear();
            foreach (KeyValuePair<string, string> item in Language.Dic)
            {
                // The image is looked up by code, and the whole pair is stored so that Value can
                // read the code back.
                Image img = ImageListWrapper.Instance.GetImage(item.Value);
                this.imgComboBoxLanguages.Items.Add(new ImageComboBoxItem(item, img));
            }
            this.imgComboBoxLanguages.DisplayMember = "Key";
        }

        public string Text
        {
            get
            {
                return this.imgComboBoxLanguages.Text;
            }
            set
            {
                // Empty input falls back to the default, so the entry mapped to "he" is shown.
                this.imgComboBoxLanguages.Text = (value == string.Empty) ? Language.Default : value;
            }
        }

        public string Value
        {
            get
            {
                ImageComboBoxItem item = imgComboBoxLanguages.SelectedItem as ImageComboBoxItem;
                // Returns empty when nothing is selected or the item is not a name/code pair.
                if (item == null || !(item.Item is KeyValuePair<string, string>))
                {
                    return string.Empty;
                }

                return ((KeyValuePair<string, string>)item.Item).Value;
            }
        }

        private void imgComboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ApiInstance.LanguageCode = this.Value;
        }

        public string Settings
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        #region IPanel Members

        void IPanel.Show()
        {
            this.Show();
        }

        void IPanel.Hide()
        {
            this.Hide();
        }

        #endregion
    }
}
