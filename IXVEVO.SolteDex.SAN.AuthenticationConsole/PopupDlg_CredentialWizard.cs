/*
 * Steps an administrator through a list of management group records, one page at a time. A single
 * shared credentials control shows each page, and the wizard tracks which records were tested
 * successfully. Initialize must run before the form loads, because OnLoad reads the record list,
 * shows the first record and offers any cached default credentials. Back, Next and Skip move a
 * current node through a linked list, and Next, Skip and Done record test results when they leave
 * a page. Done hands the whole list to a summary dialog and adopts its result, and
 * GetProcessedRecords afterwards returns only the records that tested successfully.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{   
    public class PopupDlg_CredentialWizard : Form
    {
        private IContainer components;
        private Button m_wndBtn_Cancel;
        private Button m_wndBtn_Next;
        private Button m_wndBtn_Back;
        private Button m_wndBtn_Done;
        private GroupBox groupBox1;
        /// <summary>
        /// Records in display order, built by Initialize. OnLoad dereferences it, so it must be set
        /// before the form is shown.
        /// </summary>
        private LinkedList<WizardRecord> m_pRecordList;
        /// <summary>
        /// Null until OnLoad runs. Every navigation handler and the button state are derived from
        /// this node and its neighbours.
        /// </summary>
        private LinkedListNode<WizardRecord> m_pCurNode;      // Currently Displayed MG
        /// <summary>
        /// One control is reused for every page, and LoadRecord swaps in the record to display
        /// rather than creating a control per group.
        /// </summary>
        private UserCtrl_ManagementGroupCredentials m_pCtrl_MGCredentials;
        private Panel dummyPanel;
        private Button m_wndBtn_Skip;  

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        // Auto-Generated
        private void InitializeComponent()
        {
            this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
            this.m_wndBtn_Next = new System.Windows.Forms.Button();
            this.m_wndBtn_Back = new System.Windows.Forms.Button();
            this.m_wndBtn_Done = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dummyPanel = new System.Windows.Forms.Panel();
            this.m_wndBtn_Skip = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_wndBtn_Cancel
            // 
            this.m_wndBtn_Cancel.AutoSize = true;
            this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_wndBtn_Cancel.Location = new System.Drawing.Point(372, 459);
            this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
            this.m_wndBtn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Cancel.TabIndex = 3;
            this.m_wndBtn_Cancel.Text = "1Cancel";
            this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
            this.m_wndBtn_Cancel.Click += new System.EventHandler(this.OnBtnClick_Cancel);
            // 
            // m_wndBtn_Next
            // 
            this.m_wndBtn_Next.AutoSize = true;
            this.m_wndBtn_Next.Location = new System.Drawing.Point(91, 459);
            this.m_wndBtn_Next.Name = "m_wndBtn_Next";
            this.m_wndBtn_Next.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Next.TabIndex = 1;
            this.m_wndBtn_Next.Text = "1Next  >";
            this.m_wndBtn_Next.UseVisualStyleBackColor = true;
            this.m_wndBtn_Next.Click += new System.EventHandler(this.OnButtonClick_Next);
            // 
            // m_wndBtn_Back
            // 
            this.m_wndBtn_Back.AutoSize = true;
            this.m_wndBtn_Back.Location = new System.Drawing.Point(2, 459);
            this.m_wndBtn_Back.Name = "m_wndBtn_Back";
            this.m_wndBtn_Back.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Back.TabIndex = 0;
            this.m_wndBtn_Back.Text = "<  1Back";
            this.m_wndBtn_Back.UseVisualStyleBackColor = true;
            this.m_wndBtn_Back.Click += new System.EventHandler(this.OnBtnClick_Back);
            // 
            // m_wndBtn_Done
            // 
            this.m_wndBtn_Done.AutoSize = true;
            this.m_wndBtn_Done.Location = new System.Drawing.Point(288, 459);
            this.m_wndBtn_Done.Name = "m_wndBtn_Done";
            this.m_wndBtn_Done.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Done.TabIndex = 2;
            this.m_wndBtn_Done.Text = "1Done";
            this.m_wndBtn_Done.UseVisualStyleBackColor = true;
            this.m_wndBtn_Done.Click += new System.EventHandler(this.OnBtnClick_Done);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Location = new System.Drawing.Point(12, 441);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(435, 10);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // dummyPanel
            // 
            this.dummyPanel.Location = new System.Drawing.Point(0, 0);
            this.dummyPanel.Name = "dummyPanel";
            this.dummyPanel.Size = new System.Drawing.Size(400, 450);
            this.dummyPanel.TabIndex = 5;
            this.dummyPanel.Visible = false;
            // 
            // m_wndBtn_Skip
            // 
            this.m_wndBtn_Skip.AutoSize = true;
            this.m_wndBtn_Skip.Location = new System.Drawing.Point(180, 459);
            this.m_wndBtn_Skip.Name = "m_wndBtn_Skip";
            this.m_wndBtn_Skip.Size = new System.Drawing.Size(75, 23);
            this.m_wndBtn_Skip.TabIndex = 6;
            this.m_wndBtn_Skip.Text = "1Skip >";
            this.m_wndBtn_Skip.UseVisualStyleBackColor = true;
            this.m_wndBtn_Skip.Click += new System.EventHandler(this.OnButtonClick_Skip);
            // 
            // PopupDlg_CredentialWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_wndBtn_Cancel;
            this.ClientSize = new System.Drawing.Size(459, 494);
            this.Controls.Add(this.m_wndBtn_Skip);
            this.Controls.Add(this.dummyPanel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_wndBtn_Done);
            this.Controls.Add(this.m_wndBtn_Back);
            this.Controls.Add(this.m_wndBtn_Next);
            this.Controls.Add(this.m_wndBtn_Cancel);
            this.Name = "PopupDlg_CredentialWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "1Wizard";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PopupDlg_CredentialWizard()
        {
            InitializeComponent();
			
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Icon = AuthConsoleResources.Authentication_Console;

            // Created in code and kept hidden until OnLoad has loaded the first record into it.
            m_pCtrl_MGCredentials = new UserCtrl_ManagementGroupCredentials();
            m_pCtrl_MGCredentials.Visible = false;

            Controls.Add(m_pCtrl_MGCredentials);

            Text                   = LocalizedStrings.Wizard;
            m_wndBtn_Back.Text     = "<  " + LocalizedStrings.Back;
            m_wndBtn_Next.Text     = LocalizedStrings.Next + "  >";
            m_wndBtn_Skip.Text     = LocalizedStrings.Skip + "  >";
            m_wndBtn_Done.Text     = LocalizedStrings.Done;
            m_wndBtn_Cancel.Text   = LocalizedStrings.Cancel;
        }


        /// <summary>
        /// Each record is wrapped with its tested flag set to false. Calling this again replaces
        /// the list, and an empty list makes OnLoad cancel the wizard.
        /// </summary>
        public void Initialize(List<MGRecord> pMGList)
        {
            // Create the List of Wizard Objects
            m_pRecordList = new LinkedList<WizardRecord>();
            foreach (MGRecord pMGRec in pMGList)
            {
                m_pRecordList.AddLast(new WizardRecord(pMGRec));
            }

            m_pCtrl_MGCredentials.SetUsageType(MGRecord.DialogType.Wizard);
        }
     
        private void OnLoad(object sender, EventArgs e)
        {
            Log.LogMessage("WizardDialog_Load()::Number of records = " + m_pRecordList.Count.ToString());

            // If no records, cancel the wizard
            if(m_pRecordList.Count == 0)
            {
                // Closing from Load with Cancel ends the caller's ShowDialog without ever showing
                // a page.
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            
            // Get Default Credentials, if available
            EVLATROTools.EvlatroCredentialRecord pDefaultCred = null;
            if (EVLATROTools.EvlatroCredentialCache.getDefaultCredentials(out pDefaultCred) == EVLATROTools.EvlatroCredentialCache.CACHE_ERROR_CODES.CREDCACHE_SUCCESS)
            {
                // The default credential is offered only when the cache call succeeds. It is
                // wrapped as an MGRecord marked as default so the control can offer it alongside
                // the group's own values.
                MGRecord pDefaultRec = new MGRecord(pDefaultCred);
                pDefaultRec.SetIsDefaultCredentials(); 
                m_pCtrl_MGCredentials.SetEnableDefaultRecord(pDefaultRec);
            }

            m_pCurNode = m_pRecordList.First;
            WizardRecord pCurRecord = m_pCurNode.Value;
            m_pCtrl_MGCredentials.LoadRecord(pCurRecord.m_pMGRec);
            m_pCtrl_MGCredentials.Visible = true;
            UpdateWizardButtons();
        }
        

        /// <summary>
        /// With three records on the third page, Back is enabled and Next is disabled. Skip and
        /// Done stay enabled, and Skip acts as Done there. With one record, Back and Next are both
        /// disabled.
        /// </summary>
        private void UpdateWizardButtons()
        {
            if (m_pCurNode == null)
            {
                m_wndBtn_Back.Enabled   = false;
                m_wndBtn_Next.Enabled   = false;
                m_wndBtn_Skip.Enabled   = false;
                m_wndBtn_Done.Enabled   = false;

                return;
            }

            m_wndBtn_Back.Enabled = (m_pCurNode.Previous != null);
            m_wndBtn_Next.Enabled = (m_pCurNode.Next != null);

            m_wndBtn_Skip.Enabled = true;
            m_wndBtn_Done.Enabled = true;
            m_wndBtn_Cancel.Enabled = true;
        }


        /// <summary>
        /// Returns records in wizard order whose flag was set by MoveToNextNode or Done, or an empty
        /// list if none qualify.
        /// </summary>
        public List<MGRecord> GetProcessedRecords()
        {
            List<MGRecord> pList = new List<MGRecord>();
            foreach(WizardRecord pObj in m_pRecordList)
            {
                if (pObj.m_bIsTested)
                    pList.Add(pObj.m_pMGRec);
            }

            return pList;
        }


        /// <summary>
        /// Going back reloads the previous record without validating input or recording a test
        /// result for the page being left.
        /// </summary>
        private void OnBtnClick_Back(object sender, EventArgs e)
        {
            if (m_pCurNode == null || m_pCurNode.Previous == null)
                return;

            // Get Previous Node and Display
            m_pCurNode = m_pCurNode.Previous;
            WizardRecord pCurRecord = m_pCurNode.Value;
            m_pCtrl_MGCredentials.LoadRecord(pCurRecord.m_pMGRec);
            UpdateWizardButtons();
        }


        private void OnButtonClick_Next(object sender, EventArgs e)
        {
            if (m_pCurNode == null  ||  m_pCurNode.Next == null)
                return;

            MoveToNextNode(true);
        }


        private void OnButtonClick_Skip(object sender, EventArgs e)
        {
            // If last node, then treat as done.
            if (m_pCurNode == null || m_pCurNode.Next == null)
            {
                // On the last page, where Next is disabled, Skip is the other way to finish
                // besides Done.
                OnBtnClick_Done(sender, e);
                return;
            }

            // Move to next node, don't validate user input
            MoveToNextNode(false);
        }


        private void OnBtnClick_Done(object sender, EventArgs e)
        {
            // Shortcut for case where no changes to process.
            if (m_pRecordList == null  ||  m_pRecordList.Count == 0)
            {
                MessageBox.Show(this,
                                LocalizedStrings.DlgWizard_Msg_NoModifications,
                                LocalizedStrings.DlgWizardSummary_Title, 
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Done leaves the current page too, so its test result is recorded as on Next.
                if (m_pCurNode != null && m_pCtrl_MGCredentials.m_bWasModifiedOrTested)
                    m_pCurNode.Value.m_bIsTested = m_pCurNode.Value.m_pMGRec.IsTestedSuccessfully();

                PopupDlg_CredentialWizardSummary pDlg = new PopupDlg_CredentialWizardSummary();
                // The summary receives every record, tested or not, and its DialogResult becomes
                // this wizard's result.
                pDlg.Initialize(m_pRecordList);

                DialogResult dlgResult = pDlg.ShowDialog();
                pDlg.Dispose();
                DialogResult = dlgResult;
            }
                
            Close();
        }


        /// <summary>
        /// Sets Cancel explicitly, so a click and the Esc key (through CancelButton) both end the
        /// dialog the same way.
        /// </summary>
        private void OnBtnClick_Cancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// Shared by Next, which validates, and Skip, which does not. If validation fails, the page
        /// stays where it is. On the last node it does nothing.
        /// </summary>
        private void MoveToNextNode(bool bValidateUserInput)
        {
            // If no Current node, or this is final node, don't do anything
            if (m_pCurNode == null || m_pCurNode.Next == null)
                return;

            // Validate the user input, if requested
            if (bValidateUserInput && m_pCtrl_MGCredentials.validateUserInput() == false)
                return;

            // If credentials were modified or tested, record the test result
            if (m_pCtrl_MGCredentials.m_bWasModifiedOrTested == true)
            {
                WizardRecord pModifiedRec = m_pCurNode.Value;
                // Overwrites any earlier flag, so a later failed test clears an earlier success.
                // If the control reports no change or test, the previous flag is kept.
                pModifiedRec.m_bIsTested = pModifiedRec.m_pMGRec.IsTestedSuccessfully();
            }

            // Get Next Node and Display
            m_pCurNode = m_pCurNode.Next;
            WizardRecord pCurRecord = m_pCurNode.Value;
            m_pCtrl_MGCredentials.LoadRecord(pCurRecord.m_pMGRec);
            UpdateWizardButtons();
        }

    }




    /*
     * A local data structure to track modified credentials and final dialog result
    */
    public class WizardRecord
    {
        /// <summary>
        /// Not copied. The wizard and the summary dialog act on the record passed in.
        /// </summary>
        public MGRecord     m_pMGRec            = null;
        /// <summary>
        /// Set when leaving a page forward or with Done. GetProcessedRecords filters on it.
        /// </summary>
        public bool         m_bIsTested         = false;


        public WizardRecord()
        {
        }

        
        public WizardRecord(MGRecord pMGRec)
        {
            m_pMGRec = pMGRec;
        }
    }    
}
