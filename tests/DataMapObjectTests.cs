/*
 * xUnit tests for DataMapObject. In these tests, Get methods copy from a control into the byte map
 * and Set methods copy from the map into a control. Multi-byte numbers are stored high byte first,
 * and errors are raised for unsupported controls or addresses past the map. The tests also cover
 * loading from a file, partial maps, and peripheral serials.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CyraTro.Core;
using Xunit;

public class DataMapObjectTests
{
    [Fact]
    public void TextIsPaddedWithZerosOrTruncatedToTheField()
    {
        var map = new DataMapObject(8);
        // "AB" fills a 4-byte field as 41 42 00 00, and "ABCDEF" is cut to 41 42 43 44.
        map.GetObjString(new TextBox { Text = "AB" }, 0, 4);
        map.GetObjString(new TextBox { Text = "ABCDEF" }, 4, 4);
        Assert.Equal(new byte[] { 0x41, 0x42, 0, 0, 0x41, 0x42, 0x43, 0x44 }, map.GetByteBuffer());

        var box = new TextBox();
        map.SetObjString(box, 4, 4);
        Assert.Equal("ABCD", box.Text);
    }

    [Fact]
    public void CheckboxRadioComboAndNumericGoThroughTheirText()
    {
        var map = new DataMapObject(8);
        // Each control is stored as one ASCII character: checked gives '1', unchecked gives '0',
        // and combo index 2 gives '2', which together read as "102".
        map.GetObjString(new CheckBox { Checked = true }, 0, 1);
        map.GetObjString(new RadioButton { Checked = false }, 1, 1);
        var combo = new ComboBox();
        combo.Items.AddRange(new object[] { "a", "b", "c" });
        combo.SelectedIndex = 2;
        map.GetObjString(combo, 2, 1);
        Assert.Equal("102", System.Text.Encoding.ASCII.GetString(map.GetByteBuffer(), 0, 3));

        var check = new CheckBox();
        // Reading back: byte 0 '1' checks the box, and byte 1 '0' unchecks a radio button that was
        // created checked. The combo returns to index 2, and the numeric reads byte 0 as the value
        // 1.
        map.SetObjString(check, 0, 1);
        var radio = new RadioButton { Checked = true };
        map.SetObjString(radio, 1, 1);
        combo.SelectedIndex = 0;
        map.SetObjString(combo, 2, 1);
        var numeric = new NumericUpDown();
        map.SetObjString(numeric, 0, 1);
        Assert.True(check.Checked);
        Assert.False(radio.Checked);
        Assert.Equal(2, combo.SelectedIndex);
        Assert.Equal(1m, numeric.Value);
    }

    [Fact]
    public void NumbersAndTimesAreStoredBigEndian()
    {
        var map = new DataMapObject(12);
        // 300 is 0x012C. The time "10:15" is stored as 615 minutes, which is 0x0267.
        map.GetObjUInt16String(new TextBox { Text = "300" }, 0);
        map.GetObjUInt16Time(new MaskedTextBox { Text = "10:15" }, 2);
        // "01:02:05" is stored as 3725 seconds, 0x000E8D, in three bytes. 70000 is 0x011170.
        map.GetObjUInt24Text(new MaskedTextBox { Text = "01:02:05" }, 4);
        map.GetObjUInt24String(new TextBox { Text = "70000" }, 7);
        map.GetObjByteToString(new NumericUpDown { Maximum = 255, Value = 200 }, 10);
        map.GetObjByteToString(new TextBox { Text = "7" }, 11);
        Assert.Equal(new byte[] { 0x01, 0x2C, 0x02, 0x67, 0x00, 0x0E, 0x8D, 0x01, 0x11, 0x70, 200, 7 }, map.GetByteBuffer());

        var number = new TextBox();
        var time = new MaskedTextBox();
        var longTime = new MaskedTextBox();
        var longNumber = new TextBox();
        var label = new Label();
        var numeric = new NumericUpDown { Maximum = 255 };
        map.SetObjUInt16String(number, 0);
        map.SetObjUInt16Time(time, 2);
        map.SetObjUInt24Text(longTime, 4);
        map.SetObjUInt24String(longNumber, 7);
        // A Label receives the byte as text, "200", and the numeric control receives 7.
        map.SetObjByteToString(label, 10);
        map.SetObjByteToString(numeric, 11);
        Assert.Equal(new[] { "300", "10:15", "01:02:05", "70000", "200" }, new[] { number.Text, time.Text, longTime.Text, longNumber.Text, label.Text });
        Assert.Equal(7m, numeric.Value);
    }

    [Fact]
    public void UnsupportedControlsAndAddressesPastTheMapThrow()
    {
        var map = new DataMapObject(4);
        Assert.Throws<NotImplementedException>(() => map.SetObjString(new Button(), 0, 2));
        Assert.Throws<NotImplementedException>(() => map.GetObjUInt24String(new Label(), 0));
        // A 4-byte field at offset 2 would reach byte 5 of a 4-byte map, and address 5 is past its
        // end.
        Assert.Throws<IndexOutOfRangeException>(() => map.SetObjString(new TextBox(), 2, 4));
        Assert.Throws<IndexOutOfRangeException>(() => map.GetObjByteToString(new TextBox { Text = "1" }, 5));
    }

    [Fact]
    public void CharBufferReadsAShortFileAndRefusesAMissingOne()
    {
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, new byte[] { 1, 2 });
        var map = new DataMapObject(4);
        // The map is filled with 9s first, so the result shows that a 2-byte file replaces only
        // bytes 0 and 1.
        map.SetRawData(new byte[] { 9, 9, 9, 9 });

        Assert.True(map.SetCharBuffer(file));
        Assert.Equal(new byte[] { 1, 2, 9, 9 }, map.GetRawData());
        File.Delete(file);
        Assert.False(map.SetCharBuffer(file));
    }

    [Fact]
    public void PartialMapsAndSerialsCopyTheirBytes()
    {
        var map = new DataMapObject(6);
        map.SetRawData(new byte[] { 1, 2, 3, 4, 0x12, 0x34 });
        DataMapObject part = map.GetPartialDataMap(2, 2);
        Assert.Equal(new byte[] { 3, 4 }, part.GetRawData());
        map.SetPartialDataMap(part, 0, 2);
        Assert.Equal(new byte[] { 3, 4, 3, 4, 0x12, 0x34 }, map.GetRawData());

        var serial = new PerypheryObject();
        // Bytes 4 and 5 (0x12, 0x34) load the serial with the first byte as the high one.
        // GetSNPeryphery writes it back in the same order at offset 1.
        map.SetSNPeryphery(serial, 4);
        Assert.Equal(0x12, serial.GetHigh());
        var copy = new DataMapObject(6);
        copy.GetSNPeryphery(serial, 1);
        Assert.Equal(new byte[] { 0, 0x12, 0x34, 0, 0, 0 }, copy.GetRawData());
    }
}
