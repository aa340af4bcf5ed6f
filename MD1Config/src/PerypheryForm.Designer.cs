namespace MD1Config
{
	partial class PerypheryForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label perypheryFormLabel1;
		private System.Windows.Forms.Label perypheryFormLabel2;
		private System.Windows.Forms.Label perypheryFormLabel3;
		private System.Windows.Forms.Label perypheryFormLabel4;
		private System.Windows.Forms.Label perypheryFormLabel5;
		private System.Windows.Forms.TextBox perypheryFormTextBox1;
		private System.Windows.Forms.TextBox perypheryFormTextBox2;
		private System.Windows.Forms.TextBox perypheryFormTextBox3;
		private System.Windows.Forms.NumericUpDown perypheryFormNumericUpDown1;
		private System.Windows.Forms.NumericUpDown perypheryFormNumericUpDown2;
		private System.Windows.Forms.Button perypheryFormButton1;
		private System.Windows.Forms.Button perypheryFormButton2;
		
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
			this.perypheryFormLabel1 = new System.Windows.Forms.Label();
			this.perypheryFormLabel2 = new System.Windows.Forms.Label();
			this.perypheryFormLabel3 = new System.Windows.Forms.Label();
			this.perypheryFormLabel4 = new System.Windows.Forms.Label();
			this.perypheryFormLabel5 = new System.Windows.Forms.Label();
			this.perypheryFormTextBox1 = new System.Windows.Forms.TextBox();
			this.perypheryFormTextBox2 = new System.Windows.Forms.TextBox();
			this.perypheryFormTextBox3 = new System.Windows.Forms.TextBox();
			this.perypheryFormNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.perypheryFormNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.perypheryFormButton1 = new System.Windows.Forms.Button();
			this.perypheryFormButton2 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.perypheryFormNumericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.perypheryFormNumericUpDown2)).BeginInit();
			this.SuspendLayout();
			// 
			// perypheryFormLabel1
			// 
			this.perypheryFormLabel1.Location = new System.Drawing.Point(12, 15);
			this.perypheryFormLabel1.Name = "perypheryFormLabel1";
			this.perypheryFormLabel1.Size = new System.Drawing.Size(80, 13);
			this.perypheryFormLabel1.TabIndex = 0;
			this.perypheryFormLabel1.Text = "Název:";
			this.perypheryFormLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// perypheryFormTextBox1
			// 
			this.perypheryFormTextBox1.Location = new System.Drawing.Point(98, 12);
			this.perypheryFormTextBox1.MaxLength = 16;
			this.perypheryFormTextBox1.Name = "perypheryFormTextBox1";
			this.perypheryFormTextBox1.Size = new System.Drawing.Size(130, 20);
			this.perypheryFormTextBox1.TabIndex = 1;
			// 
			// perypheryFormLabel2
			// 
			this.perypheryFormLabel2.Location = new System.Drawing.Point(12, 44);
			this.perypheryFormLabel2.Name = "perypheryFormLabel2";
			this.perypheryFormLabel2.Size = new System.Drawing.Size(80, 13);
			this.perypheryFormLabel2.TabIndex = 2;
			this.perypheryFormLabel2.Text = "Text 1:";
			this.perypheryFormLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// perypheryFormTextBox2
			// 
			this.perypheryFormTextBox2.Location = new System.Drawing.Point(98, 41);
			this.perypheryFormTextBox2.MaxLength = 16;
			this.perypheryFormTextBox2.Name = "perypheryFormTextBox2";
			this.perypheryFormTextBox2.Size = new System.Drawing.Size(130, 20);
			this.perypheryFormTextBox2.TabIndex = 3;
			// 
			// perypheryFormLabel3
			// 
			this.perypheryFormLabel3.Location = new System.Drawing.Point(12, 73);
			this.perypheryFormLabel3.Name = "perypheryFormLabel3";
			this.perypheryFormLabel3.Size = new System.Drawing.Size(80, 13);
			this.perypheryFormLabel3.TabIndex = 4;
			this.perypheryFormLabel3.Text = "Text 2:";
			this.perypheryFormLabel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// perypheryFormTextBox3
			// 
			this.perypheryFormTextBox3.Location = new System.Drawing.Point(98, 70);
			this.perypheryFormTextBox3.MaxLength = 16;
			this.perypheryFormTextBox3.Name = "perypheryFormTextBox3";
			this.perypheryFormTextBox3.Size = new System.Drawing.Size(130, 20);
			this.perypheryFormTextBox3.TabIndex = 5;
			// 
			// perypheryFormLabel4
			// 
			this.perypheryFormLabel4.Location = new System.Drawing.Point(12, 102);
			this.perypheryFormLabel4.Name = "perypheryFormLabel4";
			this.perypheryFormLabel4.Size = new System.Drawing.Size(80, 13);
			this.perypheryFormLabel4.TabIndex = 6;
			this.perypheryFormLabel4.Text = "Nastavení 1:";
			this.perypheryFormLabel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// perypheryFormNumericUpDown1
			// 
			this.perypheryFormNumericUpDown1.Location = new System.Drawing.Point(98, 99);
			this.perypheryFormNumericUpDown1.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.perypheryFormNumericUpDown1.Name = "perypheryFormNumericUpDown1";
			this.perypheryFormNumericUpDown1.Size = new System.Drawing.Size(60, 20);
			this.perypheryFormNumericUpDown1.TabIndex = 7;
			// 
			// perypheryFormLabel5
			// 
			this.perypheryFormLabel5.Location = new System.Drawing.Point(12, 131);
			this.perypheryFormLabel5.Name = "perypheryFormLabel5";
			this.perypheryFormLabel5.Size = new System.Drawing.Size(80, 13);
			this.perypheryFormLabel5.TabIndex = 8;
			this.perypheryFormLabel5.Text = "Nastavení 2:";
			this.perypheryFormLabel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// perypheryFormNumericUpDown2
			// 
			this.perypheryFormNumericUpDown2.Location = new System.Drawing.Point(98, 128);
			this.perypheryFormNumericUpDown2.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.perypheryFormNumericUpDown2.Name = "perypheryFormNumericUpDown2";
			this.perypheryFormNumericUpDown2.Size = new System.Drawing.Size(60, 20);
			this.perypheryFormNumericUpDown2.TabIndex = 9;
			// 
			// perypheryFormButton1
			// 
			this.perypheryFormButton1.BackColor = System.Drawing.Color.LightYellow;
			this.perypheryFormButton1.Location = new System.Drawing.Point(60, 150);
			this.perypheryFormButton1.Name = "perypheryFormButton1";
			this.perypheryFormButton1.Size = new System.Drawing.Size(75, 23);
			this.perypheryFormButton1.TabIndex = 10;
			this.perypheryFormButton1.Text = "OK";
			this.perypheryFormButton1.UseVisualStyleBackColor = false;
			this.perypheryFormButton1.Click += new System.EventHandler(this.perypheryFormButton1_Click);
			this.perypheryFormButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// perypheryFormButton2
			// 
			this.perypheryFormButton2.BackColor = System.Drawing.Color.LightYellow;
			this.perypheryFormButton2.Location = new System.Drawing.Point(160, 150);
			this.perypheryFormButton2.Name = "perypheryFormButton2";
			this.perypheryFormButton2.Size = new System.Drawing.Size(75, 23);
			this.perypheryFormButton2.TabIndex = 11;
			this.perypheryFormButton2.Text = "Zrušit";
			this.perypheryFormButton2.UseVisualStyleBackColor = false;
			this.perypheryFormButton2.Click += new System.EventHandler(this.perypheryFormButton2_Click);
			this.perypheryFormButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			// 
			// PerypheryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.ClientSize = new System.Drawing.Size(250, 215);
			this.ControlBox = false;
			this.Controls.Add(this.perypheryFormButton2);
			this.Controls.Add(this.perypheryFormButton1);
			this.Controls.Add(this.perypheryFormNumericUpDown2);
			this.Controls.Add(this.perypheryFormLabel5);
			this.Controls.Add(this.perypheryFormNumericUpDown1);
			this.Controls.Add(this.perypheryFormLabel4);
			this.Controls.Add(this.perypheryFormTextBox3);
			this.Controls.Add(this.perypheryFormLabel3);
			this.Controls.Add(this.perypheryFormTextBox2);
			this.Controls.Add(this.perypheryFormLabel2);
			this.Controls.Add(this.perypheryFormTextBox1);
			this.Controls.Add(this.perypheryFormLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "PerypheryForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PerypheryForm";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
			((System.ComponentModel.ISupportInitialize)(this.perypheryFormNumericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.perypheryFormNumericUpDown2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
