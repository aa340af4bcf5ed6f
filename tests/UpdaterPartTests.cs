/*
 * Checks the Updater copies of the language table and message box. The table must save, load and
 * translate, and it must also list the tags stored for a key. The message box must show the
 * OKCancel pair or the single OK button, depending on its style.
 */
using System.Windows.Forms;
using CyraTro.Core;
using Xunit;

public class UpdaterPartTests
{
    [Fact]
    public void UpdaterLanguageTableSavesAndLoads()
    {
        using (new LngFolder("tt_UPD"))
        {
            var saved = new Updater.LanguageObject("tt_UPD");
            saved.SetTranslation("label1", "TAG", "Aktualizace");
            Assert.True(saved.SaveLanguageFile());

            var loaded = new Updater.LanguageObject("tt_UPD");
            Assert.True(loaded.LoadLanguageFile());
            Assert.Equal("Aktualizace", loaded.Translate("label1", "TAG"));
            // GetTagsForKey lists each tag saved under the key, here the one tag set above.
            Assert.Equal(new[] { "TAG" }, loaded.GetTagsForKey("label1"));
        }
    }

    [Theory]
    [InlineData(MessageBoxButtons.OKCancel, "button1", DialogResult.Yes, true)]
    [InlineData(MessageBoxButtons.OK, "emaMessageBoxButton1", DialogResult.OK, false)]
    public void UpdaterMessageBoxShowsTheButtonsOfItsStyle(MessageBoxButtons style, string pressed, DialogResult expected, bool pair)
    {
        var box = new Updater.EmaMessageBox(new TranslatorObject("tt_NONE"), new ToolTip(), "TAG", style);
        bool[] visible = null;
        Ui.Answer<Updater.EmaMessageBox>(form =>
        {
            visible = new[] { Ui.Find<Button>(form, "button2").Visible, Ui.Find<Button>(form, "emaMessageBoxButton1").Visible };
            Ui.Click(form, pressed);
        });

        Assert.Equal(expected, box.ShowDialog());
        // With pair true, button2 is visible and the single button is hidden. With pair false, the
        // reverse holds.
        Assert.Equal(new[] { pair, !pair }, visible);
    }
}
