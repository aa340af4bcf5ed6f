namespace CyraTro.Core
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button loginFormButton1;
        private System.Windows.Forms.TextBox loginFormTextBox1;
        private System.Windows.Forms.ToolTip loginFormToolTip1;
        private System.Windows.Forms.Button loginFormButton2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loginFormButton1 = new System.Windows.Forms.Button();
            this.loginFormTextBox1 = new System.Windows.Forms.TextBox();
            this.loginFormToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.loginFormButton2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // loginFormButton1
            // 
            this.loginFormButton1.Location = new System.Drawing.Point(12, 60);
            this.loginFormButton1.Name = "loginFormButton1";
            this.loginFormButton1.Size = new System.Drawing.Size(66, 23);
            this.loginFormButton1.TabIndex = 0;
            this.loginFormButton1.Text = "OK";
            this.loginFormButton1.UseVisualStyleBackColor = true;
            this.loginFormButton1.Click += new System.EventHandler(this.button1_Click);
            this.loginFormButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            // 
            // loginFormTextBox1
            // 
            this.loginFormTextBox1.Location = new System.Drawing.Point(57, 22);
            this.loginFormTextBox1.MaxLength = 4;
            this.loginFormTextBox1.Name = "loginFormTextBox1";
            this.loginFormTextBox1.PasswordChar = '*';
            this.loginFormTextBox1.Size = new System.Drawing.Size(66, 19);
            this.loginFormTextBox1.TabIndex = 1;
            this.loginFormTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.loginFormTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.loginFormTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            // 
            // loginFormButton2
            // 
            this.loginFormButton2.Location = new System.Drawing.Point(95, 60);
            this.loginFormButton2.Name = "loginFormButton2";
            this.loginFormButton2.Size = new System.Drawing.Size(66, 23);
            this.loginFormButton2.TabIndex = 2;
            this.loginFormButton2.Text = "zrusit";
            this.loginFormButton2.UseVisualStyleBackColor = true;
            this.loginFormButton2.Click += new System.EventHandler(this.loginFormButton2_Click);
            this.loginFormButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            // 
            // LoginForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(174, 98);
            this.ControlBox = false;
            this.Controls.Add(this.loginFormButton2);
            this.Controls.Add(this.loginFormTextBox1);
            this.Controls.Add(this.loginFormButton1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
