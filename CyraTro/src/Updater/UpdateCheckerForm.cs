/*
 * Modal dialog that shows the current and offered versions. One button closes it with OK, which
 * UpdateChecker.ShowDialog takes as a request to start the update; another closes it with Cancel.
 * A middle click on any control or on the form opens the translator's text editor and re-applies
 * translations afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CyraTro.Core;

namespace CyraTro.Updater
{
    public class UpdateCheckerForm : Form
    {
        private TranslatorObject m_translator;
        private ToolTip m_toolTip;
        private System.ComponentModel.IContainer components;
        private Button updateCheckerButton1;
        private Button updateCheckerButton2;
        private Label updateCheckerLabel1;
        private Label updateCheckerLabel2;
        private Label updateCheckerLabel3;
        private Button updateCheckerButton3;
        private Label updateCheckerLabel4;
        private Label updateCheckerLabel5;


        /// <summary>
        /// Translation runs after InitializeComponent so the controls exist. The version labels are
        /// filled only when soft is non-null, and update must then be non-null as well.
        /// </summary>
        public UpdateCheckerForm(Version soft, Version update, TranslatorObject translator, ToolTip toolTip)
        {
            InitializeComponent();            
            m_translator = translator;
            m_toolTip = toolTip;
            m_translator.TranslateTextsAntToolTips(this, m_toolTip);
            if (soft != null)
            {
                updateCheckerLabel4.Text = soft.ToString();
                updateCheckerLabel5.Text = update.ToString();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close(); 
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close(); 
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the middle button reacts. After a confirmed edit the whole form and the menu are
        /// re-translated, so the new text shows at once.
        /// </summary>
        private void languageDef_MouseDown(object sender, MouseEventArgs e)
       {
            if (e.Button == MouseButtons.Middle)
            {
                if (m_translator.EditText(sender, e) == System.Windows.Forms.DialogResult.OK)
                {
                    m_translator.TranslateTextsAntToolTips(this, m_toolTip);
                    m_translator.TranslateMenu(null);
                    
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dialog has no control box, so the buttons are the intended way to close it and set
        /// DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.updateCheckerButton1 = new Button();
            this.updateCheckerButton2 = new Button();
            this.updateCheckerLabel1 = new Label();
            this.updateCheckerLabel2 = new Label();
            this.updateCheckerLabel3 = new Label();
            this.updateCheckerButton3 = new Button();
            this.updateCheckerLabel4 = new Label();
            this.updateCheckerLabel5 = new Label();
            this.SuspendLayout();
            // 
            // updateCheckerButton1
            // 
            this.updateCheckerButton1.BackColor = Color.LightYellow;
            this.updateCheckerButton1.Location = new Point(12, 132);
            this.updateCheckerButton1.Name = "updateCheckerButton1";
            this.updateCheckerButton1.Size = new Size(75, 23);
            this.updateCheckerButton1.TabIndex = 0;
            this.updateCheckerButton1.Text = "Preskocit";
            this.updateCheckerButton1.UseVisualStyleBackColor = false;
            this.updateCheckerButton1.Click += new EventHandler(this.button1_Click);
            this.updateCheckerButton1.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerButton2
            // 
            this.updateCheckerButton2.BackColor = Color.LightYellow;
            this.updateCheckerButton2.Location = new Point(235, 132);
            this.updateCheckerButton2.Name = "updateCheckerButton2";
            this.updateCheckerButton2.Size = new Size(75, 23);
            this.updateCheckerButton2.TabIndex = 1;
            this.updateCheckerButton2.Text = "Instalovat";
            this.updateCheckerButton2.UseVisualStyleBackColor = false;
            this.updateCheckerButton2.Click += new EventHandler(this.button2_Click);
            this.updateCheckerButton2.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerLabel1
            // 
            this.updateCheckerLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.updateCheckerLabel1.Location = new Point(15, 25);
            this.updateCheckerLabel1.Name = "updateCheckerLabel1";
            this.updateCheckerLabel1.Size = new Size(295, 18);
            this.updateCheckerLabel1.TabIndex = 2;
            this.updateCheckerLabel1.Text = "Je dostupna nova verze programu:";
            this.updateCheckerLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.updateCheckerLabel1.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerLabel2
            // 
            this.updateCheckerLabel2.Location = new Point(12, 64);
            this.updateCheckerLabel2.Name = "updateCheckerLabel2";
            this.updateCheckerLabel2.Size = new Size(141, 13);
            this.updateCheckerLabel2.TabIndex = 3;
            this.updateCheckerLabel2.Text = "Soucasny software:";
            this.updateCheckerLabel2.TextAlign = ContentAlignment.MiddleRight;
            this.updateCheckerLabel2.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerLabel3
            // 
            this.updateCheckerLabel3.Location = new Point(12, 95);
            this.updateCheckerLabel3.Name = "updateCheckerLabel3";
            this.updateCheckerLabel3.Size = new Size(141, 13);
            this.updateCheckerLabel3.TabIndex = 4;
            this.updateCheckerLabel3.Text = "K instalaci:";
            this.updateCheckerLabel3.TextAlign = ContentAlignment.MiddleRight;
            this.updateCheckerLabel3.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerButton3
            // 
            this.updateCheckerButton3.BackColor = Color.LightYellow;
            this.updateCheckerButton3.Location = new Point(117, 132);
            this.updateCheckerButton3.Name = "updateCheckerButton3";
            this.updateCheckerButton3.Size = new Size(92, 23);
            this.updateCheckerButton3.TabIndex = 5;
            this.updateCheckerButton3.Text = "Informace o nove verzi:";
            this.updateCheckerButton3.UseVisualStyleBackColor = false;
            this.updateCheckerButton3.Click += new EventHandler(this.button3_Click);
            this.updateCheckerButton3.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerLabel4
            // 
            this.updateCheckerLabel4.AutoSize = true;
            this.updateCheckerLabel4.Location = new Point(174, 64);
            this.updateCheckerLabel4.Name = "updateCheckerLabel4";
            this.updateCheckerLabel4.Size = new Size(35, 13);
            this.updateCheckerLabel4.TabIndex = 6;
            this.updateCheckerLabel4.Text = "label4";
            this.updateCheckerLabel4.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // updateCheckerLabel5
            // 
            this.updateCheckerLabel5.AutoSize = true;
            this.updateCheckerLabel5.Location = new Point(174, 95);
            this.updateCheckerLabel5.Name = "updateCheckerLabel5";
            this.updateCheckerLabel5.Size = new Size(35, 13);
            this.updateCheckerLabel5.TabIndex = 7;
            this.updateCheckerLabel5.Text = "label5";
            this.updateCheckerLabel5.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            // 
            // UpdateCheckerForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.ClientSize = new Size(326, 175);
            this.ControlBox = false;
            this.Controls.Add(this.updateCheckerLabel5);
            this.Controls.Add(this.updateCheckerLabel4);
            this.Controls.Add(this.updateCheckerButton3);
            this.Controls.Add(this.updateCheckerLabel3);
            this.Controls.Add(this.updateCheckerLabel2);
            this.Controls.Add(this.updateCheckerLabel1);
            this.Controls.Add(this.updateCheckerButton2);
            this.Controls.Add(this.updateCheckerButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "UpdateCheckerForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UpdateCheckerForm";
            this.MouseDown += new MouseEventHandler(this.languageDef_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
