/*
 * Exercises PerComponent, a row control that shows one 64-byte peripheral record and writes edits
 * back into it. It also covers the state text, the blocking toggle, removal behind a confirm box,
 * the properties dialog and the learn flow through TokenWaitForm. Every OnPerypheryChanged
 * operation is appended to m_operations in order, so the tests can check both which events were
 * raised and that none extra were.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CyraTro.Core;
using MD1Config;
using Xunit;

public class PerComponentTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so this list starts empty every time.
    /// </summary>
    readonly List<string> m_operations = new List<string>();

    /// <summary>
    /// A row in a shown host form, as the configuration program's main window holds it.
    /// </summary>
    PerComponent Row(string name, byte type)
    {
        // Index 3 shows as "3." in perCompLabel1 and in the wait form's label.
        var row = new PerComponent(new TranslatorObject("tt_NONE"), new ToolTip()) { Index = 3 };
        row.OnPerypheryChanged += (s, e) => m_operations.Add(((PerypherySaveEventArgs)e).TypeOfOperation);
        // Record layout as the tests read it: the name is in bytes 0–15, Text1 starts at 16, the
        // type is at 48, the serial number is at 49–51, Setting1 is at 52 and Setting2 is at 53.
        var record = new DataMapObject(64);
        record.GetObjString(new TextBox { Text = name }, 0, 16);
        record.SetByte(48, type);
        // Byte 52 reads back as Setting1 "5" in PropertiesSaveTheTypedName.
        record.SetByte(52, 5);
        row.Data = record;
        row.State = 0;
        var host = new Form { Name = "MainForm" };
        host.Controls.Add(row);
        host.Show();
        return row;
    }

    static string Caption(Control row, string name)
    {
        return Ui.Find<Control>(row, name).Text;
    }

    [Fact]
    public void DataShowsTheRecordAndWritesItBack()
    {
        PerComponent row = Row("Senzor", 1);
        // The name field is 16 bytes padded with zero bytes, hence the TrimEnd.
        Assert.Equal("Senzor", Caption(row, "perCompLabel2").TrimEnd('\0'));
        // A non-zero type byte makes the row learned. Row("", 0) stays unlearned.
        Assert.True(row.IsLearned);
        Assert.Equal("Odebrat", Caption(row, "perCompButton3"));
        Assert.Equal("3.", Caption(row, "perCompLabel1"));

        row.CompName = "Dvere";
        row.Text1 = "Vchod";
        row.SerialNumber = "4660";
        row.Setting2 = "9";
        byte[] record = row.Data.GetByteBuffer();
        Assert.Equal("Dve", System.Text.Encoding.ASCII.GetString(record, 0, 3));
        Assert.Equal((byte)'V', record[16]);
        // Worked example: serial "4660" is 0x1234, stored as 0x12 at byte 49, 0x34 at byte 50 and
        // 0 at byte 51. The type 1 and Setting1 5 are unchanged, and Setting2 "9" lands at byte
        // 53.
        Assert.Equal(new byte[] { 1, 0x12, 0x34, 0, 5, 9 }, new[] { record[48], record[49], record[50], record[51], record[52], record[53] });
    }

    [Fact]
    public void StateShowsBatteryAndSignalOnlyForALearnedRow()
    {
        PerComponent row = Row("Senzor", 1);
        var shown = new List<string>();
        // Bit 0x40 alone gives the weak-battery text, and bit 0x80 gives the signal-loss text.
        // When both are set, as in 0xC0, the signal-loss text wins.
        foreach (byte state in new byte[] { 0, 0x40, 0x80, 0xC0 })
        {
            row.State = state;
            shown.Add(Caption(row, "perCompLabel3"));
        }
        Assert.Equal(new[] { "OK", "Slabá baterie", "Ztráta signálu", "Ztráta signálu" }, shown);

        // An unlearned row shows "-" whatever its state.
        Assert.Equal("-", Caption(Row("", 0), "perCompLabel3"));
    }

    [Fact]
    public void BlockingTogglesAndIsReportedForALearnedRowOnly()
    {
        PerComponent row = Row("Senzor", 1);
        Ui.Click(row, "perCompButton2");
        Assert.Equal("Odblokovat", Caption(row, "perCompButton2"));
        Ui.Click(row, "perCompButton2");
        Assert.Equal("Blokovat", Caption(row, "perCompButton2"));
        Assert.Equal(new[] { "BLOCK", "UNBLOCK" }, m_operations);

        PerComponent empty = Row("", 0);
        // Setting IsLearned on a row built from an empty record still raises no event when
        // blocking.
        empty.IsLearned = true;
        Ui.Click(empty, "perCompButton2");
        Assert.Equal(new[] { "BLOCK", "UNBLOCK" }, m_operations);
    }

    [Theory]
    [InlineData("button1", true)]
    [InlineData("button2", false)]
    public void RemovingAsksFirst(string pressed, bool removed)
    {
        PerComponent row = Row("Senzor", 1);
        // button1 confirms the removal and button2 declines it.
        Ui.Answer<EmaMessageBox>(box => Ui.Click(box, pressed));

        Ui.Click(row, "perCompButton3");

        Assert.Equal(!removed, row.IsLearned);
        Assert.Equal(removed ? new[] { "REMOVE" } : new string[0], m_operations);
        // Removal clears the name from the record.
        Assert.Equal(removed ? "" : "Senzor", row.CompName.TrimEnd('\0'));
    }

    [Fact]
    public void PropertiesSaveTheTypedName()
    {
        PerComponent row = Row("Senzor", 1);
        Ui.Answer<PerypheryForm>(form =>
        {
            Ui.Find<TextBox>(form, "perypheryFormTextBox1").Text = "Okno";
            Ui.Find<NumericUpDown>(form, "perypheryFormNumericUpDown2").Value = 200;
            Ui.Click(form, "perypheryFormButton1");
        });

        // Saving the properties form reports ADD even for a row that is already learned.
        Ui.Click(row, "perCompButton1");

        Assert.Equal(new[] { "ADD" }, m_operations);
        Assert.Equal("Okno", Caption(row, "perCompLabel2").TrimEnd('\0'));
        Assert.Equal("200", row.Setting2);
        // Setting1 keeps byte 52 because the form leaves it unchanged.
        Assert.Equal("5", row.Setting1);
    }

    [Fact]
    public void CancelledPropertiesOfAnUnlearnedRowResetItsType()
    {
        PerComponent row = Row("", 0);
        row.CompType = "1";
        Ui.Answer<PerypheryForm>(form => Ui.Click(form, "perypheryFormButton2"));

        row.ShowEditFormDialog();

        // Cancelling the dialog on an unlearned row puts the type back to "0" and reports nothing.
        Assert.Equal("0", row.CompType);
        Assert.Empty(m_operations);
    }

    [Fact]
    public void AddingWaitsForThePeripheralAndTheHostFinishesTheLearn()
    {
        PerComponent row = Row("", 0);
        string index = null;
        // Inside the wait form's callback, the test plays the peripheral. It sets a type, clears
        // IsWaiting, then answers the properties dialog opened by ShowEditFormDialog.
        Ui.Answer<TokenWaitForm>(wait =>
        {
            index = Caption(wait, "tokenWaitFormLabel2");
            row.CompType = "1";
            row.IsWaiting = false;
            Ui.Answer<PerypheryForm>(form =>
            {
                Ui.Find<TextBox>(form, "perypheryFormTextBox1").Text = "Kour";
                Ui.Click(form, "perypheryFormButton1");
            });
            // This call runs a nested modal loop within the timer tick. Its Answer is armed just
            // before it.
            row.ShowEditFormDialog();
        });

        // On an unlearned row, button3 starts the learn. The click returns only after the wait
        // form has closed.
        Ui.Click(row, "perCompButton3");

        Assert.Equal("3.", index);
        Assert.True(row.IsLearned);
        Assert.Equal(1, row.Data.GetByte(48));
        Assert.Equal(new[] { "ADD" }, m_operations);
    }
}
