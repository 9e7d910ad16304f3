/*
 * Runs one snapshot pass across the virtualization server and the storage cluster, with every step
 * sharing the state held in m_viClient, m_stores and m_vmSnapshots. VcsConnect must run first so
 * that m_viClient is logged in. InspectDatastores then fills m_stores by pairing cluster LUNs seen
 * by each host with the VMFS datastores on them, and GetSnapshotVolumeInfo selects the stores the
 * caller named and swaps in the cluster's gossip addresses. SnapshotVms fans out one pool thread
 * per matching machine and keeps the snapshot references, SnapshotSaniq sends one createSnapshot
 * command through the native executeStdWOutput call, and DeleteVMSnapshots removes the machine
 * snapshots again. Every cluster command is XML with one login element per target address,
 * carrying the credentials from SetMgCredentials.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Diagnostics;
using System.Threading;
using EVLATRO.Vim;
using EVLATROTools;

namespace MelroRio
{
    /// <summary>
    /// Holds the state of one session. m_stores only grows, so a second InspectDatastores call on
    /// the same instance appends to the stores found by the first, and every method that walks
    /// m_stores sees both sets.
    /// </summary>
    public class ViSnapshot : IDisposable
    {
        /// <summary>
        /// Per-machine facts copied from the machine's view in EnumerateVolumeVMs. The three
        /// capability flags and template decide in SnapshotVM.Create whether a snapshot is
        /// attempted and with which options, and strName is the key SnapshotVms uses to match
        /// server machines to stores.
        /// </summary>
        private class VmInfo
        {
            internal string strOs;
            internal string strName;
            internal string strState;
            internal bool memorySnapshotsSupported;
            internal bool quiescedSnapshotsSupported;
            internal bool snapshotOperationsSupported;
            internal bool template;
            /// <summary>
            /// Copied from the owning volume rather than read from the machine, so it names the
            /// host on which that LUN key was first seen; it ends up in the snapshot name and
            /// description.
            /// </summary>
            internal string m_strESXHostName;
        }

        /// <summary>
        /// One cluster LUN as seen from a host. Discovery fills strLunKey, strEvlatroSerial,
        /// strEsxVolume and at most one target address; snapThis, snapshot, description and
        /// strEvlatroName stay unset until GetSnapshotVolumeInfo matches a caller's spec to this
        /// volume.
        /// </summary>
        private class VolumeInfo
        {
            /// <summary>
            /// Empty during discovery, so discovery log lines print it blank; GetSnapshotVolumeInfo
            /// sets it to the volume name from the caller's spec, and SnapshotSaniq sends that as
            /// volumename.
            /// </summary>
            internal string strEvlatroName;
            internal string strEvlatroSerial;
            /// <summary>
            /// Canonical LUN name on the host; EnumerateVolumeVMs compares it with a datastore
            /// extent's disk name to pair volume and datastore.
            /// </summary>
            internal string strEsxVolume;
            /// <summary>
            /// Holds at most the one address found by FindLunIp after discovery;
            /// GetSnapshotVolumeInfo may replace the whole list with the gossip list. Each entry
            /// becomes its own login element in every cluster command for this volume.
            /// </summary>
            internal List<string> strTargetIp;
            /// <summary>
            /// Host LUN key, used to skip repeated paths in discovery, to locate the LUN in the
            /// SCSI topology, and handed out through GetVolumeInfoXml.
            /// </summary>
            internal string strLunKey;
            /// <summary>
            /// Selection flag: only volumes with snapThis true take part in SnapshotVms,
            /// SnapshotSaniq and SetSnapshotManagedFlag, and GetSnapshotVolumeInfo sends its
            /// queries only through stores where it is still false.
            /// </summary>
            internal bool snapThis;
            /// <summary>
            /// Cluster snapshot name from the caller's spec; createSnapshot and modifySnapshot both
            /// refer to the snapshot by this value.
            /// </summary>
            internal string snapshot;
            internal string description;
            internal string m_strESXHostName;

            internal VolumeInfo()
            {
                // Starting unselected with an empty, non-null address list lets discovery add an
                // address and lets the command builders loop over the list without a null check.
                snapThis = false;
                strTargetIp = new List<string>();
            }
        }

        /// <summary>
        /// Pairs one VMFS datastore with the volume under its first extent. vms stays null when
        /// InspectDatastores ran with searchDepth 1 or less or the datastore listed no machines,
        /// which is why every reader checks it.
        /// </summary>
        private class StoreInfo
        {
            internal string strName;
            internal List<VmInfo> vms;
            internal VolumeInfo vol;
            /// <summary>
            /// Number of extents of the datastore; only the first extent is matched to a volume, so
            /// GetSnapshotVolumeInfo refuses any selected store whose count is not exactly 1.
            /// </summary>
            internal int numPartitions;
        }

        /// <summary>
        /// Pool-thread entry points. Each takes a VmSnapData as its state object, reports progress
        /// and outcome through that object's fields, and sets threadDone in finally, so an
        /// exception inside does not leave the waiting caller blocked.
        /// </summary>
        private class SnapshotVM
        {
            /// <summary>
            /// Creates one machine snapshot and polls the task every 250 ms until it leaves the
            /// queued and running states. error ends as 0 on success or when snapshots are not
            /// supported, and as VmSnapCommandFailed on task failure or any exception. snapshot is
            /// kept whenever the task result holds a reference, even on failure, so SnapshotVms can
            /// still hand it to DeleteVMSnapshots.
            /// </summary>
            public static void Create(Object state)
            {
                MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM::Create - enter");
                VmSnapData data = (VmSnapData)state;
                try
                {
                    // Registry test switch: when set, every machine snapshot is thrown into the
                    // catch below, which exercises the failure path with VmSnapCommandFailed.
                    if(EVLATRORegistry.AASM_GetVMBlowCommitTestFlag()) 
                    {
                        string errorString = "MelroRio.ViSnapshot.SnapshotVM::Create - making snapshot " + data.snapshotName +
                                       "for VM " + data.vm.Config.Name + " to fail! Tada.";
                        MelroRioLog.LogError(errorString);
                        throw new Exception("VmDebugExceedCommit.");
                    }
                    // Templates and machines without snapshot support are skipped rather than
                    // failed: the else branch reports error 0 with no snapshot reference, so they
                    // do not count against SnapshotVms' result.
                    if (data.vmInfo.snapshotOperationsSupported && data.vmInfo.template == false)
                    {
                        // Each option needs both the machine capability and the matching registry
                        // setting; for example a machine that supports quiescing while quiescing
                        // is disabled in the registry is snapped with quiesce false.
                        bool quiesce = data.vmInfo.quiescedSnapshotsSupported ? EVLATRORegistry.AASM_IsQuiesceGuestOSEnabled() : false;
                        bool includeMemory = data.vmInfo.memorySnapshotsSupported ? EVLATRORegistry.AASM_IsMemorySnapshotsEnabled() : false;

                        MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM::Create - snapshot: " + data.snapshotName + 
                            "\n\tVM: " + data.vm.Config.Name + 
                            "\n\tquiesce supported:" + data.vmInfo.quiescedSnapshotsSupported +
                            "\n\tmemory supported:" + data.vmInfo.memorySnapshotsSupported +
                            "\n\tquiesce: " + quiesce.ToString() + 
                            "\n\tmemory snap: " + includeMemory.ToString() + 
                            "\n\tDescription: " + data.description);

                        ManagedObjectReference mor = data.vm.CreateSnapshot_Task(data.snapshotName, data.description, includeMemory, quiesce);
                        if (mor == null)
                        {
                            MelroRioLog.LogError("MelroRio.ViSnapshot.SnapshotVM::Create - failed call to CreateSnapshot_Task - mor is null");
                            throw new Exception();
                        }
                        // The loop fetches the task view again on every pass and reads the state
                        // and Progress only from the newest copy; Progress feeds percentComplete,
                        // which SnapshotVms reads during its timed waits.
                        Task task = (Task)data.viClient.GetView(mor, null);
                        while (task.Info.State == TaskInfoState.running || task.Info.State == TaskInfoState.queued)
                        {
                            task = (Task)data.viClient.GetView(mor, null);
                            data.percentComplete = task.Info.Progress.Value;
                            Thread.Sleep(250);
                        }
                        // Forced to 100 once the task ends, whatever the outcome, so the caller's
                        // partial estimate reaches this item's full share.
                        data.percentComplete = 100;
                        if (task.Info.State != TaskInfoState.success)
                        {
                            data.error.Set((uint)MelroRioErrorCode.VmSnapCommandFailed, string.Format(MelroRio.VIResources.VmSnapFailed, data.vm.Config.Name, task.Info.Error.LocalizedMessage));
                            MelroRioLog.LogError("MelroRio.ViSnapshot.SnapshotVM - Create failed snapshot " + data.snapshotName + " for VM " + data.vm.Config.Name + ": " + task.Info.Error.LocalizedMessage);
                            // A failed task may still have produced a snapshot; keeping its
                            // reference lets SnapshotVms collect it into m_vmSnapshots so
                            // DeleteVMSnapshots removes it too.
                            if (task.Info.Result is ManagedObjectReference)
                            {
                                if (task.Info.Result != null)
                                {
                                    data.snapshot = (ManagedObjectReference)task.Info.Result;
                                    MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM - Create failed snapshot but the snapshot was created");
                                }
                            }
                        }
                        else
                        {
                            data.snapshot = (ManagedObjectReference)task.Info.Result;
                            data.error.Set((uint)MelroRioErrorCode.Success);
                            MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM::Create - succeeded snapshot " + data.snapshotName + " for VM " + data.vm.Config.Name);
                        }
                    }
                    else
                    {
                        data.snapshot = null;
                        data.error.Set((uint)MelroRioErrorCode.Success);
                        MelroRioLog.LogError("MelroRio.ViSnapshot.SnapshotVM::Create - snapshot " + data.snapshotName + " for VM " + data.vm.Config.Name + " is not created, the functionality is not supported");
                    }
                }
                catch (Exception ex)
                {
                    // Reached by any exception, including the test switch, a null task reference
                    // and a failure while polling; snapshot keeps whatever it held, which is null
                    // unless the task result was already stored.
                    data.error.Set((uint)MelroRioErrorCode.VmSnapCommandFailed);
                    MelroRioLog.LogException("MelroRio.ViSnapshot.SnapshotVM::Create - Exception snapshot " + data.snapshotName + " for VM " + data.vm.Config.Name, ex);
                }
                finally
                {
                    data.threadDone.Set();
                }
                MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM::Create - leave");
            }

            /// <summary>
            /// Removes the snapshot named by data.snapshot, passing true for all three
            /// RemoveSnapshot_Task flags, and polls the task like Create. The final task state is
            /// not read and error is left untouched, so a failed removal shows only in the log.
            /// </summary>
            public static void Delete(Object state)
            {
                MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM::Delete - enter");
                VmSnapData data = (VmSnapData)state;

                try
                {
                    VirtualMachineSnapshot mo = (VirtualMachineSnapshot)data.viClient.GetView(data.snapshot, null);

                    ManagedObjectReference mor = mo.RemoveSnapshot_Task(true, true, true);
                    Task task = (Task)data.viClient.GetView(mor, null);
                    while (task.Info.State == TaskInfoState.running || task.Info.State == TaskInfoState.queued)
                    {
                        task = (Task)data.viClient.GetView(mor, null);
                        data.percentComplete = task.Info.Progress.Value;
                        Thread.Sleep(250);
                    }
                    data.percentComplete = 100;
                }
                catch (Exception ex)
                {
                    MelroRioLog.LogException("MelroRio.ViSnapshot.SnapshotVM::Delete - Exception", ex);
                }
                finally
                {
                    data.threadDone.Set();
                }
                MelroRioLog.LogMessage("MelroRio.ViSnapshot.SnapshotVM::Delete - leave");
            }
        }

        /// <summary>
        /// Work item shared by the queuing thread and one pool thread. The inputs are read-only
        /// properties fixed in the constructor; error, threadDone, snapshot and percentComplete are
        /// fields the pool thread writes and the waiter reads during or after the wait. Close must
        /// only run after threadDone has been set.
        /// </summary>
        private class VmSnapData
        {
            public VimClient viClient
            {
                get { return _viClient; }
            }
            public VirtualMachine vm
            {
                get { return _vm; }
            }
            public string description
            {
                get { return _description; }
            }
            public string snapshotName
            {
                get { return _snapshotName; }
            }

            public ViSnapshot.VmInfo vmInfo
            {
                get { return _vmInfo; }
            }

            public MelroRioError error;
            /// <summary>
            /// Created unsignalled; the pool thread sets it once in finally, and the waiters pass
            /// these events to WaitHandle.WaitAll.
            /// </summary>
            public ManualResetEvent threadDone;
            public ManagedObjectReference snapshot;
            /// <summary>
            /// Runs from 0 to 100: copied from the task's Progress while polling and forced to 100
            /// when the task ends.
            /// </summary>
            public int percentComplete;
            
            /// <summary>
            /// Releases the event; SnapshotVms and DeleteVMSnapshots call it only after all their
            /// waits have returned.
            /// </summary>
            public void Close()
            {
                threadDone.Close();
            }

            private VimClient _viClient;
            private VirtualMachine _vm;
            private string _description;
            private string _snapshotName;
            private VmInfo _vmInfo;

            /// <summary>
            /// DeleteVMSnapshots passes null for the machine and its info and empty names, so such
            /// an item suits only Delete; Create reads vm.Config and vmInfo.
            /// </summary>
            public VmSnapData(VimClient viClientIn, VirtualMachine vmIn, string descriptionIn, string snapshotNameIn, VmInfo vmInfoIn)
            {
                _viClient = viClientIn;
                _vm = vmIn;
                _description = descriptionIn;
                _snapshotName = snapshotNameIn;
                _vmInfo = vmInfoIn;
                error = new MelroRioError();
                threadDone = new ManualResetEvent(false);
                snapshot = null;
                percentComplete = 0;
            }
        }

        public ViSnapshot()
        {
            MelroRioLog.LogMessage("ViSnapshot object created");
        }

        /// <summary>
        /// Only logs: it neither logs out nor touches m_viClient, so VcsDisconnect has to be called
        /// on its own.
        /// </summary>
        public void Dispose()
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot object dispose");
        }

        /// <summary>
        /// Stores the cluster credentials placed in every login element. login is not sent as a
        /// credential; FindLunIp returns it as the target address of Fibre Channel LUNs, so it must
        /// be set before InspectDatastores for those LUNs to be kept when findTarget is true.
        /// </summary>
        public void SetMgCredentials(string login, string username, string password)
        {
            m_mgLogin = login;
            m_mgUsername = username;
            m_mgPassword = password;
        }

        /// <summary>
        /// Native call that runs one XML command and returns the reply through outputPtr. Every
        /// caller reads the reply with Marshal.PtrToStringUni and frees it with
        /// Marshal.FreeCoTaskMem, so the buffer has to be task memory holding a UTF-16 string; the
        /// int return value is not read anywhere.
        /// </summary>
        [DllImport("Gauche.dll")]
        private static extern int executeStdWOutput([MarshalAs(UnmanagedType.LPWStr)] string strInput,
            out IntPtr outputPtr);

        /// <summary>
        /// Event log source used by SetSnapshotManagedFlag, registered under the Application log
        /// the first time it is missing.
        /// </summary>
        internal const string m_strEventSource = "IXVEVO StoreVirtual VMWare Snapshot Integration";

        /// <summary>
        /// Prefix of every schedule name sent with createSnapshot; SnapshotSaniq appends the
        /// caller's schedule text to it.
        /// </summary>
        private const string m_strScheduleGuid = "EVLATRO_VM_F4185396-3486-476a-A20E-ACA665AE9CE1";

        private string m_mgLogin;
        private string m_mgUsername;
        private string m_mgPassword;

        /// <summary>
        /// Connects to the management server on the local machine over HTTPS at the registry port,
        /// then logs in with cached credentials when present, otherwise through LegacyLogin.
        /// Returns Success only after a login. A null session from the cached login returns
        /// GenericInternalError, a failed LegacyLogin returns VCenterLogInFailure, and any
        /// exception, including a failed connect, is logged and returns GenericInternalError.
        /// m_bIsLoggedIn records the outcome for VcsDisconnect.
        /// </summary>
        public uint VcsConnect()
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::VcsConnect enter");
            // Default result kept when the cached login returns no session or an exception
            // escapes.
            uint err = (uint) MelroRioErrorCode.GenericInternalError;

            try
            {
                // Create the VimClient
                try
                {
                    //Create a new client object with trace loging configured
                    m_viClient = new EVLATRO.Vim.VimClient(MelroRioLog.m_dbgLogger);
                    MelroRioLog.LogMessage("VcsConnect - Created VimClient object.");

                    // Connect to server
                    ushort vcPort = (ushort)EVLATRORegistry.AASM_GetVCenterPort();
                    MelroRioLog.LogMessage("Connecting to VC Server on port: " + vcPort.ToString());
                    // The address is the local machine every time; only the port comes from the
                    // registry.
                    m_viClient.Connect("127.0.0.1", CommunicationProtocol.Https, vcPort);
                    MelroRioLog.LogMessage("VcsConnect - Connected to server on port: " + vcPort.ToString());
                }
                catch (System.Exception ex)
                {
                    MelroRioLog.LogMessage("VcsConnect - failed to connect to server - are you using the right port?");
                    throw ex;
                }
                
                // Get username and password from credential cache
                string strUsername = "";
                string strPassword = "";
                // The out values are used only when br is true; otherwise the SSPI path logs in
                // without them.
                bool br = EVLATRORegistry.AASM_GetVMwareCredentials(out strUsername, out strPassword);
                if (br == true)
                {
                    MelroRioLog.LogMessage("VcsConnect - successfully retrieved username and password from credential cache - using these cached values to login to vCenter");
                    UserSession us = m_viClient.Login(strUsername, strPassword);
                    if (us != null)
                    {
                        err = (uint) MelroRioErrorCode.Success;
                        m_bIsLoggedIn = true;
                    }
                    else
                    {
                        MelroRioLog.LogMessage("VcsConnect - login failed with cached credentials");
                    }
                }
                else
                {
                    MelroRioLog.LogMessage("VcsConnect - failed to retrieved username and password from credential cache - using the service credentials to login to vCenter");
                    if (LegacyLogin() == true)
                    {
                        err = (uint)MelroRioErrorCode.Success;
                        m_bIsLoggedIn = true;
                    }
                    else
                    {
                        err = (uint)MelroRioErrorCode.VCenterLogInFailure;
                    }
                }
            }
            catch (System.Exception e)
            {
                MelroRioLog.LogException("MelroRio.ViSnapshot::VcsConnect - exception", e);
            }
            MelroRioLog.LogMessage("VcsConnect leave - result: " + (m_bIsLoggedIn ? "Success" : "Failure"));
            return err;

        }

        /// <summary>
        /// Runs the SSPI token exchange: each round makes a client token from the last server
        /// token, null in the first round, and sends it as Base64 with LoginBySSPI. An
        /// SSPIChallenge fault supplies the next server token and the loop goes round again; a
        /// successful call sets retVal, and any other fault or exception ends with false.
        /// </summary>
        private bool LegacyLogin()
        {
            bool retVal = false;
            try
            {
                SessionManager sessionMgr = new SessionManager(m_viClient, m_viClient.ServiceContent.SessionManager);
                MelroRioLog.LogMessage("LegacyLogin - Got SessionManager.");

                using (SSPIHelper sspi = new SSPIHelper())
                {
                    byte[] clientToken = null;
                    byte[] serverToken = null;
                    bool moreWork = true;
                    bool loggedIn = true;
                    MelroRioLog.LogMessage("LegacyLogin - Logging into to the server");
                    while (moreWork || loggedIn)
                    {
                        // 1st LoginBySSPI call must pass null Token
                        sspi.InitializeClient(out clientToken, serverToken, out moreWork);
                        // LoginBySSPI takes the token as Base64 text, and the challenge comes back
                        // the same way and is decoded before the next round.
                        string base64Token = Convert.ToBase64String(clientToken);

                        try
                        {
                            sessionMgr.LoginBySSPI(base64Token, "en");
                            loggedIn = false;
                            retVal = true;
                            MelroRioLog.LogMessage("LegacyLogin - Logged in to VC Server successfully.");
                        }
                        catch (VimException ex)
                        {
                            MelroRioLog.LogException("LegacyLogin - exception(LoginBySSPI)", ex);
                            if (ex.MethodFault is SSPIChallenge)
                            {
                                MelroRioLog.LogMessage("LegacyLogin - switching server token and retrying...");
                                // The decoded challenge becomes serverToken, which the next
                                // InitializeClient call answers.
                                serverToken = Convert.FromBase64String(((SSPIChallenge)ex.MethodFault).Base64Token);
                                continue;
                            }
                            else
                            {
                                MelroRioLog.LogMessage("LegacyLogin - failed the SSPI login");
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                MelroRioLog.LogException("MelroRio.ViSnapshot::LegacyLogin - exception", e);
            }

            return retVal;
        }

        /// <summary>
        /// Logs out only when VcsConnect recorded a login, and clears the flag even if Logout
        /// throws, so a second call does nothing.
        /// </summary>
        public void VcsDisconnect()
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot.VcsDisconnect enter");
            // Logout
            try
            {
                if (m_bIsLoggedIn == true)
                {
                    m_viClient.Logout();
                    MelroRioLog.LogMessage("Logged out");
                }
            }
            catch (System.Exception ex)
            {
                MelroRioLog.LogException("MelroRio.ViSnapshot::VcsDisconnect - exception", ex);
            }
            m_bIsLoggedIn = false;
            MelroRioLog.LogMessage("VcsDisconnect leave");
        }

        /// <summary>
        /// Builds the machine snapshot name from a fixed prefix, the machine name, the host name
        /// and the support-log timestamp without its last four characters, then cuts the whole
        /// string to 80 characters.
        /// </summary>
        private string CreateVMSnapshotName(VmInfo pVMI)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::CreateVMSnapshotName - enter");
            // Build up a snapshot name
            string strDate = EVLATRORegistry.CreateStandardFormatSupportLogTimeStamp();
            // We need to remove miliseconds
            strDate = strDate.Substring(0, strDate.Length - 4); // Drop miliseconds
            // The fixed parts are 16 characters before the machine name, 14 between machine and
            // host, and 1 before the date. A 40-character machine name on a 20-character host
            // reaches 91 characters before the date, so the cut at 80 keeps only 10 characters of
            // the host name and drops the timestamp entirely.
            string backupName = "SANiQ_AASM Snap " + pVMI.strName + " on ESX Host: " + pVMI.m_strESXHostName + "_" + strDate;
            if (backupName.Length > 80)
            {
                backupName = backupName.Substring(0, 80);
            }
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::CreateVMSnapshotName - leave - snapshot name:" + backupName);
            return backupName;
        }

        /// <summary>
        /// Queues one SnapshotVM.Create per server machine whose name is listed in a selected
        /// store, then waits in chunks of at most 64 events and moves percentComplete across
        /// percentRange as threads finish. Snapshot references go to m_vmSnapshots for
        /// DeleteVMSnapshots, and each failing item adds its description to
        /// accumulatedErrorDescription. Returns true when no item reported an error, including when
        /// nothing was queued. A machine listed in two selected stores is snapped once per store.
        /// </summary>
        public bool SnapshotVms(ref uint percentComplete, uint percentRange, ref string accumulatedErrorDescription)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::SnapshotVms - enter");
            int accumulatedErrors = 0;
            // One snapshot for all requested VMs in the datastore
            const int mc_maxNumWaitHandles = 64;    // WaitHandle.WaitAll CAN do max of 64 handles

            // Assign to local var vms for performance
            IList<EntityViewBase> vms = m_viClient.FindEntityViews(typeof(EVLATRO.Vim.VirtualMachine), null, null, null);
            // A null list means the server reported no machines; success is returned because
            // nothing needs snapping.
            if (vms == null)
            {
                MelroRioLog.LogMessage("SnapshotVms no VMs to snap, at all!");
                return true;
            }

            List<VmSnapData> vmSnapDataList = new List<VmSnapData>();

            foreach (StoreInfo store in m_stores)
            {
                // Only stores selected by GetSnapshotVolumeInfo are considered; with none selected
                // nothing is queued and the method returns true below.
                if (store.vol.snapThis == true)
                {
                    MelroRioLog.LogMessage("SnapshotVms for volume " + store.vol.strEvlatroName);

                    foreach (EntityViewBase entityView in vms)
                    {
                        EVLATRO.Vim.VirtualMachine vm = (EVLATRO.Vim.VirtualMachine)entityView;
                        if (vm != null && vm.Config != null && store.vms != null) // Check without Status first !
                        {
                            foreach (VmInfo VMI in store.vms)
                            {
                                if (VMI.strName == vm.Config.Name)
                                {
                                    string snapshotName = CreateVMSnapshotName(VMI);

                                    // The spec description followed by host and cluster volume
                                    // name, for example a spec description of Nightly on hostA and
                                    // volume VolA gives "Nightly. ESX Host: hostA Datastore:
                                    // VolA".
                                    string description = store.vol.description + ". ESX Host: " + VMI.m_strESXHostName  +  
                                        " Datastore: " + store.vol.strEvlatroName;

                                    // Constructors are not thread safe and must be created outside of the thread - the next 2 lines must be kept together
                                    vmSnapDataList.Add(new VmSnapData(m_viClient, vm, description, snapshotName, VMI));
                                    // The work starts as soon as it is queued, so earlier items
                                    // may already be polling their tasks while the loop is still
                                    // creating later ones.
                                    ThreadPool.QueueUserWorkItem(new WaitCallback(SnapshotVM.Create), vmSnapDataList[vmSnapDataList.Count - 1]);
                                }
                            }
                        }
                    }
                }
            }

            // Returning here skips the reset of m_vmSnapshots, so references from an earlier call
            // on this instance stay there for DeleteVMSnapshots.
            if (vmSnapDataList.Count < 1)
            {
                MelroRioLog.LogMessage("SnapshotVms - no VMs to snap");
                return true;
            }

            MelroRioLog.LogMessage("SnapshotVms - waiting for " + vmSnapDataList.Count + " VM snapshot to complete");
            // Take array and create new generic array in place with obj for WaitHandle.WaitAny
            List<ManualResetEvent> threadDoneList = new List<ManualResetEvent>();
            // Events are gathered in the same order as vmSnapDataList, so one index range taken
            // from both lists covers the same items in each chunk.
            foreach (VmSnapData data in vmSnapDataList)
            {
                threadDoneList.Add(data.threadDone);
            }

            bool bComplete = false;
            // Each item's share of percentRange, rounded down: percentRange 50 with 3 machines
            // gives 16 each, so at most 48 is ever added and the other 2 points are not.
            uint percentIncrementPerThread = (uint)(percentRange / vmSnapDataList.Count);
            // Amount already added to percentComplete as a partial estimate for the current chunk;
            // it is subtracted before each new estimate so estimates replace each other instead of
            // piling up.
            uint oldPercentComplete = 0;
            // WaitHandle.WaitAll takes at most 64 handles, so the first chunk is the first 64
            // items or fewer, and numThreads always holds the current chunk's size.
            int numThreads = Math.Min(threadDoneList.Count, mc_maxNumWaitHandles);
            List<ManualResetEvent> threadDoneListChunk = threadDoneList.GetRange(0, numThreads);
            List<VmSnapData> vmSnapDataListChunk = vmSnapDataList.GetRange(0, numThreads);
            int nextChunkStart = numThreads;
            // Replaced on every run that queued work, so DeleteVMSnapshots later sees only the
            // snapshots from this run.
            m_vmSnapshots = new List<ManagedObjectReference>();
            // Each pass waits up to 30 seconds on the current chunk; a timeout only refreshes the
            // estimate, so the loop ends only after every queued item has signalled. Example with
            // 2 items and percentRange 40, 20 each: a timeout at progress 50 and 30 adds 10 + 6 =
            // 16; when the chunk completes, 16 is taken back and 40 added, leaving percentComplete
            // 40 above its start.
            do
            {
                // Wait for signals
                if (WaitHandle.WaitAll(threadDoneListChunk.ToArray(), 30000, false) == true)
                {
                    // Change ref variable by difference between previous in this method and previous by thread
                    percentComplete = percentComplete - oldPercentComplete + (uint)(percentIncrementPerThread * numThreads);
                    // The partial estimate was just replaced by the chunk's full share, so the
                    // next chunk starts estimating from zero.
                    oldPercentComplete = 0;
                    foreach (VmSnapData data in vmSnapDataListChunk)
                    {
                        // Collected whether or not the item reported an error, since a failed task
                        // may still have left a snapshot that needs removing.
                        if (data.snapshot != null)
                        {
                            m_vmSnapshots.Add(data.snapshot);
                        }
                        // Each failed item adds its description with a leading space, so
                        // accumulatedErrorDescription grows by one entry per failure and keeps
                        // whatever text the caller passed in.
                        if (data.error.code != (uint)MelroRioErrorCode.Success)
                        {
                            ++accumulatedErrors;
                            accumulatedErrorDescription += (" " + data.error.description);
                        }
                    }

                    // Do more threads?
                    if (nextChunkStart == threadDoneList.Count)
                    {
                        bComplete = true;
                    }
                    else
                    {
                        // Moves to the next slice of up to 64 items: 150 items are waited on as
                        // 64, 64 and 22, with nextChunkStart becoming 64, 128 and 150; the pass
                        // that finishes the last chunk finds nextChunkStart equal to the count and
                        // stops.
                        numThreads = Math.Min(threadDoneList.Count - nextChunkStart, mc_maxNumWaitHandles);
                        threadDoneListChunk = threadDoneList.GetRange(nextChunkStart, numThreads);
                        vmSnapDataListChunk = vmSnapDataList.GetRange(nextChunkStart, numThreads);
                        MelroRioLog.LogMessage("Next thread chunk");
                        nextChunkStart += numThreads;
                    }
                }
                else
                {
                    // Timeout branch: each item adds its share scaled by the progress it last
                    // reported, in integer steps, for example (16 * 37) / 100 gives 5, and the sum
                    // replaces the previous estimate.
                    uint allThreadPercent = 0;
                    foreach (VmSnapData data in vmSnapDataListChunk)
                    {
                        allThreadPercent += (uint)(percentIncrementPerThread * data.percentComplete) / 100;
                    }
                    percentComplete = percentComplete - oldPercentComplete + allThreadPercent;
                    oldPercentComplete = allThreadPercent;
                    MelroRioLog.LogMessage("SnapshotVms percent complete: " + percentComplete);
                }
            } while (bComplete == false);
            // The events are closed only here, after every chunk has completed, so no pool thread
            // is still setting one.
            foreach (VmSnapData data in vmSnapDataList)
            {
                data.Close();
            }
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::SnapshotVms - leave");
            return (accumulatedErrors == 0);
        }

        /// <summary>
        /// Queues one SnapshotVM.Delete per reference in m_vmSnapshots and blocks with no timeout
        /// until every removal has signalled, waiting on batches of 64 as they fill and then on the
        /// remainder. Nothing is returned: failures are only logged, and m_vmSnapshots keeps its
        /// references afterwards.
        /// </summary>
        public void DeleteVMSnapshots()
        {
            try
            {
                MelroRioLog.LogMessage("MelroRio.ViSnapshot::DeleteVMSnapshots - enter");
                if (this.m_vmSnapshots == null)
                {
                    MelroRioLog.LogMessage("DeleteVMSnapshots leave, no snapshots");
                    return;
                }
                List<VmSnapData> vmSnapDataList = new List<VmSnapData>();
                foreach (ManagedObjectReference snapshotMor in this.m_vmSnapshots)
                {
                    // Delete needs only the client and the snapshot reference, so the machine
                    // fields stay empty; snapshot is assigned before queuing so the pool thread
                    // reads it.
                    vmSnapDataList.Add(new VmSnapData(this.m_viClient, null, "", "", null));
                    vmSnapDataList[vmSnapDataList.Count - 1].snapshot = snapshotMor;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(SnapshotVM.Delete), vmSnapDataList[vmSnapDataList.Count - 1]);
                }
                MelroRioLog.LogMessage("MelroRio.ViSnapshot.DeleteVMSnapshots - waiting for VM snapshot to be deleted");
                // With an empty m_vmSnapshots nothing was queued and nothing is waited for.
                if (vmSnapDataList.Count > 0)
                {
                    const int mc_maxNumWaitHandles = 64;    // WaitHandle.WaitAll CAN do max of 64 handles
                    List<ManualResetEvent> threadDoneList = new List<ManualResetEvent>();
                    foreach (VmSnapData data in vmSnapDataList)
                    {
                        threadDoneList.Add(data.threadDone);
                        // Do 64 at a time (limited by WaitHandle.WaitAll)
                        if (threadDoneList.Count == mc_maxNumWaitHandles)
                        {
                            // Waits on each full batch while later removals are being queued; 130
                            // references are waited on as 64, 64 and then the last 2 after the
                            // loop.
                            WaitHandle.WaitAll(threadDoneList.ToArray());
                            threadDoneList.Clear();
                        }
                    }
                    if (threadDoneList.Count > 0)
                    {
                        // WaitHandle.WaitAll CAN do max of 64 handles
                        WaitHandle.WaitAll(threadDoneList.ToArray());
                    }
                    // Closed only after both waiting stages have returned.
                    foreach (VmSnapData data in vmSnapDataList)
                    {
                        data.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions while queuing or waiting are logged and not rethrown.
                MelroRioLog.LogException("MelroRio.ViSnapshot::DeleteVMSnapshots - Exception", ex);
            }
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::DeleteVMSnapshots - leave");
        }

        /// <summary>
        /// Sends one createSnapshot command covering every selected volume: volume names, snapshot
        /// names and descriptions are each joined with semicolons in the same store order, so entry
        /// n of each list belongs to the same volume, and every selected volume adds a login
        /// element per target address. Throws MelroRioError when the reply lacks exactly one
        /// response element or its result is not "0"; only after success, and only when
        /// vmSnapshotSucceeded is true, are the snapshots marked managed.
        /// </summary>
        public void SnapshotSaniq(char inheritAccess, string schedule, bool vmSnapshotSucceeded)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::SnapshotSaniq enter");

            // The schedule name is the fixed prefix followed directly by the caller's text with no
            // separator; a null or empty schedule leaves the prefix alone.
            string strSchedule = m_strScheduleGuid;
            if (!string.IsNullOrEmpty(schedule) && schedule.Length > 0)
            {
                strSchedule += schedule;
            }

            XmlDocument reqelem = new XmlDocument();

            // The request starts with managed set to 0; SetSnapshotManagedFlag later sends
            // modifySnapshot with managed set to 2.
            string strSaniqRequest = "<gauche version='1.0'>" +
                                        "<command method='createSnapshot' managed='0'>" +
                                        "</command>" +
                                    "</gauche>";

            reqelem.LoadXml(strSaniqRequest);

            // The root's first child is the command element; every attribute and child element
            // below is attached to it.
            XmlNode reqNodeRoot = reqelem.DocumentElement.FirstChild;

            XmlNode scheduleName = reqelem.CreateNode(XmlNodeType.Attribute, "schedulename", null);
            scheduleName.Value = strSchedule;
            reqNodeRoot.Attributes.SetNamedItem(scheduleName);
            
            // Create snapshot sub-node
            XmlNode snapNode = reqelem.CreateNode(XmlNodeType.Element, "snapshot", null);
            // The snapshot element is appended before any login element, so it stays the command's
            // first child.
            reqNodeRoot.AppendChild(snapNode);


            StringBuilder strBuffVolName = new StringBuilder();
            StringBuilder strBuffVolSnap = new StringBuilder();
            StringBuilder strBuffVolDesc = new StringBuilder();

            // Example: selected volumes VolA and VolB with snapshots SnapA and SnapB give
            // volumename "VolA;VolB" and snapshotname "SnapA;SnapB"; an unselected third volume
            // adds nothing, and with nothing selected all three attributes are empty.
            foreach(StoreInfo store in m_stores)
            {
                if(store.vol.snapThis == true)
                {
                    if(strBuffVolName.Length > 0)
                    {
                        strBuffVolName.Append(";");
                        strBuffVolSnap.Append(";");
                        strBuffVolDesc.Append(";");
                    }

                    strBuffVolName.Append(store.vol.strEvlatroName);
                    strBuffVolSnap.Append(store.vol.snapshot);
                    strBuffVolDesc.Append(store.vol.description);
                }
            }

            // Snapshot name(s)
            XmlNode snapName = reqelem.CreateNode(XmlNodeType.Attribute, "snapshotname", null);
            snapName.Value = strBuffVolSnap.ToString();
            snapNode.Attributes.SetNamedItem(snapName);

            // Volume name(s)
            XmlNode volName = reqelem.CreateNode(XmlNodeType.Attribute, "volumename", null);
            volName.Value = strBuffVolName.ToString();
            snapNode.Attributes.SetNamedItem(volName);

            // Snapshot description(s)
            XmlNode volDesc = reqelem.CreateNode(XmlNodeType.Attribute, "description", null);
            volDesc.Value = strBuffVolDesc.ToString();
            snapNode.Attributes.SetNamedItem(volDesc);

            // The single character is sent as the whole inheritaccess value.
            XmlNode volInherit = reqelem.CreateNode(XmlNodeType.Attribute, "inheritaccess", null);
            volInherit.Value = inheritAccess.ToString();
            snapNode.Attributes.SetNamedItem(volInherit);

            // Create LHNIP login sub-node: One management group could span multiple AASMs
            foreach (StoreInfo store in m_stores)
            {
                // Login elements are appended per selected volume without removing duplicates, so
                // two selected volumes with the same gossip list repeat every address in the
                // request.
                if (store.vol.snapThis == true)
                {
                    foreach (string targetIp in store.vol.strTargetIp)
                    {
                        XmlNode loginNode = reqelem.CreateNode(XmlNodeType.Element, "login", null);
                        reqNodeRoot.AppendChild(loginNode);

                        XmlNode evlatroServerNode = reqelem.CreateNode(XmlNodeType.Attribute, "nsm", null);
                        evlatroServerNode.Value = targetIp;
                        loginNode.Attributes.SetNamedItem(evlatroServerNode);

                        XmlNode usernameNode = reqelem.CreateNode(XmlNodeType.Attribute, "username", null);
                        usernameNode.Value = m_mgUsername;
                        loginNode.Attributes.SetNamedItem(usernameNode);

                        XmlNode passwordNode = reqelem.CreateNode(XmlNodeType.Attribute, "password", null);
                        passwordNode.Value = m_mgPassword;
                        loginNode.Attributes.SetNamedItem(passwordNode);
                    }
                }
            }

            string strSaniqRequest2 = reqelem.OuterXml;
            MelroRioLog.LogMessage("SnapshotSaniq execute:\r\n" + EVLATROUtils.ScrubPasswordFromGaucheText(strSaniqRequest2));
            IntPtr ptr;
            // Success is judged only from the reply XML below, not from the call's return value.
            executeStdWOutput(strSaniqRequest2, out ptr);
            string str = Marshal.PtrToStringUni(ptr);
            Marshal.FreeCoTaskMem(ptr);
            MelroRioLog.LogMessage("SnapshotSaniq output:\r\n" + str);

            // A reply that is not XML makes LoadXml throw an XmlException, which leaves the method
            // as that exception rather than as a MelroRioError, and the managed flag is not set.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(str);
            // Exactly one response element is expected anywhere below the root; zero or several
            // both count as a parse failure.
            XmlNodeList matches = doc.DocumentElement.GetElementsByTagName("response");
            if (matches.Count != 1)
            {
                throw new MelroRioError((uint)MelroRioErrorCode.SaniqCommandFailed , String.Format(VIResources.FailedToParseXML, "CreateSnapshot"));
            }
            string resultStr = matches[0].Attributes.GetNamedItem("result").Value;
            if (!resultStr.Equals("0"))
            {
                // The cluster's own description becomes the error text thrown to the caller.
                throw new MelroRioError((uint)MelroRioErrorCode.SaniqCommandFailed, matches[0].Attributes.GetNamedItem("description").Value);
            }

            // Set the managed attribute
            if(vmSnapshotSucceeded == true)
            {
                SetSnapshotManagedFlag();
            }
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::SnapshotSaniq - leave");
        }

        /// <summary>
        /// Sends one modifySnapshot command per selected volume, naming the snapshot recorded for
        /// it and carrying that volume's login elements. Each volume has its own try block, so a
        /// failure on one is logged, written to the Application event log as a warning with event
        /// id 290, and the loop continues with the next volume.
        /// </summary>
        public void SetSnapshotManagedFlag()
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::SetSnapshotManagedFlag - enter");
            foreach (StoreInfo store in m_stores)
            {
                try
                {
                    if (store.vol.snapThis == true)
                    {
                        // Set the snapshot managed flag
                        XmlDocument reqelem = new XmlDocument();

                        // A fresh request per volume, so each command carries only that volume's
                        // snapshot name and addresses.
                        string strSaniqRequest = "<gauche version='1.0'>" +
                                                    "<command method='modifySnapshot' managed='2'>" +
                                                    "</command>" +
                                                "</gauche>";
                        reqelem.LoadXml(strSaniqRequest);

                        XmlNode reqNodeRoot = reqelem.DocumentElement.FirstChild;

                        XmlNode snapshotNameNode = reqelem.CreateNode(XmlNodeType.Attribute, "snapshotName", null);
                        snapshotNameNode.Value = store.vol.snapshot;
                        reqNodeRoot.Attributes.SetNamedItem(snapshotNameNode);

                        // Create LHNIP login sub-node: One management group could span multiple AASMs
                        foreach (string targetIp in store.vol.strTargetIp)
                        {
                            XmlNode loginNode = reqelem.CreateNode(XmlNodeType.Element, "login", null);
                            reqNodeRoot.AppendChild(loginNode);

                            XmlNode evlatroServerNode = reqelem.CreateNode(XmlNodeType.Attribute, "nsm", null);
                            evlatroServerNode.Value = targetIp;
                            loginNode.Attributes.SetNamedItem(evlatroServerNode);

                            XmlNode usernameNode = reqelem.CreateNode(XmlNodeType.Attribute, "username", null);
                            usernameNode.Value = m_mgUsername;
                            loginNode.Attributes.SetNamedItem(usernameNode);

                            XmlNode passwordNode = reqelem.CreateNode(XmlNodeType.Attribute, "password", null);
                            passwordNode.Value = m_mgPassword;
                            loginNode.Attributes.SetNamedItem(passwordNode);
                        }
                        string strSaniqRequest2 = reqelem.OuterXml;
                        MelroRioLog.LogMessage("SetSnapshotManagedFlag execute " + EVLATROUtils.ScrubPasswordFromGaucheText(strSaniqRequest2));
                        IntPtr ptr2;
                        executeStdWOutput(strSaniqRequest2, out ptr2);
                        string str2 = Marshal.PtrToStringUni(ptr2);
                        Marshal.FreeCoTaskMem(ptr2);
                        MelroRioLog.LogMessage("SetSnapshotManagedFlag output " + str2);
                        XmlDocument doc2 = new XmlDocument();
                        doc2.LoadXml(str2);
                        XmlNodeList matches = doc2.DocumentElement.GetElementsByTagName("response");
                        if (matches.Count != 1)
                        {
                            throw new MelroRioError((uint)MelroRioErrorCode.SaniqCommandFailed, String.Format(VIResources.FailedToParseXML, "ModifySnapshot"));
                        }
                        string resultStr = matches[0].Attributes.GetNamedItem("result").Value;
                        if (!resultStr.Equals("0"))
                        {
                            throw new MelroRioError((uint)MelroRioErrorCode.SaniqCommandFailed, matches[0].Attributes.GetNamedItem("description").Value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MelroRioLog.LogException("MelroRio.ViSnapshot::SetSnapshotManagedFlag - exception ", ex);
                    // The source is registered the first time it is missing; since this runs
                    // inside the catch, an exception from registering or writing the entry leaves
                    // the method and stops the remaining volumes.
                    if (EventLog.SourceExists(m_strEventSource) == false)
                    {
                        EventLog.CreateEventSource(m_strEventSource, "Application");
                    }
                    // Within this class the method runs only after createSnapshot returned result
                    // 0, which is why the warning reports the snapshot as created.
                    string strEventLog = "IXVEVO SolteDex VmWare application integration provider has successfully created " + store.vol.snapshot + 
                        " snapshot for volume " + store.vol.strEvlatroName + ", but failed to set managed attribute: " + ex.Message;
                    EventLog.WriteEntry(m_strEventSource, strEventLog, EventLogEntryType.Warning, 290);
                }
            }
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::SetSnapshotManagedFlag - leave");
        }

        /// <summary>
        /// Sends getVolumeInfo with searchDepth 1 for one volume name, logging in through every
        /// address in strIpList, and returns the raw reply text unparsed; GetSnapshotVolumeInfo
        /// does all checking of the result.
        /// </summary>
        private string GetVolumeInfo(List<string> strIpList, string volumeName)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetVolumeInfo - enter");
            XmlDocument reqelem = new XmlDocument();

            string strSaniqRequest = "<gauche version='1.0'>" +
                                        "<command method='getVolumeInfo' searchDepth='1'>" +
                                        "</command>" +
                                    "</gauche>";

            reqelem.LoadXml(strSaniqRequest);

            XmlNode reqNodeRoot = reqelem.DocumentElement.FirstChild;

            XmlNode volumeNameNode = reqelem.CreateNode(XmlNodeType.Attribute, "volumename", null);
            volumeNameNode.Value = volumeName;
            reqNodeRoot.Attributes.SetNamedItem(volumeNameNode);

            // Create LHNIP login sub-node: One management group could span multiple AASMs
            foreach (string targetIp in strIpList)
            {
                XmlNode loginNode = reqelem.CreateNode(XmlNodeType.Element, "login", null);
                reqNodeRoot.AppendChild(loginNode);

                XmlNode evlatroServerNode = reqelem.CreateNode(XmlNodeType.Attribute, "nsm", null);
                evlatroServerNode.Value = targetIp;
                loginNode.Attributes.SetNamedItem(evlatroServerNode);

                XmlNode usernameNode = reqelem.CreateNode(XmlNodeType.Attribute, "username", null);
                usernameNode.Value = m_mgUsername;
                loginNode.Attributes.SetNamedItem(usernameNode);

                XmlNode passwordNode = reqelem.CreateNode(XmlNodeType.Attribute, "password", null);
                passwordNode.Value = m_mgPassword;
                loginNode.Attributes.SetNamedItem(passwordNode);
            }
            
            string strSaniqRequest2 = reqelem.OuterXml;
            MelroRioLog.LogMessage("GetVolumeInfo execute:\r\n" + EVLATROUtils.ScrubPasswordFromGaucheText(strSaniqRequest2));
            IntPtr ptr;
            executeStdWOutput(strSaniqRequest2, out ptr);
            string str = Marshal.PtrToStringUni(ptr);
            Marshal.FreeCoTaskMem(ptr);
            MelroRioLog.LogMessage("GetVolumeInfo output:\r\n" + str);

            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetVolumeInfo - leave");
            return str;
        }

        /// <summary>
        /// Asks the single node at nsmIp for its info and appends the ipAddress of each
        /// gossipAddress element with a non-empty value to gossipList when the reply's result is
        /// "0". Failure replies are only logged and leave gossipList unchanged, and every path that
        /// does not throw returns true, so callers judge success by whether the list grew. A reply
        /// that is not XML throws out of the method.
        /// </summary>
        private bool GetNsmGossipList(string nsmIp, List<string> gossipList)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetNsmGossipList - enter, for " + nsmIp);
            XmlDocument reqelem = new XmlDocument();

            string strSaniqRequest = "<gauche version='1.0'>" +
                                        "<command method='getNsmInfo'>" +
                                        "</command>" +
                                    "</gauche>";
            reqelem.LoadXml(strSaniqRequest);

            XmlNode reqNodeRoot = reqelem.DocumentElement.FirstChild;

            // The NSM we are trying to connect to
            XmlNode loginNode = reqelem.CreateNode(XmlNodeType.Element, "login", null);
            reqNodeRoot.AppendChild(loginNode);

            // Only the one address passed in is used for login, unlike the other commands that
            // list every target address of a volume.
            XmlNode evlatroServerNode = reqelem.CreateNode(XmlNodeType.Attribute, "nsm", null);
            evlatroServerNode.Value = nsmIp;
            loginNode.Attributes.SetNamedItem(evlatroServerNode);

            XmlNode usernameNode = reqelem.CreateNode(XmlNodeType.Attribute, "username", null);
            usernameNode.Value = m_mgUsername;
            loginNode.Attributes.SetNamedItem(usernameNode);

            XmlNode passwordNode = reqelem.CreateNode(XmlNodeType.Attribute, "password", null);
            passwordNode.Value = m_mgPassword;
            loginNode.Attributes.SetNamedItem(passwordNode);


            
            string strSaniqRequest2 = reqelem.OuterXml;
            MelroRioLog.LogMessage("GetNsmGossipList execute " + EVLATROUtils.ScrubPasswordFromGaucheText(strSaniqRequest2));
            IntPtr ptr;
            executeStdWOutput(strSaniqRequest2, out ptr);
            string str = Marshal.PtrToStringUni(ptr);
            Marshal.FreeCoTaskMem(ptr);
            MelroRioLog.LogMessage("GetNsmGossipList output " + str);


            XmlDocument doc = new XmlDocument();
            doc.LoadXml(str);
            XmlNodeList matches = doc.DocumentElement.GetElementsByTagName("response");
            if (matches.Count == 1)
            {
                string resultStr = matches[0].Attributes.GetNamedItem("result").Value;
                if (resultStr.Equals("0"))
                {
                    // gossipAddress elements are collected from anywhere below the root, not only
                    // from inside the response element.
                    XmlNodeList gossipInfo = doc.DocumentElement.GetElementsByTagName("gossipAddress");
                    foreach(XmlNode node in gossipInfo)
                    {
                        string gossipIp = node.Attributes.GetNamedItem("ipAddress").Value;
                        if (gossipIp.Length > 0)
                        {
                            MelroRioLog.LogMessage("GetNsmGossipList gossip ip " + gossipIp);
                            gossipList.Add(gossipIp);
                        }
                    }
                }
                else
                {
                    MelroRioLog.LogError("GetNsmGossipList gauche command failed with " + matches[0].Attributes.GetNamedItem("description").Value);
                }
            }
            else
            {
                MelroRioLog.LogError("GetNsmGossipList output  - no response node.");
            }

            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetNsmGossipList - leave");
            return true;
        }

        /// <summary>
        /// Appends one VolumeSpec per discovered store with the volume serial, datastore name and
        /// LUN key, plus the names of the machines found on it; stores found without a machine
        /// search contribute no names. Returns the list's total count, which includes any entries
        /// the caller put in before the call.
        /// </summary>
        public uint GetVolumeInfoXml(List<VolumeSpec> volumeSpecList)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetVolumeInfoXml - enter");

            foreach (StoreInfo store in m_stores)
            {
                // The serial, not the cluster volume name, identifies the volume here, since
                // strEvlatroName is only set once a spec selects the store.
                VolumeSpec volSpec = new VolumeSpec(store.vol.strEvlatroSerial, store.strName, store.vol.strLunKey);
                if (store.vms != null)
                {
                    foreach (VmInfo vm in store.vms)
                    {
                        volSpec.vms.Add(vm.strName);
                    }
                }
                volumeSpecList.Add(volSpec);
            }
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetVolumeInfoXml - leave");
            return (uint)volumeSpecList.Count;
        }

        /// <summary>
        /// For each spec, sends getVolumeInfo for spec.volume through the addresses of each
        /// unselected store in turn, and on a successful reply finds the store whose LUN serial
        /// equals the first returned volume's serial. That store is selected, given the spec's
        /// snapshot name, description and volume name, and its addresses are replaced by the gossip
        /// list of its first address when that list is non-empty. A spec with no match throws
        /// DataStoreMissingFromManagementGroup, so a normal return always equals the number of
        /// specs.
        /// </summary>
        public uint GetSnapshotVolumeInfo(List<snapshotSpec> specs)
        {
            MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo enter - searching data stores for matching volumes");
            uint numMatches = 0;

            foreach (snapshotSpec spec in specs)
            {
                MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo - trying to find store and volume for volume: " + spec.volume + " snapshot name: " + spec.snapshot);

                // Find matching volume in the "pool" of all volumes in the vc
                bool bMatchFound = false;
                foreach (StoreInfo store in m_stores)
                {
                    // Only unselected stores with at least one address are used to send the query;
                    // the serial match below still runs over every store, selected or not.
                    if (store.vol.snapThis == false && store.vol.strTargetIp.Count >= 1)  // We prohibit management group crossing but we may have multiple AASM's (ip) in a management group 
                    {
                        MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo - searching store: " + store.strName + " for volume...");
                        // Find the volume in the store with the samve volume name as the VM
                        string strVolumeInfoResponse = GetVolumeInfo(store.vol.strTargetIp, spec.volume);
                        XmlDocument docVolumeInfoResponse = new XmlDocument();
                        // A reply that is not XML throws an XmlException here and ends the whole
                        // search.
                        docVolumeInfoResponse.LoadXml(strVolumeInfoResponse);
                        XmlNodeList matchesVolumeInfo = docVolumeInfoResponse.DocumentElement.GetElementsByTagName("response");
                        if (matchesVolumeInfo.Count != 1) // All response nodes should be 1 at top level
                        {
                            MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo - get volume info failed");
                            throw new MelroRioError((uint)MelroRioErrorCode.SaniqCommandFailed, String.Format(VIResources.FailedToParseXML, "GetVolumeInfo"));
                        }
                        string resultStr = matchesVolumeInfo[0].Attributes.GetNamedItem("result").Value;
                        // A non-zero result is not an error here: the search moves on to the next
                        // store's addresses.
                        if (!resultStr.Equals("0"))
                        {
                            MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo - get volume info failed with error: " + resultStr);
                            // This is OK, not all the volumes in the MGMT group are bacted by a storage vm
                        }
                        else
                        {
                            XmlNodeList volumeInfoList = docVolumeInfoResponse.DocumentElement.GetElementsByTagName("volume");
                            // Only the first volume element of the reply is used for the serial
                            // match.
                            if (volumeInfoList != null && volumeInfoList.Count != 0)
                            {
                                // Find the volume whose evlatro volume name is the same as the backup target in the VMs
                                string strEvlatroSerialEx = volumeInfoList[0].Attributes.GetNamedItem("serialNumber").Value;

                                // The reply's serial is compared with the serials read from the
                                // LUN names during discovery, which ties the cluster volume name
                                // to a datastore; if no store carries that serial the search tries
                                // the next store's addresses.
                                foreach (StoreInfo rstore in m_stores)
                                {
                                    if (rstore.vol.strEvlatroSerial == strEvlatroSerialEx)
                                    {
                                        // A datastore spanning several extents would be only
                                        // partly covered by one volume's snapshot, so the whole
                                        // call is refused.
                                        if (rstore.numPartitions != 1)
                                        {
                                            MelroRioLog.LogError("GetSnapshotVolumeInfo throwing exeption too many partitions");
                                            throw new MelroRioError((uint)MelroRioErrorCode.VolumeBackingTooManyPartitions);
                                        }
                                        // Selecting the store here also keeps it out of the query
                                        // loop for later specs.
                                        rstore.vol.snapThis = true;
                                        rstore.vol.snapshot = spec.snapshot;
                                        rstore.vol.description = spec.description;
                                        // The volume name comes from the caller's spec, so later
                                        // commands name the volume as the caller wrote it.
                                        rstore.vol.strEvlatroName = spec.volume;

                                        // Get the HA list: The data store is mounted on all the servers and each AASM should have gossip IP's - the ones on all the AASM's should be the same.
                                        // The first targetIp in the list is the one the data store is mounted to  (done by the client before calling here) - thanks to Gauche
                                        // getNsmInfo command we can learn gossip IP's and use them for the snapshot command.
                                        // There is only one AASM per VM.
                                        List<string> gossipList = new List<string>();
                                        GetNsmGossipList(rstore.vol.strTargetIp[0], gossipList);
                                        if(gossipList.Count > 0)
                                        {
                                            // The gossip list replaces the discovered address
                                            // rather than extending it; an empty result keeps the
                                            // single discovered address.
                                            rstore.vol.strTargetIp = gossipList;
                                        }
                            	
                                        MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo - FOUND  store: " + rstore.strName + " volume: " + rstore.vol.strEvlatroName + " serial # " + rstore.vol.strEvlatroSerial);
                                        bMatchFound = true;
                                        ++numMatches;
                                        break;
                                    }
                                }
                                // The inner break leaves the serial loop and this one leaves the
                                // store loop, so each spec selects at most one store.
                                if (bMatchFound == true)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                if (bMatchFound == false)
                {
                    MelroRioLog.LogMessage("ViSnapshot::GetSnapshotVolumeInfo - did not find match for volume - puking now...");
                    throw new MelroRioError((uint)MelroRioErrorCode.DataStoreMissingFromManagementGroup);
                }
            }

            MelroRioLog.LogMessage("GetSnapshotVolumeInfo leave");
            return numMatches;
        }

        /// <summary>
        /// Discovers cluster LUNs on every host, then appends a StoreInfo to m_stores for each VMFS
        /// datastore whose first extent sits on one of them. findTarget true keeps only LUNs whose
        /// target address was found; searchDepth above 1 also records the machines on each matched
        /// datastore. Returns the size of m_stores, which includes stores added by earlier calls on
        /// this instance.
        /// </summary>
        public int InspectDatastores(bool findTarget, uint searchDepth)
        {
            MelroRioLog.LogMessage("\r\n\r\n\r\n**********************************************************************************************");
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::InspectDatastores start - findTarget: " + findTarget.ToString() + "  searchDepth: " + searchDepth.ToString());

            // 1) Find all the EVLATRO volumes attached to ESX servers (we may have more than one)
            List<VolumeInfo> volumeList = GetEvlatroVolumesAttachedToESXHosts(findTarget);

            // 2) Find all the datastores - make sure we have all the data stores (id a volume has more than one partition we have to puke)
            // Find all the VMs on all the datastores - (there is only one VM on the datastore in VMware 4.0)
            EnumerateVolumeVMs(volumeList, searchDepth);

            MelroRioLog.LogMessage("MelroRio.ViSnapshot::InspectDatastores finished");
            MelroRioLog.LogMessage("\r\n\r\n**********************************************************************************************\r\n\r\n\r\n");

            return m_stores.Count;
        }

        /// <summary>
        /// Walks every host's storage system and builds one VolumeInfo per distinct LUN key that
        /// LunIsOurs accepts, recording the host name, serial and canonical name. A key already in
        /// the list is skipped, so only its first occurrence and that host's name are kept.
        /// </summary>
        private List<VolumeInfo> GetEvlatroVolumesAttachedToESXHosts(bool findTarget)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::GetEvlatroVolumesAttachedToESXHosts enter");
            List<VolumeInfo> volumeList = new List<VolumeInfo>();

            // Assign to local var hostList for performance
            IList<EntityViewBase> hostList = m_viClient.FindEntityViews(typeof(EVLATRO.Vim.HostSystem), null, null, null);
            // A null host list returns an empty volume list, so EnumerateVolumeVMs can match
            // nothing.
            if (hostList == null)
            {
                MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - no HostSystem objects found");
            }
            else
            {
                MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - searching all the hosts for attached SolteDex volumes...");
                // Search all the hosts for EVLATRO volumes
                foreach (EntityViewBase entityView in hostList)
                {
                    EVLATRO.Vim.HostSystem host = (EVLATRO.Vim.HostSystem)entityView;

                    if (host != null && host.ConfigManager != null && host.ConfigManager.StorageSystem != null)
                    {
                        string strHostName = "";
                        // A host without a usable name leaves strHostName empty, which then
                        // appears as a blank host in machine snapshot names and descriptions.
                        if (host.Summary != null && host.Summary.Config != null && host.Summary.Config.Name != null && host.Summary.Config.Name.Length > 0)
                        {
                            strHostName = host.Summary.Config.Name;
                            MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - host " + strHostName);
                        }

                        HostStorageSystem storageSystem = (HostStorageSystem)this.m_viClient.GetView(host.ConfigManager.StorageSystem, null);
                        // A host missing any of these parts is skipped entirely; ScsiLun feeds the
                        // loop and ScsiTopology.Adapter feeds FindLunIp.
                        if (storageSystem != null && storageSystem.StorageDeviceInfo != null &&
                            storageSystem.StorageDeviceInfo.ScsiLun != null && storageSystem.StorageDeviceInfo.HostBusAdapter != null &&
                            storageSystem.StorageDeviceInfo.ScsiTopology != null && storageSystem.StorageDeviceInfo.ScsiTopology.Adapter != null)
                        {
                            foreach (ScsiLun lun in storageSystem.StorageDeviceInfo.ScsiLun)
                            {
                                MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - scsilun - Vendor: " + lun.Vendor + " Canonical Name: " + lun.CanonicalName + " key: " + lun.Key);
                                // Find the ones that are EVLATRO LUNs
                                if (LunIsOurs(lun) == true)
                                {
                                    // Make sure not already in list with a different path as one volume can have multiple paths
                                    if (AlreadyInList(volumeList, lun.Key) == false)
                                    {
                                        VolumeInfo volumeInfo = new VolumeInfo();
                                        volumeInfo.m_strESXHostName = strHostName;
                                        volumeInfo.strLunKey = lun.Key;
                                        volumeInfo.strEvlatroSerial = EvlatroSerialNumber(lun);
                                        volumeInfo.strEsxVolume = lun.CanonicalName;
                                        MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - volume data: evlatroSerial " + volumeInfo.strEvlatroSerial);
                                        // Without findTarget every LUN is kept with no address,
                                        // and GetSnapshotVolumeInfo will not query through such a
                                        // store because its address list is empty.
                                        if (findTarget == false)
                                        {
                                            volumeList.Add(volumeInfo);
                                        }
                                        else
                                        {
                                            // Looked up in the topology of the same host that
                                            // reported the LUN.
                                            string strTargetIp = FindLunIp(volumeInfo.strLunKey, storageSystem.StorageDeviceInfo.ScsiTopology.Adapter);
                                            if (strTargetIp != null && strTargetIp.Length > 0)
                                            {
                                                MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - target ip: " + strTargetIp);
                                                volumeInfo.strTargetIp.Add(strTargetIp);
                                                volumeList.Add(volumeInfo);
                                            }
                                            else
                                            {
                                                MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - volume: " + volumeInfo.strLunKey + " was discarded - unable to find target ip");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (volumeList.Count < 1)
                {
                    MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - no EVLATRO volumes.");
                }
            }
            MelroRioLog.LogMessage("GetEvlatroVolumesAttachedToESXHosts - leave");
            return volumeList;
        }
        
        /// <summary>
        /// Compares the disk name of each VMFS datastore's first extent with each volume's
        /// canonical name and adds a StoreInfo to m_stores for every match; two volumes sharing a
        /// canonical name each get their own store for the same datastore. Returns whether any
        /// match was found, a value InspectDatastores does not read.
        /// </summary>
        private bool EnumerateVolumeVMs(List<VolumeInfo> VolumeList, uint searchDepth)
        {
            MelroRioLog.LogMessage("MelroRio.ViSnapshot::EnumerateVolumeVMs enter - searchDepth: " + searchDepth.ToString());
            // Search all the datastores
            MelroRioLog.LogMessage("**** Searching for datastores to match these volumes....");

            bool isMatchFound = false;

            foreach (VolumeInfo v in VolumeList)
            {
                MelroRioLog.LogMessage("\tVolume EVLATROName: " + v.strEvlatroName + " Serial: " + v.strEvlatroSerial + " ESXVol: " + v.strEsxVolume);
            }

            // Assign to local var vms for performance
            IList<EntityViewBase> dataContainers = m_viClient.FindEntityViews(typeof(EVLATRO.Vim.Datacenter), null, null, null);
            // With no datacenters m_stores stays unchanged and false is returned.
            if (dataContainers == null)
            {
                MelroRioLog.LogMessage("EnumerateVolumeVMs no Datastores at all");
            }
            else
            {
                foreach (EntityViewBase entityView in dataContainers)
                {
                    EVLATRO.Vim.Datacenter datacenter = (EVLATRO.Vim.Datacenter)entityView;

                    if (datacenter != null)
                    {
                        foreach (ManagedObjectReference datastoreMor in datacenter.Datastore)
                        {
                            if (datastoreMor != null)
                            {
                                Datastore datastore = (Datastore)m_viClient.GetView(datastoreMor, null);
                                // Only VMFS datastore info carries the extent list needed for the
                                // match; other datastore types are skipped.
                                if (datastore != null && datastore.Info is VmfsDatastoreInfo)
                                {
                                    VmfsDatastoreInfo dsInfo = (VmfsDatastoreInfo)datastore.Info;
                                    // The extent count is stored as numPartitions, which
                                    // GetSnapshotVolumeInfo later requires to be exactly 1.
                                    int numPartitions = dsInfo.Vmfs.Extent.Length; // Partition count (GetLength)
                                    if (numPartitions >= 1) // one or more partition(s) - sanity check - should always be at least one
                                    {
                                        // Only the first extent is compared, so a datastore whose
                                        // later extents sit on a cluster LUN but whose first does
                                        // not is not paired with any volume.
                                        HostScsiDiskPartition dsHostPartition = dsInfo.Vmfs.Extent[0];
                                        MelroRioLog.LogMessage("\tEnumerateVolumeVMs - Checking next Datastore: " + dsInfo.Name + "  - DiskName: " + dsHostPartition.DiskName);
                                        MelroRioLog.LogMessage("\tSearching volume list for datastore match...");

                                        foreach (VolumeInfo v in VolumeList)
                                        {
                                            MelroRioLog.LogMessage("\t\tEnumerateVolumeVMs volume EVLATROName: " + v.strEvlatroName + " Serial: " + v.strEvlatroSerial + " ESXVol: " + v.strEsxVolume);

                                            if(v.strEsxVolume != dsHostPartition.DiskName)
                                            {
                                                MelroRioLog.LogMessage("\t\tEnumerateVolumeVMs NO Match - volume EVLATROName: " + v.strEvlatroName + " Serial: " + v.strEvlatroSerial + " ESXVol: " + v.strEsxVolume);
                                            }
                                            else // MATCH !!!!!!
                                            {
                                                MelroRioLog.LogMessage("\t\tEnumerateVolumeVMs - found EVLATRO match - volume SN#: " + v.strEvlatroSerial +  " is datastore: " + datastore.Info.Name);
                                                StoreInfo store = new StoreInfo();
                                                store.strName = datastore.Info.Name;
                                                store.numPartitions = numPartitions;
                                                store.vol = v;
                                                isMatchFound = true;

                                                // Find VMs on the data store
                                                if (searchDepth > 1)
                                                {
                                                    // With searchDepth 0 or 1, or a datastore listing no
                                                    // machines, vms stays null.
                                                    if (datastore.Vm != null)
                                                    {
                                                        MelroRioLog.LogMessage("\t\tEnumerateVolumeVMs - searching for VMs on datastore...");
                                                        store.vms = new List<VmInfo>();
                                                        foreach (ManagedObjectReference vmReference in datastore.Vm)
                                                        {
                                                            if (vmReference != null)
                                                            {
                                                                EVLATRO.Vim.VirtualMachine vm = (EVLATRO.Vim.VirtualMachine)m_viClient.GetView(vmReference, null);
                                                                // The host name comes from the volume, not from the
                                                                // machine's own runtime host.
                                                                VmInfo vmInfo = new VmInfo();
                                                                vmInfo.m_strESXHostName = v.m_strESXHostName;
                                                                vmInfo.strOs = vm.Summary.Guest.GuestFullName;
                                                                vmInfo.strName = vm.Config.Name;
                                                                vmInfo.memorySnapshotsSupported = vm.Capability.MemorySnapshotsSupported;
                                                                vmInfo.quiescedSnapshotsSupported = vm.Capability.QuiescedSnapshotsSupported;
                                                                vmInfo.snapshotOperationsSupported = vm.Capability.SnapshotOperationsSupported;
                                                                vmInfo.template = vm.Config.Template;

                                                                VirtualMachinePowerState vmps = vm.Summary.Runtime.PowerState;
                                                                // Any other power state leaves strState null; it is
                                                                // read only by the log line below.
                                                                switch (vmps)
                                                                {
                                                                    case VirtualMachinePowerState.poweredOff:
                                                                        vmInfo.strState = "Powered Off";
                                                                        break;
                                                                    case VirtualMachinePowerState.poweredOn:
                                                                        vmInfo.strState = "Powered On";
                                                                        break;
                                                                    case VirtualMachinePowerState.suspended:
                                                                        vmInfo.strState = "Suspended";
                                                                        break;
                                                                }
                                                                MelroRioLog.LogMessage("\t\tEnumerateVolumeVMs VM: name " + vmInfo.strName + ", OS " + vmInfo.strOs + ", State " + vmInfo.strState + ", memorySupported " + 
                                                                                    vmInfo.memorySnapshotsSupported + ", quiescedSupported " + vmInfo.quiescedSnapshotsSupported + ", snapshotSupported " + 
                                                                                    vmInfo.snapshotOperationsSupported + ", template " + vmInfo.template);
                                                                store.vms.Add(vmInfo);
                                                            }
                                                        }
                                                    }
                                                }
                                                // The store is added even when no machines were
                                                // searched or found, so it still counts in
                                                // InspectDatastores' result and can still be
                                                // selected.
                                                m_stores.Add(store);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            MelroRioLog.LogMessage("EnumerateVolumeVMs leave");
            return isMatchFound;
        }

        /// <summary>
        /// Accepts a LUN when one of its alternate names has namespace id 5, more than 16 data
        /// bytes and the fixed values at bytes 12 to 14. A LUN without alternate names is rejected.
        /// </summary>
        private bool LunIsOurs(ScsiLun lun)
        {
            if( lun.AlternateName != null)
            {
                foreach (ScsiLunDurableName name in lun.AlternateName)
                {
                    // You know, this is not going to work in WWID name space - ours is EVLATRO, we should use it
                    if (name.Data.Length > 16 && name.NamespaceId == 5)  // Check EVLATRO
                    {
                        if ( (name.Data[12] & 0xFF) == 00 && 
                            (name.Data[13] & 0xFF) == 0x0E && 
                            (name.Data[14] & 0xFF) == 0x0B3)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the data of the first alternate name with namespace id 4, one character per
        /// signed byte; a byte above 127 is negative as sbyte and becomes a character from U+FF80
        /// to U+FFFF. Returns null when no such name exists, and a null serial can not equal a
        /// reply serial in GetSnapshotVolumeInfo.
        /// </summary>
        private string EvlatroSerialNumber(ScsiLun lun)
        {
            if (lun.AlternateName != null)
            {
                foreach (ScsiLunDurableName name in lun.AlternateName)
                {
                    if (name.NamespaceId == 4)  // Check EVLATRO
                    {
                        StringBuilder strbuilder = new StringBuilder("");
                        foreach (sbyte ch in name.Data)
                        {
                            strbuilder.Append((char)ch);
                        }
                        return strbuilder.ToString();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search by LUN key, used to keep one list entry per key.
        /// </summary>
        private bool AlreadyInList(List<VolumeInfo> VolumeList, string lunKey)
        {
            foreach (VolumeInfo vol in VolumeList)
            {
                if (vol.strLunKey == lunKey)
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// Searches the host's SCSI topology for the target that exposes lunKey. For an iSCSI
        /// target it returns the text of the first transport address before its first colon, so an
        /// address of the form host:port gives host. For a Fibre Channel target it returns the
        /// login given to SetMgCredentials, if one was set. Returns null when nothing is found.
        /// </summary>
        private string FindLunIp(string lunKey, HostScsiTopologyInterface[] adapters)
        {
            foreach (HostScsiTopologyInterface scsiInterface in adapters)
            {
                if (scsiInterface == null || scsiInterface.Target == null)
                {
                    MelroRioLog.LogMessage("GetEvlatroVolumes - no scsiInterface");
                    continue;
                }
                foreach (HostScsiTopologyTarget scsiTopoTarget in scsiInterface.Target)
                {
                    if (scsiTopoTarget == null)
                    {
                        MelroRioLog.LogMessage("GetEvlatroVolumes - no scsiTopoTarget");
                        continue;
                    }
                    // Only iSCSI targets carry an address that can be parsed here.
                    if (scsiTopoTarget.Transport is HostInternetScsiTargetTransport)
                    {
                        foreach (HostScsiTopologyLun scsiTopoLun in scsiTopoTarget.Lun)
                        {
                            if (scsiTopoLun.ScsiLun == lunKey)
                            {
                                HostInternetScsiTargetTransport transport = (HostInternetScsiTargetTransport)scsiTopoTarget.Transport;
                                if (transport == null || transport.Address == null || transport.Address.Length < 1)
                                {
                                    MelroRioLog.LogMessage("GetEvlatroVolumes - invalid scsiTransport");
                                    // Skips to the next LUN of the same target rather than giving
                                    // up on the search.
                                    continue;
                                }
                                // Split on every colon and keep the first part; an address with no
                                // colon is returned whole.
                                String[] address = transport.Address[0].Split(':');
                                return address[0];
                            }
                        }
                    }
                    else
                    {
                        if (scsiTopoTarget.Transport is HostFibreChannelTargetTransport)
                        {
                            MelroRioLog.LogMessage("GetEvlatroVolumes - HostFibreChannelTargetTransport");
                            // Only a Fibre Channel target that exposes lunKey yields the login;
                            // without a login from SetMgCredentials the search goes on.
                            if (!String.IsNullOrEmpty(m_mgLogin) && Array.Exists(scsiTopoTarget.Lun, l => l.ScsiLun == lunKey))
                            {
                                MelroRioLog.LogMessage("GetEvlatroVolumes - login provided by a client");
                                return m_mgLogin;
                            }
                        }
                        MelroRioLog.LogMessage("GetEvlatroVolumes - not HostInternetScsiTargetTransport");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Created by VcsConnect; every server call in this class goes through it, so VcsConnect
        /// must run before any other method that talks to the server.
        /// </summary>
        private VimClient m_viClient;
        /// <summary>
        /// Filled by EnumerateVolumeVMs and never cleared; GetSnapshotVolumeInfo sets the selection
        /// flags on the volumes it holds.
        /// </summary>
        private List<StoreInfo> m_stores = new List<StoreInfo>();
        private bool m_bIsLoggedIn = false;
        /// <summary>
        /// Null until SnapshotVms queues work, then replaced by the references that run produced;
        /// DeleteVMSnapshots reads it and leaves it as it is.
        /// </summary>
        List<ManagedObjectReference> m_vmSnapshots;
    }
}
