namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    partial class PopupDlg_DefaultCredentials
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
            this.components = new System.ComponentModel.Container();
            this.m_wndLbl_Header = new System.Windows.Forms.Label();
            this.m_wndEdit_Password1 = new System.Windows.Forms.TextBox();
            this.m_wndEdit_UserName = new System.Windows.Forms.TextBox();
            this.m_wndLbl_UserName = new System.Windows.Forms.Label();
            this.m_wndEdit_Password2 = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_wndLbl_Password2 = new System.Windows.Forms.Label();
            this.m_wndLbl_Password1 = new System.Windows.Forms.Label();
            this.m_wndBtn_OK = new System.Windows.Forms.Button();
            this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_wndLbl_Header
            // 
            this.m_wndLbl_Header.Location = new System.Drawing.Point(15, 15);
            this.m_wndLbl_Header.Name = "m_wndLbl_Header";
            this.m_wndLbl_Header.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.m_wndLbl_Header.Size = new System.Drawing.Size(368, 62);
            this.m_wndLbl_Header.TabIndex = 0;
            this.m_wndLbl_Header.Text = "1Can we simplify the intro text here?";
            // 
            // m_wndEdit_Password1
            // 
            this.m_wndEdit_Password1.Location = new System.Drawing.Point(15, 159);
            this.m_wndEdit_Password1.Name = "m_wndEdit_Password1";
            this.m_wndEdit_Password1.Size = new System.Drawing.Size(290, 20);
            this.m_wndEdit_Password1.TabIndex = 4;
            this.m_wndEdit_Password1.UseSystemPasswordChar = true;
            this.m_wndEdit_Password1.Validating += new System.ComponentModel.CancelEventHandler(this.passwordTextBox_Validating);
            // 
            // m_wndEdit_UserName
            // 
            this.m_wndEdit_UserName.Location = new System.Drawing.Point(15, 110);
            this.m_wndEdit_UserName.Name = "m_wndEdit_UserName";
            this.m_wndEdit_UserName.Size = new System.Drawing.Size(290, 20);
            this.m_wndEdit_UserName.TabIndex = 2;
            this.m_wndEdit_UserName.Validating += new System.ComponentModel.CancelEventHandler(this.usernameTextBox_Validating);
            // 
            // m_wndLbl_UserName
            // 
            this.m_wndLbl_UserName.AutoSize = true;
            this.m_wndLbl_UserName.Location = new System.Drawing.Point(15, 92);
            this.m_wndLbl_UserName.Name = "m_wndLbl_UserName";
            this.m_wndLbl_UserName.Size = new System.Drawing.Size(64, 13);
            this.m_wndLbl_UserName.TabIndex = 1;
            this.m_wndLbl_UserName.Text = "1Username:";
            // 
            // m_wndEdit_Password2
            // 
            this.m_wndEdit_Password2.Location = new System.Drawing.Point(15, 210);
            this.m_wndEdit_Password2.Name = "m_wndEdit_Password2";
            this.m_wndEdit_Password2.Size = new System.Drawing.Size(290, 20);
            this.m_wndEdit_Password2.TabIndex = 6;
            this.m_wndEdit_Password2.UseSystemPasswordChar = true;
            this.m_wndEdit_Password2.Validating += new System.ComponentModel.CancelEventHandler(this.passwordTextBox2_Validating);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // m_wndLbl_Password2
            // 
            this.m_wndLbl_Password2.AutoSize = true;
            this.m_wndLbl_Password2.Location = new System.Drawing.Point(15, 192);
            this.m_wndLbl_Password2.Name = "m_wndLbl_Password2";
            this.m_wndLbl_Password2.Size = new System.Drawing.Size(100, 13);
            this.m_wndLbl_Password2.TabIndex = 5;
            this.m_wndLbl_Password2.Text = "1Confirm Password:";
            // 
            // m_wndLbl_Password1
            // 
            this.m_wndLbl_Password1.AutoSize = true;
            this.m_wndLbl_Password1.Location = new System.Drawing.Point(15, 141);
            this.m_wndLbl_Password1.Name = "m_wndLbl_Password1";
            this.m_wndLbl_Password1.Size = new System.Drawing.Size(62, 13);
            this.m_wndLbl_Password1.TabIndex = 3;
            this.m_wndLbl_Password1.Text = "1Password:";
            // 
            // m_wndBtn_OK
            // 
            this.m_wndBtn_OK.AutoSize = true;
            this.m_wndBtn_OK.Location = new System.Drawing.Point(224, 260);
            this.m_wndBtn_OK.Name = "m_wndBtn_OK";
            this.m_wndBtn_OK.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_OK.TabIndex = 7;
            this.m_wndBtn_OK.Text = "1OK";
            this.m_wndBtn_OK.UseVisualStyleBackColor = true;
            this.m_wndBtn_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_wndBtn_Cancel
            // 
            this.m_wndBtn_Cancel.AutoSize = true;
            this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtn_Cancel.Location = new System.Drawing.Point(308, 260);
            this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
            this.m_wndBtn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Cancel.TabIndex = 8;
            this.m_wndBtn_Cancel.Text = "1Cancel";
            this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
            // 
            // PopupDlg_DefaultCredentials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 298);
            this.Controls.Add(this.m_wndBtn_OK);
            this.Controls.Add(this.m_wndBtn_Cancel);
            this.Controls.Add(this.m_wndLbl_Header);
            this.Controls.Add(this.m_wndEdit_Password1);
            this.Controls.Add(this.m_wndEdit_UserName);
            this.Controls.Add(this.m_wndLbl_UserName);
            this.Controls.Add(this.m_wndEdit_Password2);
            this.Controls.Add(this.m_wndLbl_Password2);
            this.Controls.Add(this.m_wndLbl_Password1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PopupDlg_DefaultCredentials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PopupDlg_DefaultCredentials";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_wndLbl_Header;
        private System.Windows.Forms.TextBox m_wndEdit_Password1;
        private System.Windows.Forms.TextBox m_wndEdit_UserName;
        private System.Windows.Forms.Label m_wndLbl_UserName;
        private System.Windows.Forms.TextBox m_wndEdit_Password2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label m_wndLbl_Password2;
        private System.Windows.Forms.Label m_wndLbl_Password1;
        private System.Windows.Forms.Button m_wndBtn_OK;
        private System.Windows.Forms.Button m_wndBtn_Cancel;
    }
}
