/*
 * Shows the program's name and assembly version in a fixed-size window whose OK button closes it;
 * the constructor builds the controls through InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Winx
{
    /// <summary>
    /// The dialog that Help > About opens: the program's name and version.
    /// </summary>
    public class AboutBox1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label Lbl_AboutName;
        private System.Windows.Forms.Button Btn_AboutOK;

        #region Windows Form Designer generated code
        /// <summary>
        /// The label's version text is read from the running assembly, so it follows each build's
        /// version number.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_AboutName = new System.Windows.Forms.Label();
            this.Btn_AboutOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_AboutName
            // 
            this.Lbl_AboutName.Location = new System.Drawing.Point(13, 13);
            this.Lbl_AboutName.Name = "Lbl_AboutName";
            this.Lbl_AboutName.Size = new System.Drawing.Size(250, 40);
            this.Lbl_AboutName.TabIndex = 0;
            this.Lbl_AboutName.Text = "WinXINU\nVersion " + typeof(AboutBox1).Assembly.GetName().Version;
            // 
            // Btn_AboutOK
            // 
            this.Btn_AboutOK.Location = new System.Drawing.Point(188, 60);
            this.Btn_AboutOK.Name = "Btn_AboutOK";
            this.Btn_AboutOK.Size = new System.Drawing.Size(75, 23);
            this.Btn_AboutOK.TabIndex = 1;
            this.Btn_AboutOK.Text = "OK";
            this.Btn_AboutOK.UseVisualStyleBackColor = true;
            this.Btn_AboutOK.Click += new System.EventHandler(this.Btn_AboutOK_Click);
            // 
            // AboutBox1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 96);
            this.Controls.Add(this.Btn_AboutOK);
            this.Controls.Add(this.Lbl_AboutName);
            this.Name = "AboutBox1";
            this.Text = "About WinXINU";
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructors
        public AboutBox1()
        {
            InitializeComponent();
        }
        #endregion
        private void Btn_AboutOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }

}
