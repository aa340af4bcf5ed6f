namespace CyraTro.Core
{
    partial class EmaMessageBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.emaMessageBoxButton1 = new System.Windows.Forms.Button();
            this.emaMessageBoxLabel1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // emaMessageBoxButton1
            // 
            this.emaMessageBoxButton1.BackColor = System.Drawing.Color.LightYellow;
            this.emaMessageBoxButton1.Location = new System.Drawing.Point(141, 99);
            this.emaMessageBoxButton1.Name = "emaMessageBoxButton1";
            this.emaMessageBoxButton1.Size = new System.Drawing.Size(75, 23);
            this.emaMessageBoxButton1.TabIndex = 0;
            this.emaMessageBoxButton1.Text = "OK";
            this.emaMessageBoxButton1.UseVisualStyleBackColor = false;
            this.emaMessageBoxButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // emaMessageBoxLabel1
            // 
            this.emaMessageBoxLabel1.Location = new System.Drawing.Point(12, 9);
            this.emaMessageBoxLabel1.Name = "emaMessageBoxLabel1";
            this.emaMessageBoxLabel1.Size = new System.Drawing.Size(330, 87);
            this.emaMessageBoxLabel1.TabIndex = 1;
            this.emaMessageBoxLabel1.Text = "label1";
            this.emaMessageBoxLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.emaMessageBoxLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightYellow;
            this.button1.Location = new System.Drawing.Point(42, 99);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightYellow;
            this.button2.Location = new System.Drawing.Point(236, 99);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // EmaMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(354, 134);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.emaMessageBoxLabel1);
            this.Controls.Add(this.emaMessageBoxButton1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EmaMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EmaMessageBox";
            this.Shown += new System.EventHandler(this.EmaMessageBox_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.languageDef_MouseDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button emaMessageBoxButton1;
        private System.Windows.Forms.Label emaMessageBoxLabel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
