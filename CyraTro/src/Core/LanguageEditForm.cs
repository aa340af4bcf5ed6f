using System;
using System.Windows.Forms;

namespace CyraTro.Core
{
    /// <summary>
    /// LanguageEditForm
    /// Dialogove okno pro editaci prekladu textu a napovedy jednoho prvku (klic je jeho Name a Tag).
    /// </summary>
    public partial class LanguageEditForm : Form
    {
        LanguageObject m_textTranslation;                           // tabulka textu
        LanguageObject m_tipTranslation;                            // tabulka napovedy
        string m_key;                                               // jmeno editovaneho prvku
        string m_tag;                                               // tag editovaneho prvku

        public LanguageEditForm(LanguageObject textTranslation, LanguageObject tipTranslation, ToolTip toolTip, object sender, string language)
        {
            InitializeComponent();
            m_textTranslation = textTranslation;
            m_tipTranslation = tipTranslation;
            Control control = (Control)sender;
            m_key = control.Name;
            m_tag = (string)control.Tag;
            this.Text = this.Text + " - " + language;

            // Bez prekladu se ukaze aktualni text prvku a jeho napoveda.
            languageEditFormTextBox1.Text = m_textTranslation.Translate(m_key, m_tag);
            if (languageEditFormTextBox1.Text == m_key)
            {
                languageEditFormTextBox1.Text = control.Text;
            }
            languageEditFormTextBox2.Text = m_tipTranslation.Translate(m_key, m_tag);
            if (languageEditFormTextBox2.Text == m_key)
            {
                languageEditFormTextBox2.Text = toolTip.GetToolTip(control);
            }
        }

        /// <summary>
        /// languageEditFormButton1_Click
        /// Ulozi text i napovedu do jazykovych souboru.
        /// </summary>
        private void languageEditFormButton1_Click(object sender, EventArgs e)
        {
            m_textTranslation.SetTranslation(m_key, m_tag, languageEditFormTextBox1.Text);
            m_tipTranslation.SetTranslation(m_key, m_tag, languageEditFormTextBox2.Text);
            m_textTranslation.SaveLanguageFile();
            m_tipTranslation.SaveLanguageFile();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void languageEditFormButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
