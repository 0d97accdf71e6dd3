using System;
using System.Drawing;
using ControlLibrary;
using System.Windows.Forms;
using System.ComponentModel;


namespace WikipediaAPI
{
    public partial class PanelWikipedia
    {
        private IContainer components = null;
        private Panel panel1;
        private ImageComboBox imgComboBoxLanguages;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.imgComboBoxLanguages = new ControlLibrary.ImageComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.imgComboBoxLanguages);
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(155, 27);
            this.panel1.TabIndex = 17;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Anchor = AnchorStyles.Top |
                AnchorStyles.Bottom |
                AnchorStyles.Left |
                AnchorStyles.Right;
            // 
            // imgComboBoxLanguages
            // 
            this.imgComboBoxLanguages.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.imgComboBoxLanguages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imgComboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imgComboBoxLanguages.FormattingEnabled = true;
            this.imgComboBoxLanguages.Location = new System.Drawing.Point(3, 2);
            this.imgComboBoxLanguages.Name = "imgComboBoxLanguages";
            this.imgComboBoxLanguages.Size = new System.Drawing.Size(145, 21);
            this.imgComboBoxLanguages.TabIndex = 11;
            this.imgComboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.imgComboBoxLanguages_SelectedIndexChanged);
            // 
            // PageWikipedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "PageWikipedia";
            this.Size = new System.Drawing.Size(155, 27);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
