/*
 * Defines the composite lookup key used by the translation tables, and a small message dialog
 * whose caption, label and buttons are translated when it is built. The caller's tag is set on
 * both the form and the label, so the label text comes from the entry for the label's name with
 * that tag. Middle-clicking the form or the label in edit mode opens the translation editor, and
 * translations are re-applied after it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyraTro.Core;

namespace Updater {
    public struct CompositeKey
    {
        public readonly string Key;
        public readonly string Tag;
        public CompositeKey(string k, string t)
        {
            // Null tags become "", so a control with no Tag matches an entry saved with an empty
            // tag.
            if (t == null)
            {
                t = "";
            }
            Key = k;
            Tag = t;
        }
    }

    public class EmaMessageBox : System.Windows.Forms.Form
    {
        TranslatorObject m_translator;
        ToolTip m_toolTip;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button emaMessageBoxButton1;
        private System.Windows.Forms.Label emaMessageBoxLabel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Shows the Yes/No pair for OKCancel, otherwise only the single OK button, whatever the
        /// other style is.
        /// </summary>
        public EmaMessageBox(TranslatorObject translator, ToolTip toolTip, string tag, MessageBoxButtons style)
        {
            InitializeComponent();
            this.Tag = tag;
            emaMessageBoxLabel1.Tag = tag;
            m_translator = translator;
            m_toolTip = toolTip;
            m_translator.TranslateTextsAntToolTips(this, m_toolTip);
            if (style == MessageBoxButtons.OKCancel)
            {
                this.emaMessageBoxButton1.Visible = false;
            }
            else
            {
                button1.Visible = false;
                button2.Visible = false;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The single button reports OK, while the pair reports Yes and No, never OK or Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void button1_Click_1(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        private void languageDef_MouseDown(object sender, MouseEventArgs e)
        {
            // EditText checks the middle button again and also requires edit mode.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                if (m_translator.EditText(sender, e) == DialogResult.OK)
                {
                    m_translator.TranslateTextsAntToolTips(this, m_toolTip);
                    // A message box has no menu, and passing null makes TranslateMenu return at
                    // once.
                    m_translator.TranslateMenu(null);
                }
            }
        }

        private void EmaMessageBox_Shown(object sender, EventArgs e)
        {
            // Runs once, when the dialog is first displayed.
            this.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.emaMessageBoxButton1 = new System.Windows.Forms.Button();
            this.emaMessageBoxLabel1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // emaMessageBoxButton1
            // 
            this.emaMessageBoxButton1.BackColor = System.Drawing.Color.LightYellow;
            this.emaMessageBoxButton1.Location = new System.Drawing.Point(140, 100);
            this.emaMessageBoxButton1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.emaMessageBoxButton1.Name = "emaMessageBoxButton1";
            this.emaMessageBoxButton1.Size = new System.Drawing.Size(74, 23);
            this.emaMessageBoxButton1.TabIndex = 0;
            this.emaMessageBoxButton1.Text = "OK";
            this.emaMessageBoxButton1.UseVisualStyleBackColor = false;
            this.emaMessageBoxButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // emaMessageBoxLabel1
            // 
            this.emaMessageBoxLabel1.Location = new System.Drawing.Point(12, 9);
            this.emaMessageBoxLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.emaMessageBoxLabel1.Name = "emaMessageBoxLabel1";
            this.emaMessageBoxLabel1.Size = new System.Drawing.Size(330, 87);
            this.emaMessageBoxLabel1.TabIndex = 1;
            this.emaMessageBoxLabel1.Text = "label1";
            this.emaMessageBoxLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.emaMessageBoxLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightYellow;
            this.button1.Location = new System.Drawing.Point(42, 100);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightYellow;
            this.button2.Location = new System.Drawing.Point(236, 100);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // EmaMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(354, 134);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.emaMessageBoxLabel1);
            this.Controls.Add(this.emaMessageBoxButton1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "EmaMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EmaMessageBox";
            this.Shown += new System.EventHandler(this.EmaMessageBox_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            this.ResumeLayout(false);
        }
	}
}
