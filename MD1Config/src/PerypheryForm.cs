/*
 * Edits one peripheral's 64-byte record. The Data setter keeps the record and fills the controls
 * from it: three 16-byte text fields at offsets 0, 16 and 32, and two single-byte settings at 52
 * and 53. The Data getter writes the controls back into that same record, adds CompType at byte
 * 48, and returns it. The getter therefore needs the setter to have run first. A middle click on
 * the form, a label or a button opens the translation editor.
 */
using System;
using System.Windows.Forms;
using CyraTro.Core;

namespace MD1Config
{
	/// <summary>
	/// PerypheryForm
	/// Vlastnosti periferie: nazev, Text1, Text2, Setting1 a Setting2 z 64 bajtoveho zaznamu.
	/// </summary>
	public partial class PerypheryForm : Form
	{
		TranslatorObject m_translator;
		ToolTip m_toolTip;
		DataMapObject m_data;
		string m_compType;
		
		public PerypheryForm(TranslatorObject translator, ToolTip toolTip)
		{
			this.InitializeComponent();
			this.m_translator = translator;
			this.m_toolTip = toolTip;
			// Controls are translated once here, before the caller sets Data or shows the dialog.
			this.m_translator.TranslateTextsAntToolTips(this, this.m_toolTip);
		}
		
		public DataMapObject Data
		{
			// Seriove cislo a blokovani zustavaji v zaznamu, jak prisly; typ se zapise do bajtu 48.
			get
			{
				// Get methods copy from a control into the record. A text longer than its 16-byte
				// field is cut off, and a shorter one is padded with zeros.
				this.m_data.GetObjString(this.perypheryFormTextBox1, 0, 16);
				this.m_data.GetObjString(this.perypheryFormTextBox2, 16, 16);
				this.m_data.GetObjString(this.perypheryFormTextBox3, 32, 16);
				// A null CompType stores 0. Text that is not a whole number from 0 to 255 makes
				// Convert.ToByte throw, so the getter fails before returning.
				this.m_data.SetByte(48, Convert.ToByte(this.m_compType));
				this.m_data.GetObjByteToString(this.perypheryFormNumericUpDown1, 52);
				this.m_data.GetObjByteToString(this.perypheryFormNumericUpDown2, 53);
				return this.m_data;
			}
			set
			{
				// Only the reference is kept, so the getter's writes land in the object the caller
				// passed in.
				this.m_data = value;
				this.m_data.SetObjString(this.perypheryFormTextBox1, 0, 16);
				this.m_data.SetObjString(this.perypheryFormTextBox2, 16, 16);
				this.m_data.SetObjString(this.perypheryFormTextBox3, 32, 16);
				this.m_data.SetObjByteToString(this.perypheryFormNumericUpDown1, 52);
				this.m_data.SetObjByteToString(this.perypheryFormNumericUpDown2, 53);
			}
		}
		
		public string CompType
		{
			get { return this.m_compType;}
			set { this.m_compType = value;}
		}
		
		void perypheryFormButton1_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		void perypheryFormButton2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		private void languageDef_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the middle button acts. When the edit is confirmed, the whole form and the menu
			// are translated again so the new text shows at once.
			if (e.Button == MouseButtons.Middle)
				if (this.m_translator.EditText(sender, e) == DialogResult.OK)
				{
					this.m_translator.TranslateTextsAntToolTips(this, this.m_toolTip);
					this.m_translator.TranslateMenu(null);
				}
		}
	}
}
