using System;
using System.Windows.Forms;
using CyraTro.Core;

namespace MD1Config
{
	/// <summary>
	/// TokenWaitForm
	/// Dialog zobrazeny, zatimco zarizeni uci novou periferii na radek index.
	/// </summary>
	public partial class TokenWaitForm : Form
	{
		TranslatorObject m_translator;
		ToolTip m_toolTip;
		
		public TokenWaitForm(int index, TranslatorObject translator, ToolTip toolTip)
		{
			this.InitializeComponent();
			this.m_translator = translator;
			this.m_toolTip = toolTip;
			this.m_translator.TranslateTextsAntToolTips(this, this.m_toolTip);
			// Index se zobrazi stejne jako v radku periferie, napr. "3.".
			this.tokenWaitFormLabel2.Text = Convert.ToString(index) + ".";
		}
		
		void tokenWaitFormButton1_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void languageDef_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Middle)
				if (this.m_translator.EditText(sender, e) == DialogResult.OK)
				{
					this.m_translator.TranslateTextsAntToolTips(this, this.m_toolTip);
					this.m_translator.TranslateMenu(null);
				}
		}
	}
}
