/*
 * Issues datastore file operations to the service on behalf of one file manager object, passing
 * its stored reference as the target of every call. Datacenter references are converted with
 * Utils.EVLATROToVim before each call, and returned task references are wrapped in
 * ManagedObjectReference. The _Task methods return at once with the task reference.
 * DeleteDatastoreFile starts the same delete and then polls the task through the client's view
 * lookup until it leaves the queued and running states, and throws if the task ended in error.
 */
using System;
using System.Web;
using System.Xml.Schema;
using System.Threading;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace EVLATRO.Vim {
    public class FileManager : ViewBase {

        /// <summary>
        /// Hands the client and reference to the base class; every method below reads them back as
        /// _client and _mor.
        /// </summary>
        public FileManager(VimClient client, ManagedObjectReference mor) : base(client, mor) {}

        public ManagedObjectReference CopyDatastoreFile_Task(string sourceName,
                ManagedObjectReference sourceDatacenter,
                string destinationName,
                ManagedObjectReference destinationDatacenter,
                bool force,
                bool forceSpecified) {
            VimApi25.ManagedObjectReference argsourceDatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(sourceDatacenter);
            VimApi25.ManagedObjectReference argdestinationDatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(destinationDatacenter);
            // force travels together with forceSpecified as the value-plus-flag pair the service
            // proxy takes.
            VimApi25.ManagedObjectReference ret = _client.Service.CopyDatastoreFile_Task(this._mor,
                    sourceName,
                    argsourceDatacenter,
                    destinationName,
                    argdestinationDatacenter,
                    force,
                    forceSpecified);
            // A null task reference is returned as null rather than wrapped, so callers must check
            // the result before using it.
            if(ret == null) {
                return null;
            }
            return new ManagedObjectReference(ret);
        } //CopyDatastoreFile_Task

        public ManagedObjectReference DeleteDatastoreFile_Task(string name,
                ManagedObjectReference datacenter) {
            VimApi25.ManagedObjectReference argdatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(datacenter);
            VimApi25.ManagedObjectReference ret = _client.Service.DeleteDatastoreFile_Task(this._mor,
                    name,
                    argdatacenter);
            if(ret == null) {
                return null;
            }
            return new ManagedObjectReference(ret);
        } //DeleteDatastoreFile_Task

        public void MakeDirectory(string name,
                ManagedObjectReference datacenter,
                Nullable<bool> createParentDirectories) {
            VimApi25.ManagedObjectReference argdatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(datacenter);
            // Splits the nullable argument into a value and a presence flag. Null gives false with
            // the flag false; true gives true with the flag true; false gives false with the flag
            // true.
            bool vimParam = createParentDirectories == null ? false : (bool)createParentDirectories;
            _client.Service.MakeDirectory(this._mor,
                    name,
                    argdatacenter,
                    vimParam,
                    createParentDirectories != null);

        } //MakeDirectory

        public ManagedObjectReference MoveDatastoreFile_Task(ManagedObjectReference _this,
                string sourceName,
                ManagedObjectReference sourceDatacenter,
                string destinationName,
                ManagedObjectReference destinationDatacenter,
                bool force,
                bool forceSpecified) {
            VimApi25.ManagedObjectReference argsourceDatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(sourceDatacenter);
            VimApi25.ManagedObjectReference argdestinationDatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(destinationDatacenter);
            VimApi25.ManagedObjectReference ret = _client.Service.MoveDatastoreFile_Task(this._mor,
                    sourceName,
                    argsourceDatacenter,
                    destinationName,
                    argdestinationDatacenter,
                    force,
                    forceSpecified);
            // Same null handling as the copy call: no task reference means a null result.
            if(ret == null) {
                return null;
            }
            return new ManagedObjectReference(ret);
        } //MoveDatastoreFile_Task

        public void DeleteDatastoreFile(string name, ManagedObjectReference datacenter ) {
            VimApi25.ManagedObjectReference argdatacenter = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(datacenter);
            // Same service call as DeleteDatastoreFile_Task; when it returns null, no task is
            // polled and the method returns immediately.
            VimApi25.ManagedObjectReference taskMor = _client.Service.DeleteDatastoreFile_Task(this._mor, name, argdatacenter);
            if(taskMor != null) {
                // The view lookup result is cast to Task, so the lookup for a task reference must
                // yield a Task view or an InvalidCastException is thrown.
                Task t = (Task)_client.GetView(new ManagedObjectReference(taskMor),null);
                // The loop ends on any state other than running or queued; a task that ends in
                // error throws with its message, and waiting has no time limit.
                while(t.Info.State == TaskInfoState.running ||
                        t.Info.State == TaskInfoState.queued  ) {
                    // Each pass fetches a new view and then sleeps 250 ms before the condition is
                    // rechecked. The first refetch happens right after the initial lookup, and
                    // every later refetch comes at least 250 ms after the previous one.
                    t = (Task)_client.GetView(new ManagedObjectReference(taskMor),null);
                    Thread.Sleep(250);
                }
                if(t.Info.State == TaskInfoState.error) {
                    throw new VimException(t.Info.Error.LocalizedMessage);
                }
            }
        }
    } // End of type FileManager
}
