/*
 * Shows the contents of a text file in a read-only, multiline box, with an OK button that closes
 * the form. The constructor builds the controls first and then appends the file line by line. If
 * opening the file throws an IOException, the error message is shown in the box instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Winx
{
    public class CommandDescriptions : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox Bx_CmdDescrip;
        private System.Windows.Forms.Button Btn_CmdOK;

        #region Dispose
        /// <summary>
        /// The component container is released only on an explicit Dispose. The base form then
        /// releases its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.Bx_CmdDescrip = new System.Windows.Forms.TextBox();
            this.Btn_CmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Bx_CmdDescrip
            // 
            this.Bx_CmdDescrip.BackColor = System.Drawing.Color.White;
            this.Bx_CmdDescrip.Cursor = System.Windows.Forms.Cursors.Default;
            this.Bx_CmdDescrip.Location = new System.Drawing.Point(13, 13);
            this.Bx_CmdDescrip.Multiline = true;
            this.Bx_CmdDescrip.Name = "Bx_CmdDescrip";
            this.Bx_CmdDescrip.ReadOnly = true;
            this.Bx_CmdDescrip.Size = new System.Drawing.Size(439, 334);
            this.Bx_CmdDescrip.TabIndex = 0;
            // 
            // Btn_CmdOK
            // 
            this.Btn_CmdOK.Location = new System.Drawing.Point(377, 353);
            this.Btn_CmdOK.Name = "Btn_CmdOK";
            this.Btn_CmdOK.Size = new System.Drawing.Size(75, 23);
            this.Btn_CmdOK.TabIndex = 1;
            this.Btn_CmdOK.Text = "OK";
            this.Btn_CmdOK.UseVisualStyleBackColor = true;
            this.Btn_CmdOK.Click += new System.EventHandler(this.Btn_CmdOK_Click);
            // 
            // CommandDescriptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 392);
            this.Controls.Add(this.Btn_CmdOK);
            this.Controls.Add(this.Bx_CmdDescrip);
            this.Name = "CommandDescriptions";
            this.Text = "Command Descriptions";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructors
        public CommandDescriptions()
        {
            // This must run first, because it creates the text box that AppendText writes to
            // below.
            InitializeComponent();
            string oneLine;

            // The relative path resolves against the current working directory. A file that can't
            // be read is named in the box, and the form opens without the descriptions.
            System.IO.StreamReader file;
            try {
                file = new System.IO.StreamReader("interface\\CmdDescrip.txt");
            }
            catch (IOException e) {
                Bx_CmdDescrip.AppendText(e.Message);
                return;
            }

            // ReadLine returns null only at end of file, so an empty file leaves the box empty.
            while((oneLine = file.ReadLine()) != null)
            {
                // ReadLine strips each line ending, so one is added back; a text box breaks lines
                // at "\r\n".
                Bx_CmdDescrip.AppendText(oneLine + "\r\n");
            }

            file.Close();
        }
        #endregion
        private void Btn_CmdOK_Click(object sender, EventArgs e)
        {
            // The OK button's Click handler, wired in InitializeComponent, simply closes this
            // form.
            this.Close();
        }

    }

}
