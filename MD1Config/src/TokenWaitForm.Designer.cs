namespace MD1Config
{
	partial class TokenWaitForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label tokenWaitFormLabel1;
		private System.Windows.Forms.Label tokenWaitFormLabel2;
		private System.Windows.Forms.Button tokenWaitFormButton1;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.tokenWaitFormLabel1 = new System.Windows.Forms.Label();
			this.tokenWaitFormLabel2 = new System.Windows.Forms.Label();
			this.tokenWaitFormButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tokenWaitFormLabel1
			// 
			this.tokenWaitFormLabel1.Location = new System.Drawing.Point(12, 15);
			this.tokenWaitFormLabel1.Name = "tokenWaitFormLabel1";
			this.tokenWaitFormLabel1.Size = new System.Drawing.Size(190, 13);
			this.tokenWaitFormLabel1.TabIndex = 0;
			this.tokenWaitFormLabel1.Text = "Čekám na periferii";
			this.tokenWaitFormLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// tokenWaitFormLabel2
			// 
			this.tokenWaitFormLabel2.Location = new System.Drawing.Point(208, 15);
			this.tokenWaitFormLabel2.Name = "tokenWaitFormLabel2";
			this.tokenWaitFormLabel2.Size = new System.Drawing.Size(30, 13);
			this.tokenWaitFormLabel2.TabIndex = 1;
			this.tokenWaitFormLabel2.Text = "00";
			// 
			// tokenWaitFormButton1
			// 
			this.tokenWaitFormButton1.BackColor = System.Drawing.Color.LightYellow;
			this.tokenWaitFormButton1.Location = new System.Drawing.Point(87, 45);
			this.tokenWaitFormButton1.Name = "tokenWaitFormButton1";
			this.tokenWaitFormButton1.Size = new System.Drawing.Size(75, 23);
			this.tokenWaitFormButton1.TabIndex = 2;
			this.tokenWaitFormButton1.Text = "Zrušit";
			this.tokenWaitFormButton1.UseVisualStyleBackColor = false;
			this.tokenWaitFormButton1.Click += new System.EventHandler(this.tokenWaitFormButton1_Click);
			this.tokenWaitFormButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// TokenWaitForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.ClientSize = new System.Drawing.Size(250, 95);
			this.ControlBox = false;
			this.Controls.Add(this.tokenWaitFormButton1);
			this.Controls.Add(this.tokenWaitFormLabel2);
			this.Controls.Add(this.tokenWaitFormLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TokenWaitForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TokenWaitForm";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			this.ResumeLayout(false);
		}
	}
}
