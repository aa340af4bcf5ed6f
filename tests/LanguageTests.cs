/*
 * Covers the language table and the translator built on it. LanguageObject saves and loads a table
 * keyed by control name and tag. TranslatorObject walks controls and menu items to set their texts
 * and tooltips. With translator mode on, a middle click opens LanguageEditForm, and what the user
 * types there is saved to the file. Every file goes in the lng folder that LngFolder creates and
 * then removes with its tt_ and help_ files.
 */
using System.Windows.Forms;
using CyraTro.Core;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void LanguageTableSavesLoadsAndFallsBackToTheKey()
    {
        using (new LngFolder("tt_LNG"))
        {
            var saved = new LanguageObject("tt_LNG");
            saved.SetTranslation("label1", "TAG", "Ahoj");
            Assert.True(saved.SaveLanguageFile());

            var loaded = new LanguageObject("tt_LNG");
            Assert.True(loaded.LoadLanguageFile());
            Assert.Equal("Ahoj", loaded.Translate("label1", "TAG"));
            // An unknown tag falls back to the key itself rather than to an empty string.
            Assert.Equal("label1", loaded.Translate("label1", "OTHER"));
            // Nothing ever writes tt_MISSING, so loading it reports false.
            Assert.False(new LanguageObject("tt_MISSING").LoadLanguageFile());
        }
    }

    [Fact]
    public void TranslatorSetsChildTextsAndTooltipsButLeavesMainFormItsText()
    {
        using (new LngFolder("tt_TR"))
        {
            var texts = new LanguageObject("tt_TR");
            // The empty tag is what the translator uses for plain control texts.
            texts.SetTranslation("label1", "", "Přeloženo");
            texts.SetTranslation("MainForm", "", "Jiný titulek");
            texts.SaveLanguageFile();
            // Tooltips come from a second table named "help_" plus the language, which is why
            // LngFolder also removes help_ files.
            var tips = new LanguageObject("help_tt_TR");
            tips.SetTranslation("label1", "", "Nápověda");
            tips.SaveLanguageFile();

            var form = new Form { Name = "MainForm", Text = "Hlavní" };
            var panel = new Panel { Name = "panel1" };
            var label = new Label { Name = "label1", Text = "label" };
            // The label sits inside a panel, so the translator has to recurse into child controls
            // to reach it.
            panel.Controls.Add(label);
            form.Controls.Add(panel);
            var toolTip = new ToolTip();
            new TranslatorObject("tt_TR").TranslateTextsAntToolTips(form, toolTip);

            Assert.Equal("Přeloženo", label.Text);
            Assert.Equal("Nápověda", toolTip.GetToolTip(label));
            Assert.Equal("Hlavní", form.Text);
        }
    }

    [Fact]
    public void TranslatorTranslatesMenusWithTheirSubmenus()
    {
        using (new LngFolder("tt_MENU"))
        {
            var texts = new LanguageObject("tt_MENU");
            texts.SetTranslation("fileItem", "", "Soubor");
            texts.SetTranslation("openItem", "", "Otevřít");
            texts.SaveLanguageFile();
            var open = new ToolStripMenuItem { Name = "openItem", Text = "open" };
            var file = new ToolStripMenuItem { Name = "fileItem", Text = "file" };
            // The separator comes before the item in the drop-down, so TranslateMenu has to pass
            // over entries that are not menu items.
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(open);
            var help = new ToolStripMenuItem { Name = "helpItem", Text = "help" };
            var menu = new MenuStrip();
            menu.Items.Add(file);
            menu.Items.Add(help);

            new TranslatorObject("tt_MENU").TranslateMenu(menu);

            Assert.Equal("Soubor", file.Text);
            Assert.Equal("Otevřít", open.Text);
            // An item with no entry gets its name as text, the same key fallback that Translate
            // uses.
            Assert.Equal("helpItem", help.Text);
        }
    }

    [Fact]
    public void EditTextIsCancelledWithTranslatorModeOff()
    {
        var label = new Label { Name = "label1" };
        // Translator mode is off by default, so EditText returns Cancel without showing a dialog.
        // No Answer is armed here, so any dialog would block the test.
        Assert.Equal(DialogResult.Cancel, new TranslatorObject("tt_OFF").EditText(label, new MouseEventArgs(MouseButtons.Middle, 1, 0, 0, 0)));
    }

    [Fact]
    public void MiddleClickEditsTheTextSavesItAndShowsIt()
    {
        using (new LngFolder("tt_EDIT"))
        {
            var translator = new TranslatorObject("tt_EDIT");
            // Mode on is what lets a middle click open the edit form.
            translator.SetTranslatorMode(true);
            var login = new LoginForm(translator);
            Button cancel = Ui.Find<Button>(login, "loginFormButton2");
            string offered = null;
            Ui.Answer<LanguageEditForm>(edit =>
            {
                TextBox text = Ui.Find<TextBox>(edit, "languageEditFormTextBox1");
                offered = text.Text;
                text.Text = "Zrušit";
                Ui.Find<TextBox>(edit, "languageEditFormTextBox2").Text = "Zruší přihlášení";
                Ui.Click(edit, "languageEditFormButton1");
            });

            // MiddleClick raises OnMouseDown with the middle button. LoginForm, built with this
            // translator, reacts by opening LanguageEditForm modally.
            Ui.MiddleClick(cancel);

            // With no saved entry, the edit form offers this text for loginFormButton2.
            Assert.Equal("zrusit", offered);
            Assert.Equal("Zrušit", cancel.Text);
            // A fresh translator reads only from the file, so the new caption proves the edit was
            // saved.
            var fresh = new TranslatorObject("tt_EDIT");
            var other = new LoginForm(fresh);
            Assert.Equal("Zrušit", Ui.Find<Button>(other, "loginFormButton2").Text);
        }
    }

    [Fact]
    public void CancelInTheEditFormChangesNothing()
    {
        using (new LngFolder("tt_CANCEL"))
        {
            var translator = new TranslatorObject("tt_CANCEL");
            translator.SetTranslatorMode(true);
            new LoginForm(translator);
            var label = new Label { Name = "label1", Text = "text" };
            Ui.Answer<LanguageEditForm>(edit =>
            {
                Ui.Find<TextBox>(edit, "languageEditFormTextBox1").Text = "jiný";
                Ui.Click(edit, "languageEditFormButton2");
            });

            // Cancelling the edit form makes EditText return Cancel.
            Assert.Equal(DialogResult.Cancel, translator.EditText(label, new MouseEventArgs(MouseButtons.Middle, 1, 0, 0, 0)));
            // No language file may be written, so loading it still fails.
            Assert.False(new LanguageObject("tt_CANCEL").LoadLanguageFile());
        }
    }
}
