namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    partial class PopupDlg_MGProperties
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
            this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
            this.m_wndBtn_OK = new System.Windows.Forms.Button();
            this.dummyPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_wndBtn_Cancel
            // 
            this.m_wndBtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtn_Cancel.AutoSize = true;
            this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtn_Cancel.Location = new System.Drawing.Point(315, 464);
            this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
            this.m_wndBtn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Cancel.TabIndex = 1;
            this.m_wndBtn_Cancel.Text = "1Cancel";
            this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
            // 
            // m_wndBtn_OK
            // 
            this.m_wndBtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_wndBtn_OK.AutoSize = true;
            this.m_wndBtn_OK.Location = new System.Drawing.Point(234, 464);
            this.m_wndBtn_OK.Name = "m_wndBtn_OK";
            this.m_wndBtn_OK.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_OK.TabIndex = 0;
            this.m_wndBtn_OK.Text = "1OK";
            this.m_wndBtn_OK.UseVisualStyleBackColor = true;
            this.m_wndBtn_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // dummyPanel
            // 
            this.dummyPanel.Location = new System.Drawing.Point(0, 0);
            this.dummyPanel.Name = "dummyPanel";
            this.dummyPanel.Size = new System.Drawing.Size(400, 450);
            this.dummyPanel.TabIndex = 2;
            this.dummyPanel.Visible = false;
            // 
            // PopupDlg_MGProperties
            // 
            this.AcceptButton = this.m_wndBtn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_wndBtn_Cancel;
            this.ClientSize = new System.Drawing.Size(402, 499);
            this.Controls.Add(this.dummyPanel);
            this.Controls.Add(this.m_wndBtn_OK);
            this.Controls.Add(this.m_wndBtn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PopupDlg_MGProperties";
            this.Text = "1Properties";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_wndBtn_Cancel;
        private System.Windows.Forms.Button m_wndBtn_OK;
        private System.Windows.Forms.Panel dummyPanel;
    }
}
