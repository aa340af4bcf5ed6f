namespace CyraTro.Core
{
    partial class LanguageEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label languageEditFormLabel1;
        private System.Windows.Forms.TextBox languageEditFormTextBox1;
        private System.Windows.Forms.Label languageEditFormLabel2;
        private System.Windows.Forms.TextBox languageEditFormTextBox2;
        private System.Windows.Forms.Button languageEditFormButton1;
        private System.Windows.Forms.Button languageEditFormButton2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.languageEditFormLabel1 = new System.Windows.Forms.Label();
            this.languageEditFormTextBox1 = new System.Windows.Forms.TextBox();
            this.languageEditFormLabel2 = new System.Windows.Forms.Label();
            this.languageEditFormTextBox2 = new System.Windows.Forms.TextBox();
            this.languageEditFormButton1 = new System.Windows.Forms.Button();
            this.languageEditFormButton2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // languageEditFormLabel1
            // 
            this.languageEditFormLabel1.Location = new System.Drawing.Point(12, 15);
            this.languageEditFormLabel1.Name = "languageEditFormLabel1";
            this.languageEditFormLabel1.Size = new System.Drawing.Size(70, 13);
            this.languageEditFormLabel1.TabIndex = 0;
            this.languageEditFormLabel1.Text = "Text:";
            // 
            // languageEditFormTextBox1
            // 
            this.languageEditFormTextBox1.Location = new System.Drawing.Point(88, 12);
            this.languageEditFormTextBox1.Name = "languageEditFormTextBox1";
            this.languageEditFormTextBox1.Size = new System.Drawing.Size(254, 19);
            this.languageEditFormTextBox1.TabIndex = 1;
            // 
            // languageEditFormLabel2
            // 
            this.languageEditFormLabel2.Location = new System.Drawing.Point(12, 44);
            this.languageEditFormLabel2.Name = "languageEditFormLabel2";
            this.languageEditFormLabel2.Size = new System.Drawing.Size(70, 13);
            this.languageEditFormLabel2.TabIndex = 2;
            this.languageEditFormLabel2.Text = "Nápověda:";
            // 
            // languageEditFormTextBox2
            // 
            this.languageEditFormTextBox2.Location = new System.Drawing.Point(88, 41);
            this.languageEditFormTextBox2.Name = "languageEditFormTextBox2";
            this.languageEditFormTextBox2.Size = new System.Drawing.Size(254, 19);
            this.languageEditFormTextBox2.TabIndex = 3;
            // 
            // languageEditFormButton1
            // 
            this.languageEditFormButton1.BackColor = System.Drawing.Color.LightYellow;
            this.languageEditFormButton1.Location = new System.Drawing.Point(88, 74);
            this.languageEditFormButton1.Name = "languageEditFormButton1";
            this.languageEditFormButton1.Size = new System.Drawing.Size(75, 23);
            this.languageEditFormButton1.TabIndex = 4;
            this.languageEditFormButton1.Text = "OK";
            this.languageEditFormButton1.UseVisualStyleBackColor = false;
            this.languageEditFormButton1.Click += new System.EventHandler(this.languageEditFormButton1_Click);
            // 
            // languageEditFormButton2
            // 
            this.languageEditFormButton2.BackColor = System.Drawing.Color.LightYellow;
            this.languageEditFormButton2.Location = new System.Drawing.Point(198, 74);
            this.languageEditFormButton2.Name = "languageEditFormButton2";
            this.languageEditFormButton2.Size = new System.Drawing.Size(75, 23);
            this.languageEditFormButton2.TabIndex = 5;
            this.languageEditFormButton2.Text = "Zrušit";
            this.languageEditFormButton2.UseVisualStyleBackColor = false;
            this.languageEditFormButton2.Click += new System.EventHandler(this.languageEditFormButton2_Click);
            // 
            // LanguageEditForm
            // 
            this.AcceptButton = this.languageEditFormButton1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.CancelButton = this.languageEditFormButton2;
            this.ClientSize = new System.Drawing.Size(354, 109);
            this.ControlBox = false;
            this.Controls.Add(this.languageEditFormButton2);
            this.Controls.Add(this.languageEditFormButton1);
            this.Controls.Add(this.languageEditFormTextBox2);
            this.Controls.Add(this.languageEditFormLabel2);
            this.Controls.Add(this.languageEditFormTextBox1);
            this.Controls.Add(this.languageEditFormLabel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LanguageEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Překlad";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
