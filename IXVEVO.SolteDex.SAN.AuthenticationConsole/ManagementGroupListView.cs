/*
 * Shows each stored management-group credential as a row in an MMC list view and keeps those rows
 * current. OnInitialize fills the rows from the credential cache, then starts a BackgroundWorker
 * whose endless loop rediscovers groups, re-tests every non-default credential and pushes each
 * resulting status into the row with the same name. User actions from the selection and from
 * MasterScopeNode open dialogs that edit, add or delete records, and successfully tested records
 * are saved to the cache and added or refreshed in the list. ResultNodes is shared with the
 * background thread, so each access to it here goes through m_lockNodeList, while the
 * GaucheService discovery cache is shared between the loop and the wizard.
 */
using System;
using EVLATROTools;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	/// <summary>
	/// Summary description for ManagementGroupListView.
	/// </summary>
    public class ManagementGroupListView : MmcListView
    {
        /// <summary>
        /// Action tags: OnSelectionChanged attaches them to the Actions pane items and
        /// OnSelectionAction switches on them, so both must use these same values.
        /// </summary>
        private const string TAG_PROPERTIES = "Properties";
        private const string TAG_DELETE = "Delete";

        /// <summary>
        /// Holds the discovery cache shared by the background loop, which fills and clears it, and
        /// the wizard, which reuses it when it is already loaded.
        /// </summary>
        private GaucheService m_pGS = new GaucheService();

        /// <summary>
        /// Runs bw_DoWork off the console thread; its handlers are attached in OnInitialize before
        /// it is started.
        /// </summary>
        private BackgroundWorker _bw = new BackgroundWorker { WorkerReportsProgress = true };
        /// <summary>
        /// Keeps the background test loop running while true.
        /// </summary>
        private bool m_bRunBkgdThread = true;
        /// <summary>
        /// Guards ResultNodes, which both the console thread and the background loop read and
        /// change; C# lock is re-entrant, so methods already holding it may call
        /// AddToNodeCollection.
        /// </summary>
        private object m_lockNodeList = new object();

        /// <summary>
        /// Set by the wizard's discovery thread as soon as it runs; ShowManagementGroupWizard
        /// resets it and waits on it with a timeout.
        /// </summary>
        private AutoResetEvent m_pEventWizardThreadDiscoverStarted = new AutoResetEvent(false);
        /// <summary>
        /// Set when the wizard's discovery thread leaves its discovery call; reset before each
        /// wizard discovery.
        /// </summary>
        private AutoResetEvent m_pEventWizardThreadDiscoverFinished = new AutoResetEvent(false);

		public ManagementGroupListView()
		{
		}

        protected override void OnInitialize(AsyncStatus status)
        {
            try
            {
                base.OnInitialize(status);
                base.SelectionData.HelpTopic = AuthenticationConsoleSnapIn.HelpTopic;

                // Create and add columns to the list view
                Columns[0].Title = LocalizedStrings.MMCListViewColumn_ManagementGroup;
                Columns[0].SetWidth(200);
                Columns.Add(new MmcListViewColumn(LocalizedStrings.MMCListViewColumn_Username, 200));
                Columns.Add(new MmcListViewColumn(LocalizedStrings.MMCListViewColumn_Status, 200));

                Mode = MmcListViewMode.Report;

                // Registers this view with the root node so its Actions pane commands can reach
                // it; until this runs those commands only show a message.
                MasterScopeNode ourMasterScopeNode = (MasterScopeNode)ScopeNode;
                ourMasterScopeNode.setManagementGroupListView(this);
                // Rows must exist before the worker starts, because UpdateNode only changes rows
                // whose name already matches and never adds one.
                LoadMGRecordsFromRegistry();
                _bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

                _bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // A failure during setup is shown in a dialog, and the worker is then not started
                // if the failure came before RunWorkerAsync.
                ShowError(ex.Message);
            }
        } //end OnInitialize..


        // Background tread, takes care of auto-testing of records in the console.
        // Discoveres MGs, tests credentials found in registry/in cache
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Pass counter: pass 0 skips discovery and sleep so stored credentials are tested
            // right after the console opens; passes 1, 2 and so on each run discover, test, sleep,
            // clear cache.
            int iLoopBkgdTesting = 0;

            while (m_bRunBkgdThread)
            {
                Log.LogMessage("Starting background credential test loop iteration: " + iLoopBkgdTesting.ToString());

                // this counts how many records with empty IP list we encounter
                // in the 1st iteration we disregard this since the discovery processes is not started yet
                // if there is more buggy MG rrecords in the future, we can set the discovery delay  to 0
                int nEmptyIPListCount=0;
                if (iLoopBkgdTesting > 0)
                {
                    Log.LogMessage("Background credential test loop - discoverying MGs on network");
                    // Fills the shared discovery cache read by the empty-IP lookup below and by
                    // the wizard; it is cleared again after the sleep.
                    m_pGS.DiscoverMGs();
                }

                // get all cedential records, test them all, send notification to listview to update accordingly
                List<MGRecord> pAllMGRecords = new List<MGRecord>();
                // Records are rebuilt from the credential cache on every pass, so changes saved
                // from the dialogs are picked up on the next pass; default records are later
                // skipped and keep their row status.
                List<EvlatroCredentialRecord> pCredRecords = EvlatroCredentialCache.getAllCredentials();
                foreach (EvlatroCredentialRecord pRecord in pCredRecords)
                {
                    // The VMware credential record sits in the same cache but gets no row and no
                    // test.
                    if ( pRecord.getManagementGroupName() == EVLATRORegistry.AASM_GetVMwareCredentialCacheName())
                        continue;

                    pAllMGRecords.Add(new MGRecord(pRecord));
                }

                // iterate over all management group records
                foreach (MGRecord pRecord in pAllMGRecords)
                {
                    // test only if we are not the default creds
                    if (pRecord.IsDefaultCredentials())
                        continue;

                    // A record without addresses borrows the IP list of a discovered group with
                    // the same name; on pass 0 this loop has not filled the cache, so the lookup
                    // succeeds only if the wizard already did.
                    if ( (pRecord.IPAddrList == null) ||
                         (pRecord.IPAddrList.Count ==0))
                    {
                        // the IP addres/name of the MG is not available, probably is the name of MG only

                        // look into the discover cache
                        DiscoveredManagementGroup pDMG = null;
                        if ( ! m_pGS.FindDiscoveredMGByName(pRecord.MGName, out pDMG))
                        {
                            // No address was found: the row shows emptyIPList, the record is
                            // counted and its test is skipped.
                            pRecord.SetState(MGRecord.MGRecordState.emptyIPList);
                            UpdateNode(pRecord);
                            nEmptyIPListCount++;
                            continue;
                        }
                        else
                        {
                            pRecord.IPAddrList = pDMG.m_mgIPList;
                        }
                    }

                    // Marks the record untested before the login attempt.
                    pRecord.SetState(MGRecord.MGRecordState.uninitialized);

                    string strUserPermissions;
                    string strTestResults;
                    Log.LogMessage("Background credential test loop - testing credentials for MG: " + pRecord.MGName);
                    // testCredentials reports whether the login worked and hands back the user's
                    // permissions and the test's text; the permissions then decide between success
                    // and a permission error.
                    if (GaucheService.testCredentials(pRecord, out strUserPermissions, out strTestResults))
                    {
                        // A login that works but returns any permissions other than this literal
                        // gives permissionError, and the record is not saved.
                        if (strUserPermissions != "fffr") // this is NOT full VSM manager level service account
                        {
                            pRecord.SetState(MGRecord.MGRecordState.permissionError);
                        }
                        else
                        {
                            pRecord.SetState(MGRecord.MGRecordState.loginSuccess);
                            // Only a fully successful test writes the record back to the cache.
                            pRecord.Save(); //this account succeeded with this MG, cache it in registry
                        }
                    }
                    else
                        pRecord.SetState(MGRecord.MGRecordState.loginFailure);

                    // Pushes the new state into the row with the same name; nothing is added if no
                    // row matches.
                    UpdateNode(pRecord);
                } // end foreach over records..

                {
                    // Sleep and cache clearing happen only from pass 1 on, so pass 0 runs straight
                    // into pass 1, which starts with discovery.
                    int iSleepDelay;
                    if (iLoopBkgdTesting > 0)
                    {
                        Log.LogMessage("Background credential test loop - going to sleep");
                        // Delay in milliseconds, the unit Thread.Sleep takes; a value of 0 or less
                        // skips the sleep.
                        iSleepDelay = EVLATRORegistry.AASM_GetAuthConsoleDiscoverDelay();
                        if (iLoopBkgdTesting == 0 && nEmptyIPListCount> 0) // override, no sleep, MG records with empty IP list
                        {
                            iSleepDelay = 0;
                        }
                        if (iSleepDelay > 0)
                        {
                            Thread.Sleep(iSleepDelay); // MGs tests are not clocked to this time, test executed back to back right away
                        }
                        // Clearing after the sleep makes the next pass rediscover, and makes a
                        // wizard opened before that pass refills the cache run its own discovery.
                        Log.LogMessage("Background credential test loop - awake and clearing discovery cache");

                        // clear the discovery
                        m_pGS.ClearDiscoverCache();
                    }
                }
                iLoopBkgdTesting++;

            } // end main while loop
        }// end of the main background loop..

        /// <summary>
        /// Runs when bw_DoWork returns or throws and releases the worker.
        /// </summary>
        public void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _bw.Dispose();
        }

        /// <summary>
        /// Rebuilds the Actions pane on each selection change: Delete is always offered and
        /// Properties only for one row, so three selected rows give only Delete and the Properties
        /// handler can rely on SelectedNodes[0].
        /// </summary>
        protected override void OnSelectionChanged(SyncStatus status)
	    {
		    if(SelectedNodes.Count==0)
		    {
			    SelectionData.Clear();
			    return;
		    }

		    // The second argument marks a multi-selection.
		    SelectionData.Update(null,(SelectedNodes.Count>1),null,null);
		    // Cleared first so actions from the previous selection do not pile up.
		    SelectionData.ActionsPaneItems.Clear();

		    if(SelectedNodes.Count==1)
		    {
			    SelectionData.ActionsPaneItems.Add( new Microsoft.ManagementConsole.Action( LocalizedStrings.ManagementGroupProperties, LocalizedStrings.PropertiesCaption, AuthenticationConsoleSnapIn.IMAGE_IDX_PROPERTIES, TAG_PROPERTIES ) );
		    }

		    SelectionData.ActionsPaneItems.Add( new Microsoft.ManagementConsole.Action( LocalizedStrings.Delete, LocalizedStrings.DeleteCaption, AuthenticationConsoleSnapIn.IMAGE_IDX_DELETE, TAG_DELETE ) );
		}

	    /// <summary>
	    /// Handles the actions added in OnSelectionChanged; the tag picks the handler and any other
	    /// tag does nothing.
	    /// </summary>
	    protected override void OnSelectionAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
	    {
		    switch((string)action.Tag)
		    {
			    case TAG_PROPERTIES:
				    ShowPropertiesDialogForSelectedNode();
			    break;

			    case TAG_DELETE:
				    DeleteSelectedNode();
			    break;
		    }
	    }

        /// <summary>
        /// Shows the error box through the console's ShowDialog rather than MessageBox.Show.
        /// </summary>
        private void ShowError( string message )
	    {
		    MessageBoxParameters mbp = new MessageBoxParameters();
		    mbp.Caption = LocalizedStrings.Error;
		    mbp.Text = message;
		    mbp.Icon = MessageBoxIcon.Hand;
		    this.SnapIn.Console.ShowDialog( mbp ); 
    	}

        /// <summary>
        /// Adds a row for the record, or re-initializes the existing row with the same display
        /// name, so a name never gets a second row. The default-credential row is inserted at index
        /// 0 to stay on top; others are appended. Null records are ignored.
        /// </summary>
        private void AddToNodeCollection(MGRecord pMGRec)
        {
            if (pMGRec == null)
                return;

            ManagementGroupResultNode pNode = null;

            lock (m_lockNodeList)
            {
                // if management group already exists, only the node is initilized

                bool bExists = false;
                for (int nCount = 0; nCount < ResultNodes.Count; nCount++)
                {
                    if (ResultNodes[nCount].DisplayName.Equals(pMGRec.MGName))
                    {
                        pNode = (ManagementGroupResultNode)ResultNodes[nCount];
                        bExists = true;
                        break;
                    }
                }
                if (pNode == null)
                {
                    pNode = new ManagementGroupResultNode();
                }

                pNode.Initialize(pMGRec);

                if (!bExists)
                {
                    if (pMGRec.IsDefaultCredentials())
                    {
                        ResultNodes.Insert(0, pNode);
                    }
                    else
                    {
                        ResultNodes.Add(pNode);
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the first row whose display name equals the record's group name; it is called
        /// from the background loop, hence the lock. Null records and records without a row are
        /// ignored.
        /// </summary>
        private void UpdateNode(MGRecord pMGRec)
        {
            if (pMGRec == null)
                return;

            lock (m_lockNodeList)
            {
                for (int nCount = 0; nCount < ResultNodes.Count; nCount++)
                {
                    if (ResultNodes[nCount].DisplayName.Equals(pMGRec.MGName))
                    {
                        ((ManagementGroupResultNode)ResultNodes[nCount]).Update(pMGRec);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes each selected row together with its cached credentials; for the default record
        /// removeCredentials gets an empty name instead of its MGName.
        /// </summary>
        private void DeleteSelectedNode()
	    {
            lock (m_lockNodeList)
            {
                foreach (ManagementGroupResultNode tempNode in SelectedNodes)
                {
                    MGRecord pRecord = tempNode.GetRecord();
                    string strManagementGroupName = pRecord.MGName;
                    if (pRecord.IsDefaultCredentials())
                        strManagementGroupName = "";

                    EvlatroCredentialCache.removeCredentials(strManagementGroupName);
                    ResultNodes.Remove(tempNode);
                }
            }
    	}

        /// <summary>
        /// Rebuilds all rows from the credential cache, the default record first and then every
        /// other record except the VMware one; if no row results, an information box is shown.
        /// </summary>
        private void LoadMGRecordsFromRegistry()
        {
            lock (m_lockNodeList)
            {
                ResultNodes.Clear();

                // firstly, ldad the default creedentials if they exist..
                EvlatroCredentialRecord pRec;
                // Success is taken as the default record being present.
                if (EvlatroCredentialCache.getDefaultCredentials(out pRec) == EvlatroCredentialCache.CACHE_ERROR_CODES.CREDCACHE_SUCCESS)
                {
                    MGRecord pMGRec = new MGRecord(pRec);
                    // AddToNodeCollection takes m_lockNodeList again on this same thread, which
                    // the re-entrant lock allows.
                    AddToNodeCollection(pMGRec);
                }

                // add any other records..
                List<EvlatroCredentialRecord> pCredRecords = EvlatroCredentialCache.getAllCredentials();
                foreach (EvlatroCredentialRecord pRecord in pCredRecords)
                {
                    if (pRecord.getManagementGroupName() == EVLATRORegistry.AASM_GetVMwareCredentialCacheName())
                        continue;

                    // A record whose name already has a row re-initializes that row instead of
                    // adding a duplicate.
                    AddToNodeCollection(new MGRecord(pRecord));
                }

                if (ResultNodes.Count == 0)
                {
                    MessageBoxParameters params1 = new MessageBoxParameters();

                    params1.Buttons = MessageBoxButtons.OK;
                    params1.Icon = MessageBoxIcon.Asterisk;
                    params1.Caption = LocalizedStrings.AuthenticationConsole;
                    params1.Text = LocalizedStrings.NoCredentialsFound;
                    this.SnapIn.Console.ShowDialog(params1);
                }
            }
        }

        /// <summary>
        /// Overload for callers that need only the record and not the row.
        /// </summary>
        private bool GetDefaultRecord(out MGRecord pMGRec)
        {
            pMGRec = null;
            ManagementGroupResultNode pNodeOut = null;
            return GetDefaultRecord(out pMGRec, out pNodeOut);
        }

        /// <summary>
        /// Finds the first row holding default credentials and returns a new MGRecord filled
        /// through CopyFrom along with the row itself, so callers can update that row in place.
        /// Returns false with both outputs null when there is none.
        /// </summary>
        private bool GetDefaultRecord(out MGRecord pMGRec, out ManagementGroupResultNode pNodeOut)
        {
            pMGRec = null;
            pNodeOut = null;
            lock (m_lockNodeList)
            {
                foreach (ManagementGroupResultNode pNode in ResultNodes)
                {
                    MGRecord pCurrentRecord = pNode.GetRecord();
                    if ((pCurrentRecord != null) && pCurrentRecord.IsDefaultCredentials())
                    {
                        pMGRec = new MGRecord();
                        pMGRec.CopyFrom(pCurrentRecord);
                        pNodeOut = pNode;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the records of all non-default rows, each wrapped in a new MGRecord, for the
        /// wizard to merge with discovery results.
        /// </summary>
        private List<MGRecord> GetManagmentGroupRecordsFromNodes()
        {
            List<MGRecord> pMGRecordsOut = new List<MGRecord>();

            lock (m_lockNodeList)
            {
                foreach(ManagementGroupResultNode pNode in ResultNodes)
                {
                    MGRecord pRecord = pNode.GetRecord();
                    if (pRecord.IsDefaultCredentials())
                        continue;

                    pMGRecordsOut.Add(new MGRecord(pRecord));
                }
            }
            return pMGRecordsOut;
        }

        /// <summary>
        /// Only reachable through the Properties action, which exists only while exactly one row is
        /// selected.
        /// </summary>
        private void ShowPropertiesDialogForSelectedNode()
        {
            // Default credentials are also put into node collection
            // We need to make decision whether single or default credentials are edited..
            ManagementGroupResultNode ourResultNode = (ManagementGroupResultNode)SelectedNodes[0];
            MGRecord pMGRecord = ourResultNode.GetRecord();
            if (pMGRecord == null)
                return;

            // Default credentials use their own dialog; every other row gets the group properties
            // dialog.
            if(pMGRecord.IsDefaultCredentials())
            {
                ShowDefaultPropertiesDialog();
                return;
            }

            ShowManagementGroupPropertiesDialog(ourResultNode);
        }// end ShowPropertiesDialogForSelectedNode..

        /// <summary>
        /// Edits the selected row's record in the group properties dialog. On OK the record is
        /// saved only if its test succeeded, but the row is updated either way, so an untested
        /// change is shown without being stored.
        /// </summary>
        private void ShowManagementGroupPropertiesDialog(ManagementGroupResultNode pNode)
        {
            try
            {
                MGRecord pDefaultRecord;
                ManagementGroupResultNode pDefaultNode;
                GetDefaultRecord(out pDefaultRecord, out pDefaultNode);

                ManagementGroupResultNode ourResultNode = (ManagementGroupResultNode)SelectedNodes[0];
                MGRecord pMGRecordClone = ourResultNode.GetRecord();
                ManagementGroupResultNode pOrigNode = ourResultNode;

                PopupDlg_MGProperties dlgMgGroupProperties = new PopupDlg_MGProperties();
                dlgMgGroupProperties.LoadRecord(pMGRecordClone);

                DialogResult result = SnapIn.Console.ShowDialog(dlgMgGroupProperties);
                if (result == DialogResult.OK)
                {
                    if (pMGRecordClone.IsTestedSuccessfully())
                    {
                        pMGRecordClone.Save();
                    }
                    pOrigNode.Update(pMGRecordClone);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        } //end ShowManagementGroupPropertiesDialog..

        /// <summary>
        /// Opens the group dialog without a record and on OK takes the record the dialog built in
        /// m_pMGRec. Only a tested record is saved, while the row is added or refreshed by name
        /// regardless.
        /// </summary>
        public void ShowNewManagementGroupDialog()
        {
            try
            {
                MGRecord pDefaultRecord;
                GetDefaultRecord(out pDefaultRecord);

                PopupDlg_MGProperties dlgMgGroupProperties = new PopupDlg_MGProperties();
                dlgMgGroupProperties.LoadRecord(null); // new management records do not need to contain default cedentials

                DialogResult result = SnapIn.Console.ShowDialog(dlgMgGroupProperties);
                if (result == DialogResult.OK)
                {
                    MGRecord pMGRecordClone = dlgMgGroupProperties.m_pMGRec;
                    if (pMGRecordClone.IsTestedSuccessfully())
                    {
                        pMGRecordClone.Save();
                    }
                    AddToNodeCollection(pMGRecordClone); // even if not tested, add it anyway
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

        } //end ShowNewManagementGroupDialog..

        /// <summary>
        /// Edits the default credentials, starting from a fresh record flagged as default when no
        /// default row exists. On OK the record is saved with no test check, then the existing row
        /// is updated or a new row is added, which AddToNodeCollection places first.
        /// </summary>
        public void ShowDefaultPropertiesDialog()
        {
            try
            {
                MGRecord pDefaultRecord = null;

                // editing:
                ManagementGroupResultNode pDefaultNode;
                GetDefaultRecord(out pDefaultRecord, out pDefaultNode);


                if (pDefaultRecord == null)
                {
                    pDefaultRecord = new MGRecord();
                    pDefaultRecord.SetIsDefaultCredentials();
                }
                
                // show default only, no properties.. dont worry, no "update" method then..
                PopupDlg_DefaultCredentials dlgDefault = new PopupDlg_DefaultCredentials();
                dlgDefault.LoadRecord(pDefaultRecord);

                DialogResult result = SnapIn.Console.ShowDialog(dlgDefault);
                if (result == DialogResult.OK)
                {
                    pDefaultRecord.Save();

                    if (pDefaultNode != null)
                    {
                        pDefaultNode.Update(pDefaultRecord);
                    }
                    else
                    {
                        AddToNodeCollection(pDefaultRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }   // end ShowDefaultPropertiesDialog..

        /// <summary>
        /// Only shows the dialog; its result is not used, and a failure is reported in an error
        /// box.
        /// </summary>
        public void ShowStoreVirtualPreferencesDialog()
        {
            try
            {

                PopupDlg_StoreVirtualPreferences dlgPreferences = new PopupDlg_StoreVirtualPreferences();

                SnapIn.Console.ShowDialog(dlgPreferences);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }   // end ShowStoreVirtualPreferencesDialog..


        /// <summary>
        /// Only shows the dialog; its result is not used, and a failure is reported in an error
        /// box.
        /// </summary>
        public void ShowVMWareIntegrationOptionsDialog()
        {
            try
            {

                PopupDlg_VMWarePreferences dlgPreferences = new PopupDlg_VMWarePreferences();

                SnapIn.Console.ShowDialog(dlgPreferences);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }   // end ShowVMWareIntegrationOptionsDialog..

        /// <summary>
        /// Runs discovery unless the shared cache is already loaded, merges the discovered groups
        /// with the existing rows and opens the credential wizard. MasterScopeNode passes a
        /// cancelable status, which is polled while discovery runs.
        /// </summary>
        public void ShowManagementGroupWizard(SyncStatus status)
        {
            Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - Enter");
            try
            {
                // When the background loop has already discovered groups, no warning is shown and
                // its results are reused.
                if (!m_pGS.IsDiscoverCacheLoaded())  // process discover, only if not performed by the background thread yest..
                {
                    Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - Starting discovery part");

                    MessageBoxParameters paramsWizardStart = new MessageBoxParameters();
                    paramsWizardStart.Buttons = MessageBoxButtons.OKCancel;
                    paramsWizardStart.Icon = MessageBoxIcon.Exclamation;
                    paramsWizardStart.Caption = LocalizedStrings.Wizard;
                    paramsWizardStart.Text = LocalizedStrings.SubnetOnly + "\n" + LocalizedStrings.WizardLongTimeWarning;

                    // Cancel ends the wizard before any discovery starts.
                    if (this.SnapIn.Console.ShowDialog(paramsWizardStart) == DialogResult.Cancel)
                    {
                        return;
                    }

                    // Both events are reset so a signal left over from an earlier run cannot end
                    // the wait below early.
                    m_pEventWizardThreadDiscoverStarted.Reset();
                    m_pEventWizardThreadDiscoverFinished.Reset();

                    Thread threadWizard = new Thread(new ThreadStart(this.WizardWorkerThreadGatherMGs));
                    // background thread does not block user from closing the console window..
                    threadWizard.IsBackground = true;
                    threadWizard.Name = "Discovery worker thread";
                    threadWizard.Start();

                    // launching the wizard may take a bit, limit cursor change to this part only..
                    Cursor savePreviousCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - waiting for credentials wizard discovery thread to start...");
                    // wait while the discovery thread starts, time out, inform user..
                    int nMSTimeout = 5000;
                    // Waits at most 5000 ms for the worker to signal that it is running; on
                    // timeout the wizard just returns.
                    bool bDiscoveryThreadStarted = m_pEventWizardThreadDiscoverStarted.WaitOne(nMSTimeout); // wait for the startup event
                    if (!bDiscoveryThreadStarted)
                    {
                        Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard -Unable to start the discovery thread for the wizard - timeout(ms): " + nMSTimeout.ToString());
                        return;
                    }
                    Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - waiting for credentials wizard discovery thread to finish...");
                    // Polls every 1500 ms so a cancel in the MMC status is noticed; cancelling
                    // aborts the discovery thread and leaves the wizard.
                    while (threadWizard.IsAlive)
                    {
                        Thread.Sleep(1500);
                        if (status.IsCancelSignaled)
                        {
                            Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - user cancelled");
                            threadWizard.Abort();
                            break;
                        }
                    }
                    Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - wizard discovery thread has finished");
                    Cursor.Current = savePreviousCursor;
                    if (status.IsCancelSignaled)
                        return; // wizard aborted by user
                } // no discovery cache loaded yet (i.e. not discovered by the background thread)

                // whatever is discoverd, get the management groups..
                List<DiscoveredManagementGroup> pMGsFound = m_pGS.GetDiscoveredMGs();
                Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - number of discovered MGs: " + pMGsFound.Count.ToString());
                // If neither this run nor the background cache found any group, the wizard ends
                // with a notice.
                if (pMGsFound.Count == 0)
                {
                    MessageBox.Show(LocalizedStrings.ErrorMsg_FailedToDiscoverManagementGroups, LocalizedStrings.Wizard, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Existing rows come first: a discovered group whose name matches keeps that
                // record with its stored credentials, and only unmatched names are added with two
                // empty strings and the discovered IP list. Rows A and B with B and C discovered
                // give A, B, C, where C is new.
                List<MGRecord> pMGRecordsAsChecked = GetManagmentGroupRecordsFromNodes();
                // discovery gives list of sting IP addresses (inet_ntoa(). Pass this list to the wizard as is..
                foreach (DiscoveredManagementGroup pDiscovMG in pMGsFound)
                {
                    MGRecord pMgrFound = null;
                    foreach(MGRecord pMgrChecked in pMGRecordsAsChecked)
                    {
                        if (pMgrChecked.MGName.Equals(pDiscovMG.m_strMGName))
                        {
                            pMgrFound = pMgrChecked;
                            break;
                        }
                    }
                    if (pMgrFound == null)
                    {
                        pMgrFound = new MGRecord();
                        pMgrFound.Initialize(pDiscovMG.m_strMGName, "", "", pDiscovMG.m_mgIPList);
                        pMGRecordsAsChecked.Add(pMgrFound);
                    }
                }
                Log.LogMessage("ManagementGroupListView::ShowManagementGroupWizard - activating wizard");

                PopupDlg_CredentialWizard pPopup = new PopupDlg_CredentialWizard();

                pPopup.Initialize(pMGRecordsAsChecked); // pass management groups both discoverd and stores in the cache(e.g from BK)

                DialogResult result = SnapIn.Console.ShowDialog(pPopup);

                if (result == DialogResult.OK)
                {
                    // The wizard returns its own list; only records it tested successfully are
                    // saved and added, and AddToNodeCollection refreshes rows that already exist
                    // by name.
                    pMGRecordsAsChecked = pPopup.GetProcessedRecords();

                    foreach (MGRecord pRecord in pMGRecordsAsChecked)
                    {
                        if (pRecord.IsTestedSuccessfully())
                        {
                            pRecord.Save();
                            AddToNodeCollection(pRecord);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and also written to the log.
                ShowError(ex.Message);
                Log.LogError(ex);
            }

        } // end of  WizardCredentialTest..


        /// <summary>
        /// Discovery worker for the wizard. The started event is set before DiscoverMGs so the UI
        /// stops waiting as soon as the thread runs, not when discovery ends. A
        /// ThreadAbortException from a user cancel is not logged, and the runtime raises it again
        /// after the catch block, so the final log line and the finished event are then skipped.
        /// </summary>
        void WizardWorkerThreadGatherMGs()
        {
            try
            {
                Log.LogMessage("ManagementGroupListView::WizardWorkerThreadGatherMGs - started...");
                m_pEventWizardThreadDiscoverStarted.Set(); //signal start started here..
                m_pGS.DiscoverMGs();
            }
            catch (Exception e)
            {
                if ((e as ThreadAbortException) == null)
                {
                    Log.LogError("ManagementGroupListView::WizardWorkerThreadGatherMGs - Exception in wizard discovering MGs", e);
                }
            }

            Log.LogMessage("ManagementGroupListView::WizardWorkerThreadGatherMGs - background thread discover finished");
            m_pEventWizardThreadDiscoverFinished.Set();
        }
    } //end class ManagementGroupListView..
}
