/*
 * Modal message dialog whose texts are translated when it is built and again after a middle-click
 * edit. The buttons argument picks a layout: OKCancel shows the two-button pair and hides the
 * single OK button, and any other value shows only the single button. The single button returns
 * OK, while the pair returns Yes and No, not OK and Cancel.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using CyraTro.Interfaces;

namespace CyraTro.Core
{
    public partial class EmaMessageBox : Form
    {
        TranslatorObject m_translator;
        ToolTip m_toolTip;

        public EmaMessageBox(TranslatorObject translator, System.Windows.Forms.ToolTip toolTip, string tag, System.Windows.Forms.MessageBoxButtons style)
        {
            InitializeComponent();

            this.Tag = tag;
            emaMessageBoxLabel1.Tag = tag;
            m_translator = translator;
            m_toolTip = toolTip;
            m_translator.TranslateTextsAntToolTips(this, m_toolTip);

            // Callers passing OKCancel must test for DialogResult.Yes and DialogResult.No.
            if (style == MessageBoxButtons.OKCancel)
            {
                emaMessageBoxButton1.Visible = false;
            }
            else
            {
                button1.Visible = false;
                button2.Visible = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// A middle-click on the form or the label opens the translator's editor for the clicked
        /// control; after OK the form and the menu are translated again.
        /// </summary>
        private void languageDef_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                if (m_translator.EditText(sender, e) == DialogResult.OK)
                {
                    m_translator.TranslateTextsAntToolTips(this, m_toolTip);
                    m_translator.TranslateMenu(null);
                }
            }
        }

        private void EmaMessageBox_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
        }
    }
}
