/*
 * A user control that lets the user pick the lookup type and keeps a Client's QueryType matching
 * that choice. The constructor builds the combo box, links the client back to this panel, and adds
 * one item per Parser.EType value. Selecting an item writes Value into the client. Settings stores
 * the choice as the combo box text, and the host shows or hides the control through IPanel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DictionaryDotComAPI
{
    public class PanelDictionaryDotCom : UserControl, Interfaces.IPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelQueryType;
        private ControlLibrary.ImageComboBox comboBoxQueryType;

        private readonly Client m_Api = new Client();

        public PanelDictionaryDotCom()
        {
            // Must run before LoadValues, which fills the combo box created here.
            InitializeComponent();

            m_Api.Panel = this;

            LoadValues();
        }

        public Client ApiInstance
        {
            get
            {
                return m_Api;
            }
        }

        private void LoadValues()
        {
            comboBoxQueryType.Items.Clear();
            // Items follow enum declaration order: Dictionary, Thesaurus, Synonyms.
            foreach (Parser.EType etype in Enum.GetValues(typeof(Parser.EType)))
            {
                comboBoxQueryType.Items.Add(new ControlLibrary.ImageComboBoxItem(etype, null));
            }
        }

        #region Control Event Handlers

        public string Text
        {
            get
            {
                return comboBoxQueryType.Text;
            }
            set
            {
                // An empty setting falls back to the Dictionary value's name.
                comboBoxQueryType.Text = (value == string.Empty) ?
                    Parser.EType.Dictionary.ToString() : value;
            }
        }

        public Parser.EType Value
        {
            get
            {
                ControlLibrary.ImageComboBoxItem selected = comboBoxQueryType.SelectedItem as ControlLibrary.ImageComboBoxItem;

                if (selected != null && selected.Item is Parser.EType)
                {
                    return (Parser.EType)selected.Item;
                }
                // With no selection, or a selected item that is not an EType, Dictionary is
                // reported.
                return Parser.EType.Dictionary;
            }
        }

        private void comboBoxQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Api != null)
            {
                // Keeps the client's QueryType equal to the selected item, so the next Query uses
                // it.
                m_Api.QueryType = Value;
            }
        }

        #endregion

        #region Interfaces.IPanel Members

        public string Settings
        {
            get
            {
                // Settings round-trip through the combo box text, so a stored value is the
                // displayed item text.
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        void Interfaces.IPanel.Show()
        {
            this.Show();
        }

        void Interfaces.IPanel.Hide()
        {
            this.Hide();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelQueryType = new System.Windows.Forms.Panel();
            this.comboBoxQueryType = new ControlLibrary.ImageComboBox();
            this.panelQueryType.SuspendLayout();
            this.SuspendLayout();

            this.panelQueryType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelQueryType.BackColor = System.Drawing.SystemColors.Control;
            this.panelQueryType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQueryType.Controls.Add(this.comboBoxQueryType);
            this.panelQueryType.Location = new System.Drawing.Point(0, 0);
            this.panelQueryType.Name = "panelQueryType";
            this.panelQueryType.Size = new System.Drawing.Size(155, 27);
            this.panelQueryType.TabIndex = 17;

            this.comboBoxQueryType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxQueryType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxQueryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQueryType.FormattingEnabled = true;
            this.comboBoxQueryType.Location = new System.Drawing.Point(3, 2);
            this.comboBoxQueryType.Name = "comboBoxQueryType";
            this.comboBoxQueryType.Size = new System.Drawing.Size(145, 21);
            this.comboBoxQueryType.TabIndex = 11;
            this.comboBoxQueryType.SelectedIndexChanged += new System.EventHandler(this.comboBoxQueryType_SelectedIndexChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelQueryType);
            this.Name = "PanelDictionaryDotCom";
            this.Size = new System.Drawing.Size(155, 27);
            this.panelQueryType.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
