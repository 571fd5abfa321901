namespace Winx
{
    partial class NewProf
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_SaveProf = new System.Windows.Forms.Button();
            this.Bx_NewProfName = new System.Windows.Forms.TextBox();
            this.Bx_NewProfCompDir = new System.Windows.Forms.TextBox();
            this.Lbl_NewProfName = new System.Windows.Forms.Label();
            this.Lbl_NewProfSrc = new System.Windows.Forms.Label();
            this.Btn_NewProfBrowse = new System.Windows.Forms.Button();
            this.Lbl_CygBin = new System.Windows.Forms.Label();
            this.Bx_CygBin = new System.Windows.Forms.TextBox();
            this.Btn_CygBinBrowse = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // Btn_SaveProf
            // 
            this.Btn_SaveProf.Location = new System.Drawing.Point(269, 246);
            this.Btn_SaveProf.Name = "Btn_SaveProf";
            this.Btn_SaveProf.Size = new System.Drawing.Size(75, 23);
            this.Btn_SaveProf.TabIndex = 0;
            this.Btn_SaveProf.Text = "Save Profile";
            this.Btn_SaveProf.UseVisualStyleBackColor = true;
            this.Btn_SaveProf.Click += new System.EventHandler(this.Btn_SaveProf_Click);
            // 
            // Bx_NewProfName
            // 
            this.Bx_NewProfName.Location = new System.Drawing.Point(141, 39);
            this.Bx_NewProfName.Name = "Bx_NewProfName";
            this.Bx_NewProfName.Size = new System.Drawing.Size(202, 20);
            this.Bx_NewProfName.TabIndex = 1;
            // 
            // Bx_NewProfCompDir
            // 
            this.Bx_NewProfCompDir.Location = new System.Drawing.Point(141, 90);
            this.Bx_NewProfCompDir.Name = "Bx_NewProfCompDir";
            this.Bx_NewProfCompDir.Size = new System.Drawing.Size(202, 20);
            this.Bx_NewProfCompDir.TabIndex = 2;
            // 
            // Lbl_NewProfName
            // 
            this.Lbl_NewProfName.AutoSize = true;
            this.Lbl_NewProfName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_NewProfName.Location = new System.Drawing.Point(49, 39);
            this.Lbl_NewProfName.Name = "Lbl_NewProfName";
            this.Lbl_NewProfName.Size = new System.Drawing.Size(86, 16);
            this.Lbl_NewProfName.TabIndex = 3;
            this.Lbl_NewProfName.Text = "Profile Name";
            // 
            // Lbl_NewProfSrc
            // 
            this.Lbl_NewProfSrc.AutoSize = true;
            this.Lbl_NewProfSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_NewProfSrc.Location = new System.Drawing.Point(16, 90);
            this.Lbl_NewProfSrc.Name = "Lbl_NewProfSrc";
            this.Lbl_NewProfSrc.Size = new System.Drawing.Size(119, 16);
            this.Lbl_NewProfSrc.TabIndex = 4;
            this.Lbl_NewProfSrc.Text = "User Source Code";
            // 
            // Btn_NewProfBrowse
            // 
            this.Btn_NewProfBrowse.Location = new System.Drawing.Point(268, 116);
            this.Btn_NewProfBrowse.Name = "Btn_NewProfBrowse";
            this.Btn_NewProfBrowse.Size = new System.Drawing.Size(75, 23);
            this.Btn_NewProfBrowse.TabIndex = 5;
            this.Btn_NewProfBrowse.Text = "Browse";
            this.Btn_NewProfBrowse.UseVisualStyleBackColor = true;
            this.Btn_NewProfBrowse.Click += new System.EventHandler(this.Btn_NewProfBrowse_Click);
            // 
            // Lbl_CygBin
            // 
            this.Lbl_CygBin.AutoSize = true;
            this.Lbl_CygBin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lbl_CygBin.Location = new System.Drawing.Point(5, 148);
            this.Lbl_CygBin.Name = "Lbl_CygBin";
            this.Lbl_CygBin.Size = new System.Drawing.Size(130, 16);
            this.Lbl_CygBin.TabIndex = 6;
            this.Lbl_CygBin.Text = "Cygwin Bin Directory";
            // 
            // Bx_CygBin
            // 
            this.Bx_CygBin.Location = new System.Drawing.Point(141, 144);
            this.Bx_CygBin.Name = "Bx_CygBin";
            this.Bx_CygBin.Size = new System.Drawing.Size(202, 20);
            this.Bx_CygBin.TabIndex = 7;
            // 
            // Btn_CygBinBrowse
            // 
            this.Btn_CygBinBrowse.Location = new System.Drawing.Point(268, 170);
            this.Btn_CygBinBrowse.Name = "Btn_CygBinBrowse";
            this.Btn_CygBinBrowse.Size = new System.Drawing.Size(75, 23);
            this.Btn_CygBinBrowse.TabIndex = 8;
            this.Btn_CygBinBrowse.Text = "Browse";
            this.Btn_CygBinBrowse.UseVisualStyleBackColor = true;
            this.Btn_CygBinBrowse.Click += new System.EventHandler(this.Btn_CygBinBrowse_Click);
            // 
            // NewProf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 281);
            this.Controls.Add(this.Btn_CygBinBrowse);
            this.Controls.Add(this.Bx_CygBin);
            this.Controls.Add(this.Lbl_CygBin);
            this.Controls.Add(this.Btn_NewProfBrowse);
            this.Controls.Add(this.Lbl_NewProfSrc);
            this.Controls.Add(this.Lbl_NewProfName);
            this.Controls.Add(this.Bx_NewProfCompDir);
            this.Controls.Add(this.Bx_NewProfName);
            this.Controls.Add(this.Btn_SaveProf);
            this.Name = "NewProf";
            this.Text = "New Profile";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Btn_SaveProf;
        private System.Windows.Forms.TextBox Bx_NewProfName;
        private System.Windows.Forms.TextBox Bx_NewProfCompDir;
        private System.Windows.Forms.Label Lbl_NewProfName;
        private System.Windows.Forms.Label Lbl_NewProfSrc;
        private System.Windows.Forms.Button Btn_NewProfBrowse;
        private System.Windows.Forms.Label Lbl_CygBin;
        private System.Windows.Forms.TextBox Bx_CygBin;
        private System.Windows.Forms.Button Btn_CygBinBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
