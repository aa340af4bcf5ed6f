/*
 * Holds a fixed-size byte buffer and moves field values between it and Windows Forms controls. The
 * SetObj and SetSN methods read bytes at an address and push them into a control or object, and
 * the GetObj and GetSN methods read the control back into the same bytes. Multi-byte numbers are
 * stored most significant byte first, and text is stored one byte per character, padded with zero
 * bytes. The control is chosen by the exact name of its runtime type, so a subclass with another
 * name falls through to NotImplementedException. The whole buffer can also be loaded from a file,
 * copied in or out as an array, or sliced into and merged from other instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyraTro.Interfaces;

namespace CyraTro.Core
{
    /// <summary>
    /// class DataMapObject constructor init takes integer as argument
    /// </summary>
    public class DataMapObject
    {
        /// <summary>
        /// Backing store; its length is fixed by the constructor and every accessor indexes into it
        /// directly.
        /// </summary>
        private byte[] m_dataMap;
        /// <summary>
        /// Always equal to the buffer length; the range checks and the copy methods use it instead
        /// of m_dataMap.Length.
        /// </summary>
        private int m_size;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataMapObject"/> class.
        /// </summary>
        /// <param name="size">The size.</param>
        public DataMapObject(int size)
        {
            m_size = size;
            // A negative size throws here; a size of 0 gives an empty map whose accessors all
            // throw on any index.
            m_dataMap = new byte[size];
        }

        /// <summary>
        /// Sets the raw data.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetRawData(byte[] data)
        {
            // Array.CopyTo throws if data is longer than the map; a shorter array overwrites only
            // the leading bytes and leaves the rest unchanged.
            data.CopyTo(m_dataMap, 0);
        }

        /// <summary>
        /// Gets the raw data.
        /// </summary>
        /// <returns>byte []</returns>
        public byte[] GetRawData()
        {
            // Returns a copy, so a caller changing the array does not change the map.
            byte[] myRawDataMap = new byte[m_size];

            m_dataMap.CopyTo(myRawDataMap, 0);

            return myRawDataMap;
        }

        /// <summary>
        /// Gets the byte at specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public byte GetByte(int index)
        {
            return m_dataMap[index];
        }

        /// <summary>
        /// Sets the byte at specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="data">The data.</param>
        public void SetByte(int index, byte data)
        {
            m_dataMap[index] = data;
        }

        /// <summary>
        /// Sets the partial data map.
        /// </summary>
        /// <param name="dataMap">The data map.</param>
        /// <param name="index">The index.</param>
        /// <param name="length">The length.</param>
        public void SetPartialDataMap(DataMapObject dataMap, int index, int length)
        {
            for (int i = 0; i < length; i++)
            {
                // Source bytes are taken from position 0 of dataMap, not from index, so the whole
                // slice lands at index..index+length-1 here.
                m_dataMap[index + i] = dataMap.GetByte(i);
            }
        }

        /// <summary>
        /// Gets the partial data map.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="length">The length.</param>
        /// <returns>DataMapObject</returns>
        public DataMapObject GetPartialDataMap(int index, int length)
        {
            DataMapObject dataMap = new DataMapObject(length);

            for (int i = 0; i < length; i++)
            {
                // Example: index 4 and length 2 copy bytes 4 and 5 into positions 0 and 1 of the
                // new map.
                dataMap.SetByte(i, GetByte(i + index));
            }

            return dataMap;
        }

        /// <summary>
        /// Sets the char buffer.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        public bool SetCharBuffer(string file)
        {
            byte b;
            System.IO.BinaryReader sr;
            try
            {
                // FileShare.ReadWrite lets the file be opened even while another handle holds it
                // open for writing.
                sr = new System.IO.BinaryReader(System.IO.File.Open(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite));

                // Reads at most m_size bytes; a longer file is only partly read.
                for (int i = 0; i < m_size; i++)
                {
                    try
                    {
                        b = sr.ReadByte();
                    }
                    catch (System.Exception)
                    {
                        // ReadByte throws at end of file, so a short file fills only the leading
                        // bytes and the rest of the map keeps its old contents.
                        break;
                    }

                    m_dataMap[i] = b;
                }
            }

            catch (System.Exception)
            {
                // A failure to open the file returns false and leaves the map unchanged.
                return false;
            }

            sr.Close();
            return true;
        }

        /// <summary>
        /// Gets the byte buffer.
        /// </summary>
        /// <returns></returns>
        public byte[] GetByteBuffer()
        {
            // Same result as GetRawData: a new array holding a copy of every byte.
            byte[] bData = new byte[m_size];

            for (int i = 0; i < m_size; i++)
            {
                bData[i] = m_dataMap[i];
            }

            return bData;
        }

        /// <summary>
        /// Sets the obj string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        /// <param name="length">The length.</param>
        public void SetObjString(System.Object obj, int address, int length)
        {
            String data = "";

            // Example: with a size of 100, address 95 and length 5 pass (100 < 100 is false),
            // while length 6 throws.
            if (m_size < address + length)
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            for (int i = address; i < address + length; i++)
            {
                // Each byte becomes the char with the same code, so zero padding stays in the
                // string as '\0' characters.
                data = data + System.Convert.ToChar(m_dataMap[i]);
            }


            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;
                textBox.Text = data;
            }
            else if (type.Name == "CheckBox")
            {
                CheckBox checkBox = (CheckBox)obj;

                // Only a field that decodes to exactly "1" checks the box; a longer field such as
                // "1" followed by a zero byte leaves it unchecked.
                if (data == "1")
                {
                    checkBox.Checked = true;
                }
                else
                {
                    checkBox.Checked = false;
                }
            }
            else if (type.Name == "RadioButton")
            {
                RadioButton rb = (RadioButton)obj;
                if (data == "1")
                {
                    rb.Checked = true;
                }
                else
                {
                    rb.Checked = false;
                }
            }
            else if (type.Name == "ComboBox")
            {
                ComboBox comboBox = (ComboBox)obj;

                try
                {
                    // A parse failure or an index the ComboBox rejects is swallowed, leaving the
                    // current selection.
                    int index = Int32.Parse(data);
                    comboBox.SelectedIndex = index;
                }
                catch (Exception)
                {
                }
            }
            else if (type.Name == "PhoneLineControl")
            {
                ILineControl phoneLine = (ILineControl)obj;
                phoneLine.ConfigString = data;
            }
            else if (type.Name == "NumericUpDown")
            {
                NumericUpDown numeric = (NumericUpDown)obj;

                try
                {
                    // A parse failure or a value outside the control's Minimum..Maximum is
                    // swallowed, leaving the old value.
                    Decimal num = Decimal.Parse(data);
                    numeric.Value = num;
                }
                catch (Exception)
                {
                }
            }
            else if (type.Name == "InputLineControl")
            {
                ILineControl InputLine = (ILineControl)obj;
                InputLine.ConfigString = data;
            }
            else if (type.Name == "OutputLineControl")
            {
                ILineControl outputLine = (ILineControl)obj;
                outputLine.ConfigString = data;
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }
        }


        /// <summary>
        /// Gets the obj string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        /// <param name="length">The length.</param>
        public void GetObjString(System.Object obj, int address, int length)
        {
            String data = "";

            if (m_size < address + length)
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;
                data = textBox.Text;
            }
            else if (type.Name == "CheckBox")
            {
                CheckBox checkBox = (CheckBox)obj;

                if (checkBox.Checked)
                {
                    data = "1";
                }
                else
                {
                    data = "0";
                }
            }
            else if (type.Name == "RadioButton")
            {
                RadioButton rb = (RadioButton)obj;
                if (rb.Checked == true)
                {
                    data = "1";
                }
                else
                {
                    data = "0";
                }
            }
            else if (type.Name == "ComboBox")
            {
                ComboBox comboBox = (ComboBox)obj;
                int index = comboBox.SelectedIndex;

                // With nothing selected SelectedIndex is -1, which is stored as the two characters
                // "-1".
                data = System.Convert.ToString(index);
            }
            else if (type.Name == "PhoneLineControl")
            {
                ILineControl phoneLine = (ILineControl)obj;
                data = phoneLine.ConfigString;
            }
            else if (type.Name == "InputLineControl")
            {
                ILineControl InputLine = (ILineControl)obj;
                data = InputLine.ConfigString;
            }
            else if (type.Name == "OutputLineControl")
            {
                ILineControl outputLine = (ILineControl)obj;
                data = outputLine.ConfigString;
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }

            // NumericUpDown has no case in this method, unlike SetObjString, so it reaches
            // NotImplementedException.
            int objLength = data.Length;

            for (int i = address; i < address + length; i++)
            {

                // Text longer than length is cut off; shorter text is padded with zero bytes.
                // Example: "AB" with length 4 stores 0x41, 0x42, 0, 0.
                if (objLength > (i - address))
                {
                    // Convert.ToByte throws for a char above 255; bytes already written for
                    // earlier characters stay changed.
                    m_dataMap[i] = System.Convert.ToByte(data[(i - address)]);
                }
                else
                {
                    m_dataMap[i] = 0;
                }
            }
        }

        /// <summary>
        /// Sets the obj U int16 string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void SetObjUInt16String(System.Object obj, int address)
        {
            if (m_size < (address + 1))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            // Two bytes read big-endian. Example: 0x01, 0x2C gives 300.
            ushort value = m_dataMap[address];
            value = (ushort)(value << 8);
            value = (ushort)(value | m_dataMap[address + 1]);

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;
                textBox.Text = System.Convert.ToString(value);
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }
        }

        /// <summary>
        /// Gets the obj U int16 string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void GetObjUInt16String(System.Object obj, int address)
        {
            ushort data = 0;

            if (m_size < (address + 1))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;

                // Invalid text throws and leaves the map unchanged; a type other than TextBox
                // stores 0.
                data = System.UInt16.Parse(textBox.Text);
            }

            // Stores the value big-endian: 300 becomes 0x01 at address and 0x2C at address + 1.
            m_dataMap[address] = (byte)((data & 0xFF00) >> 8);
            m_dataMap[address + 1] = (byte)(data & 0x00FF);
        }

        /// <summary>
        /// Sets the obj U int16 time.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void SetObjUInt16Time(System.Object obj, int address)
        {
            if (m_size < (address + 1))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            ushort value = m_dataMap[address];
            value = (ushort)(value << 8);
            value = (ushort)(value | m_dataMap[address + 1]);
            ushort hours, minutes;

            // The stored value counts minutes. Example: 90 gives hours 1 and minutes 30, shown as
            // "01:30".
            hours = (ushort)(value / 60);
            minutes = (ushort)(value - (hours * 60));

            Type type = obj.GetType();

            if (type.Name == "MaskedTextBox")
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)obj;

                // The "00" format pads to two digits but does not cut off more, so 6000 minutes
                // shows as "100:00".
                maskedTextBox.Text = hours.ToString("00") + ":" + minutes.ToString("00");
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }
        }

        /// <summary>
        /// Gets the obj U int16 time.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void GetObjUInt16Time(System.Object obj, int address)
        {
            ushort data = 0;

            if (m_size < (address + 1))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            Type type = obj.GetType();

            // Any control other than MaskedTextBox writes 0 into both bytes instead of throwing.
            if (type.Name == "MaskedTextBox")
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)obj;

                // Expects "HH:MM"; a parse error throws and leaves the map unchanged.
                ushort hours = System.UInt16.Parse((maskedTextBox.Text.Substring(0, 2)));
                ushort minutes = System.UInt16.Parse((maskedTextBox.Text.Substring(3, 2)));

                // Example: "01:30" gives 90, stored as 0x00 and 0x5A.
                data = (ushort)(hours * 60 + minutes);
            }

            byte msb = (byte)((data & 0xFF00) >> 8);
            m_dataMap[address] = msb;
            msb = (byte)(data & 0x00FF);
            m_dataMap[address + 1] = msb;
        }

        /// <summary>
        /// Sets the obj U int24 text.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void SetObjUInt24Text(System.Object obj, int address)
        {
            UInt32 data = 0;
            if (m_size < (address + 2))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            // Three bytes read big-endian into a count of seconds; the largest, 0xFFFFFF, is
            // 16777215.
            data = m_dataMap[address];
            data = data << 8;
            data = (data | m_dataMap[address + 1]) << 8;
            data = data | m_dataMap[address + 2];
            ushort hours, minutes, seconds;
            // Example: 3725 seconds gives 1 hour, (3725 - 3600) / 60 = 2 minutes and 3725 - 3720 =
            // 5 seconds, shown as "01:02:05".
            hours = (ushort)(data / 3600);
            minutes = (ushort)((data - (hours * 3600)) / 60);
            seconds = (ushort)(data - ((hours * 3600) + (minutes * 60)));

            Type type = obj.GetType();

            if (type.Name == "MaskedTextBox")
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)obj;

                maskedTextBox.Text = hours.ToString("00") + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }
        }


        /// <summary>
        /// Gets the obj U int24 text.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void GetObjUInt24Text(System.Object obj, int address)
        {
            UInt32 data = 0;

            if (m_size < (address + 2))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            Type type = obj.GetType();

            if (type.Name == "MaskedTextBox")
            {
                MaskedTextBox maskedTextBox = (MaskedTextBox)obj;

                // Expects "HH:MM:SS"; a parse error throws and leaves the map unchanged.
                ushort hours = System.UInt16.Parse(maskedTextBox.Text.Substring(0, 2));
                ushort minutes = System.UInt16.Parse(maskedTextBox.Text.Substring(3, 2));
                ushort seconds = System.UInt16.Parse(maskedTextBox.Text.Substring(6, 2));

                // Example: "01:02:05" gives 3600 + 120 + 5 = 3725, which is 0x000E8D.
                data = (UInt32)(hours * 3600) + (UInt32)(minutes * 60) + (UInt32)seconds;
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }

            // Big-endian over three bytes: 3725 is stored as 0x00, 0x0E, 0x8D.
            m_dataMap[address] = (byte)((data & 0x00FF0000) >> 16);
            m_dataMap[address + 1] = (byte)((data & 0x0000FF00) >> 8);
            m_dataMap[address + 2] = (byte)((data & 0x000000FF));
        }

        /// <summary>
        /// Sets the obj U int24 string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void SetObjUInt24String(System.Object obj, int address)
        {
            UInt32 data = 0;

            if (m_size < (address + 2))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            // Same three-byte big-endian decoding as SetObjUInt24Text, but shown as a plain
            // decimal number instead of a time.
            data = m_dataMap[address];
            data = data << 8;
            data = (data | m_dataMap[address + 1]) << 8;
            data = data | m_dataMap[address + 2];

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;

                textBox.Text = data.ToString();
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }
        }

        /// <summary>
        /// Gets the obj U int24 string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void GetObjUInt24String(System.Object obj, int address)
        {
            UInt32 data = 0;

            if (m_size < (address + 2))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;

                // Invalid text, or a value above 0xFFFFFF, throws and leaves the map unchanged.
                data = System.UInt32.Parse(textBox.Text);
                if (data > 0x00FFFFFF)
                {
                    throw new OverflowException("Value does not fit in 24 bits.");
                }
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }

            // Example: 70000 is 0x011170, stored as 0x01, 0x11, 0x70.
            m_dataMap[address] = (byte)((data & 0x00FF0000) >> 16);
            m_dataMap[address + 1] = (byte)((data & 0x0000FF00) >> 8);
            m_dataMap[address + 2] = (byte)((data & 0x000000FF));
        }

        /// <summary>
        /// Sets the obj byte to string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void SetObjByteToString(System.Object obj, int address)
        {
            if (m_size < (address))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            // One byte, shown as a decimal number from 0 to 255.
            byte data = (m_dataMap[address]);

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;
                textBox.Text = System.Convert.ToString(data);
            }
            else if (type.Name == "Label")
            {
                Label label = (Label)obj;
                label.Text = System.Convert.ToString(data);
            }
            else if (type.Name == "NumericUpDown")
            {
                Decimal num = System.Convert.ToDecimal(data);
                NumericUpDown nud = (NumericUpDown)obj;
                try
                {
                    nud.Value = num;
                }
                catch (System.Exception e)
                {
                    // A value outside the control's range is reported in a message box instead of
                    // being thrown to the caller.
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }
        }

        /// <summary>
        /// Gets the obj byte to string.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void GetObjByteToString(System.Object obj, int address)
        {
            byte value;

            if (m_size < (address))
            {
                throw new IndexOutOfRangeException("Trying to get data from address out of range.");
            }

            Type type = obj.GetType();

            if (type.Name == "TextBox")
            {
                TextBox textBox = (TextBox)obj;
                // Throws for text that is not a whole number from 0 to 255; the map is then
                // unchanged.
                value = System.Convert.ToByte(textBox.Text);
            }
            else if (type.Name == "NumericUpDown")
            {
                NumericUpDown numeric = (NumericUpDown)obj;
                // Convert.ToByte rounds a fractional value to the nearest whole number and throws
                // outside 0..255.
                value = System.Convert.ToByte(numeric.Value);
            }
            else
            {
                throw new NotImplementedException("Not implemented for this object.");
            }

            m_dataMap[address] = value;
        }

        /// <summary>
        /// Sets the datamap into the SN Peryffery.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void SetSNPeryphery(PerypheryObject obj, int address)
        {
            // Passes the byte at address + 1 first and the byte at address second.
            obj.SetSerial(m_dataMap[address + 1], m_dataMap[address]);
        }


        /// <summary>
        /// Gets the SN Peryffery into the datamap.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="address">The address.</param>
        public void GetSNPeryphery(PerypheryObject obj, int address)
        {
            // Writes GetHigh at address and GetLow at address + 1, the same big-endian order as
            // the numeric fields.
            m_dataMap[address] = obj.GetHigh();
            m_dataMap[address + 1] = obj.GetLow();
        }
    }
}
