/*
 * Drives EmaMessageBox and LoginForm as modal dialogs, and checks how CustomRadioButton paints its
 * checked dot. Each dialog test arms Ui.Answer before calling ShowDialog. The timer callback then
 * finds the shown form, records which buttons are visible, and clicks one to close it. The
 * assertions run after ShowDialog returns. The radio test renders the control into bitmaps and
 * compares a block of their pixels.
 */
using System.Drawing;
using System.Windows.Forms;
using CyraTro.Core;
using Xunit;

public class DialogTests
{
    [Theory]
    [InlineData("button1", DialogResult.Yes)]
    [InlineData("button2", DialogResult.No)]
    public void OkCancelBoxShowsTheYesNoPair(string pressed, DialogResult expected)
    {
        // No LngFolder is made for "tt_NONE", so this test writes no language file for the box.
        // With the OKCancel style, the expected pair is button1 giving Yes and button2 giving No.
        var box = new EmaMessageBox(new TranslatorObject("tt_NONE"), new ToolTip(), "TAG", MessageBoxButtons.OKCancel);
        bool[] visible = null;
        // Answer has to be armed first because ShowDialog blocks. The timer then ticks inside the
        // dialog's own message loop.
        Ui.Answer<EmaMessageBox>(form =>
        {
            visible = new[] { Ui.Find<Button>(form, "button1").Visible, Ui.Find<Button>(form, "button2").Visible, Ui.Find<Button>(form, "emaMessageBoxButton1").Visible };
            Ui.Click(form, pressed);
        });

        Assert.Equal(expected, box.ShowDialog());
        Assert.Equal(new[] { true, true, false }, visible);
    }

    [Fact]
    public void OtherStylesShowTheSingleOkAndTheTextOfTheTag()
    {
        using (new LngFolder("tt_BOX"))
        {
            var texts = new LanguageObject("tt_BOX");
            // The key is the label's name and the tag matches the tag passed to the box below. The
            // label text is therefore looked up by that name and tag pair.
            texts.SetTranslation("emaMessageBoxLabel1", "TAG_INFO", "Hotovo");
            texts.SaveLanguageFile();
            // YesNo is neither OK nor OKCancel, so only the single emaMessageBoxButton1 is
            // expected, returning OK.
            var box = new EmaMessageBox(new TranslatorObject("tt_BOX"), new ToolTip(), "TAG_INFO", MessageBoxButtons.YesNo);
            bool[] visible = null;
            Ui.Answer<EmaMessageBox>(form =>
            {
                visible = new[] { Ui.Find<Button>(form, "button1").Visible, Ui.Find<Button>(form, "button2").Visible, Ui.Find<Button>(form, "emaMessageBoxButton1").Visible };
                Ui.Click(form, "emaMessageBoxButton1");
            });

            Assert.Equal(DialogResult.OK, box.ShowDialog());
            Assert.Equal(new[] { false, false, true }, visible);
            Assert.Equal("Hotovo", Ui.Find<Label>(box, "emaMessageBoxLabel1").Text);
        }
    }

    [Fact]
    public void LoginGivesTheTypedCodeOnEnter()
    {
        var login = new LoginForm(new TranslatorObject("tt_NONE"));
        Ui.Answer<LoginForm>(form =>
        {
            TextBox code = Ui.Find<TextBox>(form, "loginFormTextBox1");
            code.Text = "1234";
            // Raise calls the protected OnKeyPress through reflection, so the form's KeyPress
            // handlers see an Enter ('\r') as if it had been typed.
            Ui.Raise(code, "OnKeyPress", new KeyPressEventArgs('\r'));
        });

        login.ShowDialog();

        Assert.Equal("1234", login.GetLogin());
    }

    [Fact]
    public void LoginCancelledByButtonOrCallGivesCanceled()
    {
        var login = new LoginForm(new TranslatorObject("tt_NONE"));
        Ui.Answer<LoginForm>(form =>
        {
            Ui.Find<TextBox>(form, "loginFormTextBox1").Text = "1234";
            // The typed code must be discarded when the cancel button closes the form.
            Ui.Click(form, "loginFormButton2");
        });
        login.ShowDialog();
        Assert.Equal("CANCELED", login.GetLogin());

        var other = new LoginForm(new TranslatorObject("tt_NONE"));
        // CancelLogin works without the form ever being shown.
        other.CancelLogin();
        Assert.Equal("CANCELED", other.GetLogin());
    }

    static Bitmap PaintChecked(Color onColor)
    {
        var radio = new CustomRadioButton { Checked = true, Size = new Size(100, 20) };
        // Color.Empty leaves OnColor at its default, which gives the baseline picture.
        if (onColor != Color.Empty)
        {
            radio.OnColor = onColor;
        }
        // The bitmap has the control's own size, so DrawToBitmap maps control pixels one to one.
        var bitmap = new Bitmap(100, 20);
        radio.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 20));
        return bitmap;
    }

    static bool SameDot(Bitmap a, Bitmap b)
    {
        // Only the 14 by 16 block at the top left is compared, which holds pixel (2,7) checked
        // below. Pixels outside it may differ.
        for (int x = 0; x < 14; x++)
            for (int y = 0; y < 16; y++)
                if (a.GetPixel(x, y) != b.GetPixel(x, y))
                    return false;
        return true;
    }

    [Fact]
    public void CheckedRadioButtonPaintsItsOnColorButNotWhiteOrTransparent()
    {
        Bitmap plain = PaintChecked(Color.Empty);
        Assert.Equal(Color.Red.ToArgb(), PaintChecked(Color.Red).GetPixel(2, 7).ToArgb());
        // The default color must not be red, so the red pixel above can only come from OnColor.
        Assert.NotEqual(Color.Red.ToArgb(), plain.GetPixel(2, 7).ToArgb());
        // White and Transparent are expected to leave the dot exactly as the default paints it.
        Assert.True(SameDot(plain, PaintChecked(Color.White)));
        Assert.True(SameDot(plain, PaintChecked(Color.Transparent)));
    }
}
