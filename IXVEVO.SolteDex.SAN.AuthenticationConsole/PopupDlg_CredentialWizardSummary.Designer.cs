namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    partial class PopupDlg_CredentialWizardSummary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupDlg_CredentialWizardSummary));
            this.m_wndBtn_OK = new System.Windows.Forms.Button();
            this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
            this.m_wndLV_Summary = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_wndBtn_OK
            // 
            this.m_wndBtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtn_OK.AutoSize = true;
            this.m_wndBtn_OK.Location = new System.Drawing.Point(319, 459);
            this.m_wndBtn_OK.Name = "m_wndBtn_OK";
            this.m_wndBtn_OK.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_OK.TabIndex = 2;
            this.m_wndBtn_OK.Text = "1OK";
            this.m_wndBtn_OK.UseVisualStyleBackColor = true;
            this.m_wndBtn_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_wndBtn_Cancel
            // 
            this.m_wndBtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtn_Cancel.AutoSize = true;
            this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtn_Cancel.Location = new System.Drawing.Point(400, 459);
            this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
            this.m_wndBtn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Cancel.TabIndex = 3;
            this.m_wndBtn_Cancel.Text = "1Cancel";
            this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
            // 
            // m_wndLV_Summary
            // 
            this.m_wndLV_Summary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_wndLV_Summary.FullRowSelect = true;
            this.m_wndLV_Summary.Location = new System.Drawing.Point(12, 12);
            this.m_wndLV_Summary.MultiSelect = false;
            this.m_wndLV_Summary.Name = "m_wndLV_Summary";
            this.m_wndLV_Summary.Size = new System.Drawing.Size(463, 430);
            this.m_wndLV_Summary.TabIndex = 4;
            this.m_wndLV_Summary.UseCompatibleStateImageBehavior = false;
            this.m_wndLV_Summary.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Group Name";
            this.columnHeader1.Width = 276;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 167;
            // 
            // PopupDlg_CredentialWizardSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 494);
            this.Controls.Add(this.m_wndLV_Summary);
            this.Controls.Add(this.m_wndBtn_OK);
            this.Controls.Add(this.m_wndBtn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PopupDlg_CredentialWizardSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credential Wizard Summary";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_wndBtn_OK;
        private System.Windows.Forms.Button m_wndBtn_Cancel;
        private System.Windows.Forms.ListView m_wndLV_Summary;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
