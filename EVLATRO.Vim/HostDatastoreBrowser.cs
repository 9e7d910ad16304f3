/*
 * Wraps a server datastore browser. The datastore list is fetched once and cached, and
 * SearchDatastore starts a search task on the server, polls it until it is done and returns its
 * results.
 */
using System;
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class HostDatastoreBrowser : ManagedEntity
  {
    protected ManagedObjectReference[] _datastore;

    public HostDatastoreBrowser(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }

    public ManagedObjectReference[] Datastore
    {
      get
      {
        if(_datastore == null)
        {
          _datastore = (ManagedObjectReference[]) Utils.GetMoProperty("datastore", _mor, _client);
        }

        return _datastore;
      }
    }

    public HostDatastoreBrowserSearchResults SearchDatastore(String datastorePath, HostDatastoreBrowserSearchSpec spec)
    {
      // The spec is converted to VimApi25 form before the call, and the reply is a reference to a
      // server task, not the results.
      VimApi25.ManagedObjectReference taskRef = _client.Service.SearchDatastore_Task(_mor, datastorePath, (VimApi25.HostDatastoreBrowserSearchSpec) Utils.EVLATROToVim(spec));

      if(taskRef != null)
      {
        Task task = (Task) _client.GetView(new ManagedObjectReference(taskRef), null);

        // Busy lopp on the client to get the state of a task to be success /failure
        while(task.Info.State == TaskInfoState.running || task.Info.State == TaskInfoState.queued)
        {
          task = (Task) _client.GetView(new ManagedObjectReference(taskRef), null);

          System.Threading.Thread.Sleep(250);
        }

        // Only a successful task yields results; an error state, or no task at all, leads to null.
        if(task.Info.State == TaskInfoState.success)
        {
          return (HostDatastoreBrowserSearchResults) task.Info.Result;
        }
      }

      return null;
    }
  }
}
