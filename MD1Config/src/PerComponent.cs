/*
 * Shows one periphery slot as a row with its index, name, signal status and three buttons, and
 * keeps the slot's fields in a 64-byte DataMapObject. The Data property packs all fields into that
 * map and unpacks them from it at fixed offsets, while the individual setters update labels and
 * button texts. The buttons add a slot through a TokenWaitForm, remove it, edit it through
 * PerypheryForm, or block and unblock it. Each confirmed change raises OnPerypheryChanged with
 * REMOVE, ADD, BLOCK or UNBLOCK. IsLearned and a CompType of "0" decide which buttons are enabled
 * and whether block changes are reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyraTro.Core;

namespace MD1Config
{
	public partial class PerComponent : UserControl
	{
		#region members
		int m_index;
		byte m_state;
		bool m_isLearned;
		TranslatorObject m_translator;
		ToolTip m_toolTip;
		TokenWaitForm m_waitForm;
		bool m_isWaiting;
		DataMapObject m_data;
		
		string m_compName;
		string m_text1;
		string m_text2;
		string m_compType;
		string m_blocking;
		string m_setting1;
		string m_setting2;
		string m_serialNumber;
		
		public event EventHandler OnPerypheryChanged;
		#endregion
		#region constructor
		//**********************************************************************
		public PerComponent(TranslatorObject translator, ToolTip toolTip)
		{
			this.InitializeComponent();
			this.m_translator = translator;
			this.m_toolTip = toolTip;
			this.m_translator.TranslateTextsAntToolTips(this, this.m_toolTip);
			
			this.m_isWaiting = false;
			// A wait form with index -1 exists from construction so that the IsWaiting setter
			// always has a form to close.
			this.m_waitForm = new TokenWaitForm(-1, this.m_translator, this.m_toolTip);
			
			this.m_data = new DataMapObject(64);
			
			// CompType must be set before IsLearned, because the IsLearned setter reads m_compType
			// to enable or disable the edit button.
			this.CompName = "-";
			this.Text1 = "";
			this.Text2 = "";
			this.Setting1 = "0";
			this.CompType = "0";
			this.SerialNumber = "0";
			
			this.IsLearned = false;
			// IsLearned is already false here, so State 0 shows "-" in black rather than the green
			// status.
			this.State = 0;
			
		}
		#endregion
		#region properties
		public DataMapObject Data
		{
			// Uses a scratch TextBox as the carrier for each field. The layout is: name at 0,
			// Text1 at 16 and Text2 at 32 (16 bytes each), the type byte at 48, a UInt16 serial at
			// 49–50, then blocking, Setting1 and Setting2 at 51, 52 and 53. The same m_data
			// instance is returned.
			get
			{
				TextBox temp= new TextBox();
				
				temp.Text = this.CompName;
				this.m_data.GetObjString(temp, 0, 16);
				temp.Text = this.Text1;
				this.m_data.GetObjString(temp, 16, 16);
				temp.Text = this.Text2;
				this.m_data.GetObjString(temp, 32, 16);
				temp.Text = this.CompType;
				this.m_data.GetObjByteToString(temp, 48);
				temp.Text = this.SerialNumber;
				this.m_data.GetObjUInt16String(temp, 49);
				temp.Text = this.Blocking;
				this.m_data.GetObjByteToString(temp, 51);
				temp.Text = this.Setting1;
				this.m_data.GetObjByteToString(temp, 52);
				temp.Text = this.Setting2;
				this.m_data.GetObjByteToString(temp, 53);
				return this.m_data;
			}
			set
			{
				TextBox temp = new TextBox();
				
				// Keeps the caller's map instance, so later Data reads write back into that same
				// object.
				this.m_data = value;
				
				this.m_data.SetObjString(temp, 0, 16);
				this.CompName = temp.Text;
				this.m_data.SetObjString(temp, 16, 16);
				this.Text1 = temp.Text;
				this.m_data.SetObjString(temp, 32, 16);
				this.Text2 = temp.Text;
				this.m_data.SetObjByteToString(temp, 48);
				// This setter only ever turns IsLearned on and never resets it to false.
				this.CompType = temp.Text;
				//isLearned
				if (this.CompType != "0")
					this.IsLearned = true;
				this.m_data.SetObjUInt16String(temp, 49);
				this.SerialNumber = temp.Text;
				// CompType is read before Blocking on purpose, since the Blocking setter uses the
				// new m_compType to pick the button text.
				this.m_data.SetObjByteToString(temp, 51);
				this.Blocking = temp.Text;
				this.m_data.SetObjByteToString(temp, 52);
				this.Setting1 = temp.Text;
				this.m_data.SetObjByteToString(temp, 53);
				this.Setting2 = temp.Text;
			}
		}
		
		
		
		public string CompName
		{
			get { return this.m_compName;}
			set
			{
				this.m_compName = value;
				this.perCompLabel2.Text = this.m_compName;
				
			}
		}
		public string Text1
		{
			get { return this.m_text1;}
			set
			{
				this.m_text1 = value;
			}
		}
		public string Text2
		{
			get { return this.m_text2;}
			set
			{
				this.m_text2 = value;
			}
		}
		public string Blocking
		{
			get { return this.m_blocking;}
			set
			{
				// When CompType is "0", any value stores "0". When the type is learned, any value
				// other than "1" or "0" also falls through and stores "0".
				if (value == "1" && this.m_compType != "0")
				{
					this.perCompButton2.Text = "Odblokovat";
					this.m_blocking = "1";
				}
				else if (value == "0" && this.m_compType != "0")
				{
					this.perCompButton2.Text = "Blokovat";
					this.m_blocking = "0";
				}
				else // unleaned
				{
					this.perCompButton2.Text = "Blokovat";
					this.m_blocking = "0";
				}
				
			}
		}
		public string Setting1
		{
			get { return this.m_setting1;}
			set
			{
				this.m_setting1 = value;
			}
		}
		public string Setting2
		{
			get { return this.m_setting2;}
			set
			{
				this.m_setting2 = value;
			}
		}
		public string CompType
		{
			get { return this.m_compType;}
			set
			{
				this.m_compType = value;
			}
		}
		public string SerialNumber
		{
			get { return this.m_serialNumber;}
			set
			{
				this.m_serialNumber = value;
			}
		}

		
		public int Index
		{
			get	{	return this.m_index;}
			set
			{
				this.m_index = value;
				// For example, an index of 3 is displayed as "3.".
				this.perCompLabel1.Text = Convert.ToString(this.m_index) + ".";
			}
		}
		public byte State
		{
			get	{	return this.m_state;}
			set
			{
				this.m_state = value;
				// The checks run in order and later matches overwrite earlier ones. With 0xC0 both
				// bit tests pass and the signal-loss text wins. A nonzero value without bit 0x40
				// or 0x80, such as 0x01, leaves the label as it was.
				if (this.IsLearned == true)
				{
					if (this.m_state == 0)	// RSSI OK
					{
						this.perCompLabel3.ForeColor = Color.Green;
						this.perCompLabel3.Text = "OK";
					}
					if ((this.m_state & 0x40) == 0x40)	// BATERIE SLABA
					{
						this.perCompLabel3.ForeColor = Color.Red;
						this.perCompLabel3.Text = "Slabá baterie";
					}
					if ((this.m_state & 0x80) == 0x80)	// ZTRATA SIGNALU
					{
						this.perCompLabel3.ForeColor = Color.Red;
						this.perCompLabel3.Text = "Ztráta signálu";
					}
				}
				else
				{
					this.perCompLabel3.ForeColor = Color.Black;
					this.perCompLabel3.Text = "-";
				}	
				
			}
		}
		public bool IsLearned
		{
			get { return this.m_isLearned;}
			set
			{
				this.m_isLearned = value;
				if (this.m_isLearned == true)
				{
					this.perCompButton3.Text = "Odebrat";
					this.perCompButton2.Enabled = true;
					// A learned row with type "0" can still be blocked but cannot be edited.
					if (this.m_compType == "0")
						this.perCompButton1.Enabled = false;
					else
						this.perCompButton1.Enabled = true;
				}
				else
				{
					this.perCompButton3.Text = "Přidat";
					this.perCompButton2.Enabled = false;
					this.perCompButton1.Enabled = false;
				}
			}
		}
		public bool IsWaiting
		{
			get { return this.m_isWaiting;}
			set
			{
				// Setting either value closes the current wait form first.
				this.m_waitForm.Close();
				this.m_isWaiting = value;
			}
		}		
		#endregion 
		#region publicMethods
		//**********************************************************************
		private void languageDef_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A middle click opens the translator's text editor for the clicked control. On OK,
			// this control's texts and the menu are translated again.
			if(e.Button == System.Windows.Forms.MouseButtons.Middle)
				if(this.m_translator.EditText(sender, e) == DialogResult.OK)
				{
					this.m_translator.TranslateTextsAntToolTips(this, this.m_toolTip);
					this.m_translator.TranslateMenu(null);
				}
		}
		#endregion
		#region buttons
		void perCompButton3_Click(object sender, EventArgs e)
		{
			if (this.IsLearned == true)
			{
				EmaMessageBox emaMessageBox = new EmaMessageBox(this.m_translator, this.m_toolTip, "TAG_REMOVE_PERIPHERY", MessageBoxButtons.OKCancel);
				if (emaMessageBox.ShowDialog() == DialogResult.Yes)
				{
					this.IsLearned = false;
					// IsLearned is cleared first, and all fields are then reset from a fresh
					// 64-byte map through the Data setter.
					this.Data = new DataMapObject(64);
					PerypherySaveEventArgs perypherySaveEvent = new PerypherySaveEventArgs();
					perypherySaveEvent.TypeOfOperation = "REMOVE";
					OnPerypheryChanged(this, perypherySaveEvent);
				}
			}
			else
			{
				// waitForm
				this.IsWaiting = true; // close waitFrom
				// A new wait form carrying this row's index replaces the placeholder. ShowDialog
				// blocks until it closes, and the closed form is then disposed.
				this.m_waitForm = new TokenWaitForm(this.Index, this.m_translator, this.m_toolTip);
				this.m_waitForm.ShowDialog();
				this.m_waitForm.Dispose();
			}
		}
		public void ShowEditFormDialog()
		{
			PerypheryForm perypheryForm = new PerypheryForm(this.m_translator, this.m_toolTip);
			
			// Data is read through the getter, so the form receives the current field values
			// packed into m_data.
			perypheryForm.Data = this.Data;
			perypheryForm.CompType = this.CompType;
			// The form is shown only if it has not already been disposed during setup.
			if (perypheryForm.IsDisposed != true)
			{
				// On OK the edited map is unpacked into this row and ADD is raised. On cancel, an
				// unlearned row has its type reset to "0".
				if (perypheryForm.ShowDialog() == DialogResult.OK)
				{
					this.Data = perypheryForm.Data;
					PerypherySaveEventArgs perypherySaveEvent = new PerypherySaveEventArgs();
					perypherySaveEvent.TypeOfOperation = "ADD";
					OnPerypheryChanged(this, perypherySaveEvent);
				}
				else if (this.IsLearned == false)
					this.CompType = "0";
			}
			
			perypheryForm.Dispose();
		}

		void perCompButton1_Click(object sender, EventArgs e)
		{
			this.ShowEditFormDialog();
		}
		void perCompButton2_Click(object sender, EventArgs e)
		{
			
			// Toggles the value, but the event is raised only when a type is set. On an unlearned
			// row the Blocking setter forces "0", so the value stays "0".
			if (this.Blocking == "0")
			{
				this.Blocking = "1";
				if (this.CompType != "0")
				{
					PerypherySaveEventArgs perypherySaveEvent = new PerypherySaveEventArgs();
					perypherySaveEvent.TypeOfOperation = "BLOCK";
					OnPerypheryChanged(this, perypherySaveEvent);
				}
			}
			else
			{
				this.Blocking = "0";
				if (this.CompType != "0")
				{
					PerypherySaveEventArgs perypherySaveEvent = new PerypherySaveEventArgs();
					perypherySaveEvent.TypeOfOperation = "UNBLOCK";
					OnPerypheryChanged(this, perypherySaveEvent);
				}
			}
		}
		#endregion
	}
}
