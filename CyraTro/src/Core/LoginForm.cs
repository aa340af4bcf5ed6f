using System;
using System.Windows.Forms;

namespace CyraTro.Core
{
    /// <summary>
    /// LoginForm
    /// Dialogové okno rychlého "přihlášení s heslem" resp. validací hesla
    /// </summary>
    public partial class LoginForm : Form
    {
        string m_login;                                             // zadany kod
        TranslatorObject m_translator;
        public LoginForm(TranslatorObject translator)
        {
            InitializeComponent();
            m_translator = translator;
            // Texts and tooltips are translated once at construction; the middle-click handler
            // repeats this after an edit.
            m_translator.TranslateTextsAntToolTips(this, loginFormToolTip1);
        }

        /// <summary>
        /// button1_Click
        /// Nastaví heslo. které zadal uživatel z pole a zavře dialogové okno.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)      // zadani loginu
        {
            m_login = loginFormTextBox1.Text;
            Close();
        }

        /// <summary>
        /// GetLogin
        /// Vrací heslo, které bylo zadáno do tohoto dialogu.
        /// </summary>
        public string GetLogin()
        {
            // Returns null if the dialog was closed by neither button.
            return m_login;
        }

        /// <summary>
        /// LoginForm_Shown
        /// Po zobrazení okna vymaže pole a nastaví na něj fokus.
        /// </summary>
        private void LoginForm_Shown(object sender, EventArgs e)
        {
            // The field is cleared on every showing, so a reused dialog never shows the previous
            // entry.
            loginFormTextBox1.Text = "";
            loginFormTextBox1.Focus();
        }

        /// <summary>
        /// textBox1_KeyPress
        /// Po stisku enteru je akce tlačítka OK.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter submits exactly like the OK button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                button1_Click(this, null);
            }
        }

        /// <summary>
        /// languageDef_MouseDown
        /// Prostředním tlačítkem myši se otevře editace překladu textu.
        /// </summary>
        private void languageDef_MouseDown(object sender, MouseEventArgs e)
        {
            // This handler is attached to the form and all its controls, so a middle click
            // anywhere opens editing for the clicked element.
            if (e.Button == MouseButtons.Middle)
            {
                if (m_translator.EditText(sender, e) == DialogResult.OK)
                {
                    m_translator.TranslateTextsAntToolTips(this, loginFormToolTip1);
                    // Menus are retranslated too, since an edited text may also appear outside
                    // this dialog.
                    m_translator.TranslateMenu(null);
                }
            }
        }

        /// <summary>
        /// loginFormButton2_Click
        /// Tlačítko pro zrušení
        /// </summary>
        private void loginFormButton2_Click(object sender, EventArgs e)
        {
            // Cancelling stores a fixed marker instead of null, so callers tell cancel from an
            // empty entry by this value; a typed code can be at most four characters long.
            m_login = "CANCELED";
            Close();
        }

        /// <summary>
        /// CancelLogin
        /// Zrušení přihlášení stejně jako tlačítkem zrušení.
        /// </summary>
        public void CancelLogin()                                   // zruseni loginu
        {
            loginFormButton2_Click(null, null);
        }
    }
}
