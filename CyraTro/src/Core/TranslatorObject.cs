/*
 * Applies translations to a Windows Forms UI. Control texts and tooltips come from two
 * LanguageObject tables loaded for one language; the tip table is read from a file with a "help_"
 * prefix. TranslateTextsAntToolTips walks a control tree depth-first and keeps the ToolTip it is
 * given. EditText later passes that ToolTip, both tables and the clicked control to a
 * LanguageEditForm, so the walk must run before editing. TranslateMenu does the same walk for menu
 * items. A lookup that returns the control's own name counts as no translation.
 */
using System.Linq;
using System.Windows.Forms;

namespace CyraTro.Core
{
    public class TranslatorObject
    {
        LanguageObject m_textTranslation;
        LanguageObject m_tipTranslation;
        ToolTip m_toolTip;
        LanguageEditForm m_languageEditForm;
        string m_language;
        /// <summary>
        /// Edit mode flag read by EditText; it stays off until SetTranslatorMode(true) is called.
        /// </summary>
        bool CanTranslate = false;

        public TranslatorObject(string language)
        {
            LoadTranslator(language);
        }

        /// <summary>
        /// Replaces both tables with freshly loaded ones. For "en" the files are lng\en.xml and
        /// lng\help_en.xml. A missing or unreadable file leaves that table empty, so every lookup
        /// falls back to the name.
        /// </summary>
        public void LoadTranslator(string language)
        {
            m_language = language;
            m_textTranslation = new LanguageObject(m_language);
            m_textTranslation.LoadLanguageFile();
            m_tipTranslation = new LanguageObject("help_" + m_language);
            m_tipTranslation.LoadLanguageFile();
        }
        
        public void TranslateTextsAntToolTips(Control control, ToolTip toolTip)
        {
            m_toolTip = toolTip;
            SetControlText(control);
            // The root control gets no tooltip. Unless it is named "MainForm", its text is
            // overwritten even when no entry exists, and then it shows its Name.
            if (control.Name != "MainForm")
            {
                control.Text = m_textTranslation.Translate(control.Name, (string)control.Tag);
            }
        }

        private void SetControlText(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control ctrl in parent.Controls)
            {
                // Tag must be null or a string, as the cast throws otherwise; null and "" look up
                // the same entry.
                if (m_textTranslation.Translate(ctrl.Name, (string)ctrl.Tag) != ctrl.Name)
                {
                    ctrl.Text = m_textTranslation.Translate(ctrl.Name, (string)ctrl.Tag);
                }
                if (m_tipTranslation.Translate(ctrl.Name, (string)ctrl.Tag) != ctrl.Name)
                {
                    m_toolTip.SetToolTip(ctrl, m_tipTranslation.Translate(ctrl.Name, (string)ctrl.Tag));
                }
                SetControlText(ctrl);
            }
        }

        public void TranslateMenu(MenuStrip menu)
        {
            if (menu == null)
            {
                return;
            }
            // Top-level items that are not ToolStripMenuItem, such as separators, are skipped.
            foreach (ToolStripMenuItem toolMenuItem in menu.Items.OfType<ToolStripMenuItem>())
            {
                if (m_textTranslation.Translate(toolMenuItem.Name, (string)toolMenuItem.Tag) != toolMenuItem.Name)
                {
                    toolMenuItem.Text = m_textTranslation.Translate(toolMenuItem.Name, (string)toolMenuItem.Tag);
                }
                else
                {
                    // Without a translation the item shows its name.
                    toolMenuItem.Text = toolMenuItem.Name;
                }
                SetToolStripMenuItemText(toolMenuItem);
            }
        }

        private void SetToolStripMenuItemText(ToolStripMenuItem item)
        {
            foreach (ToolStripMenuItem toolMenuItem in item.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (m_textTranslation.Translate(toolMenuItem.Name, (string)toolMenuItem.Tag) != toolMenuItem.Name)
                {
                    // Unlike top-level items, untranslated dropdown items keep their current text.
                    toolMenuItem.Text = m_textTranslation.Translate(toolMenuItem.Name, (string)toolMenuItem.Tag);
                }
                SetToolStripMenuItemText(toolMenuItem);
            }
        }

        public void SetTranslatorMode(bool mode)
        {
            CanTranslate = mode;
        }

        /// <summary>
        /// Returns Cancel unless edit mode is on and the middle button was pressed. The editor form
        /// is created new on each call and disposed when it closes.
        /// </summary>
        public DialogResult EditText(object sender, MouseEventArgs e)
        {
            if (CanTranslate)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                {
                    using (m_languageEditForm = new LanguageEditForm(m_textTranslation, m_tipTranslation, m_toolTip, sender, m_language))
                    {
                        return m_languageEditForm.ShowDialog();
                    }
                }
            }
            return DialogResult.Cancel;
        }
	}
}
