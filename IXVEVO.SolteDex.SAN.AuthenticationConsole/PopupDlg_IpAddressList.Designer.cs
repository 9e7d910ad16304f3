namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    partial class PopupDlg_IpAddressList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PopupDlg_IpAddressList ) );
            this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
            this.m_wndBtn_OK = new System.Windows.Forms.Button();
            this.m_wndLbl_IPAddressList = new System.Windows.Forms.Label();
            this.m_wndEdit_IpAddrList = new System.Windows.Forms.TextBox();
            this.m_pErrorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.m_wndLbl_Hint = new System.Windows.Forms.Label();
            this.m_wndLbl_AddressListHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_pErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_wndBtn_Cancel
            // 
            this.m_wndBtn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_wndBtn_Cancel.AutoSize = true;
            this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtn_Cancel.Location = new System.Drawing.Point( 326, 145 );
            this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
            this.m_wndBtn_Cancel.Size = new System.Drawing.Size( 75, 23 );
            this.m_wndBtn_Cancel.TabIndex = 2;
            this.m_wndBtn_Cancel.Text = "1Cancel";
            this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
            this.m_wndBtn_Cancel.Click += new System.EventHandler( this.OnCancel );
            // 
            // m_wndBtn_OK
            // 
            this.m_wndBtn_OK.AutoSize = true;
            this.m_wndBtn_OK.Location = new System.Drawing.Point( 245, 145 );
            this.m_wndBtn_OK.Name = "m_wndBtn_OK";
            this.m_wndBtn_OK.Size = new System.Drawing.Size( 75, 23 );
            this.m_wndBtn_OK.TabIndex = 1;
            this.m_wndBtn_OK.Text = "1OK";
            this.m_wndBtn_OK.UseVisualStyleBackColor = true;
            this.m_wndBtn_OK.Click += new System.EventHandler( this.OnOK );
            // 
            // m_wndLbl_IPAddressList
            // 
            this.m_wndLbl_IPAddressList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_wndLbl_IPAddressList.AutoSize = true;
            this.m_wndLbl_IPAddressList.Location = new System.Drawing.Point( 19, 76 );
            this.m_wndLbl_IPAddressList.Name = "m_wndLbl_IPAddressList";
            this.m_wndLbl_IPAddressList.Size = new System.Drawing.Size( 66, 13 );
            this.m_wndLbl_IPAddressList.TabIndex = 1;
            this.m_wndLbl_IPAddressList.Text = "1IP address:";
            this.m_wndLbl_IPAddressList.Click += new System.EventHandler( this.m_wndLbl_IPAddressList_Click );
            // 
            // m_wndEdit_IpAddrList
            // 
            this.m_wndEdit_IpAddrList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndEdit_IpAddrList.Location = new System.Drawing.Point( 19, 95 );
            this.m_wndEdit_IpAddrList.Name = "m_wndEdit_IpAddrList";
            this.m_wndEdit_IpAddrList.Size = new System.Drawing.Size( 385, 20 );
            this.m_wndEdit_IpAddrList.TabIndex = 2;
            this.m_wndEdit_IpAddrList.TabStop = false;
            this.m_wndEdit_IpAddrList.Validating += new System.ComponentModel.CancelEventHandler( this.ValidateIPTextBox );
            // 
            // m_pErrorProvider
            // 
            this.m_pErrorProvider.ContainerControl = this;
            // 
            // m_wndLbl_Hint
            // 
            this.m_wndLbl_Hint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_wndLbl_Hint.Location = new System.Drawing.Point( 19, 8 );
            this.m_wndLbl_Hint.Name = "m_wndLbl_Hint";
            this.m_wndLbl_Hint.Size = new System.Drawing.Size( 385, 57 );
            this.m_wndLbl_Hint.TabIndex = 3;
            this.m_wndLbl_Hint.Text = "1Please enter an IP address for an NSM in this management group.";
            // 
            // m_wndLbl_AddressListHint
            // 
            this.m_wndLbl_AddressListHint.AutoSize = true;
            this.m_wndLbl_AddressListHint.Location = new System.Drawing.Point( 19, 118 );
            this.m_wndLbl_AddressListHint.Name = "m_wndLbl_AddressListHint";
            this.m_wndLbl_AddressListHint.Size = new System.Drawing.Size( 195, 13 );
            this.m_wndLbl_AddressListHint.TabIndex = 4;
            this.m_wndLbl_AddressListHint.Text = "1Format:  127.0.0.1;127.0.0.2;127.0.0.3";
            // 
            // PopupDlg_IpAddressList
            // 
            this.AcceptButton = this.m_wndBtn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_wndBtn_Cancel;
            this.ClientSize = new System.Drawing.Size( 425, 185 );
            this.Controls.Add( this.m_wndLbl_AddressListHint );
            this.Controls.Add( this.m_wndLbl_Hint );
            this.Controls.Add( this.m_wndLbl_IPAddressList );
            this.Controls.Add( this.m_wndBtn_OK );
            this.Controls.Add( this.m_wndEdit_IpAddrList );
            this.Controls.Add( this.m_wndBtn_Cancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
            this.Name = "PopupDlg_IpAddressList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "1Enter IP Address";
            this.Load += new System.EventHandler( this.OnLoad );
            this.Shown += new System.EventHandler( this.IpAddressDialog_Shown );
            ((System.ComponentModel.ISupportInitialize)(this.m_pErrorProvider)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_wndBtn_Cancel;
        private System.Windows.Forms.Button m_wndBtn_OK;
        private System.Windows.Forms.Label m_wndLbl_IPAddressList;
        private System.Windows.Forms.TextBox m_wndEdit_IpAddrList;
        private System.Windows.Forms.ErrorProvider m_pErrorProvider;
        private System.Windows.Forms.Label m_wndLbl_Hint;
        private System.Windows.Forms.Label m_wndLbl_AddressListHint;
    }
}
