/*
 * Wraps a server datastore whose info, summary, virtual machines, browser and host mounts are each
 * read from the server on first access and then kept for the object's lifetime. DatastoreHostMount
 * exposes its key reference, converted through Utils, over the wrapped mount data.
 */
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class DatastoreHostMount : DynamicData
  {
    public DatastoreHostMount() : base()
    {
      vim = new VimApi25.DatastoreHostMount();
    }
    public DatastoreHostMount(VimApi25.DatastoreHostMount input) : base(input)
    {
    }

    public ManagedObjectReference Key
    {
      get { return (ManagedObjectReference) Utils.VimToEVLATRO(((VimApi25.DatastoreHostMount)vim).key); }
      set { ((VimApi25.DatastoreHostMount)vim).key = (VimApi25.ManagedObjectReference) Utils.EVLATROToVim(value); }
    }
  }

  public class Datastore : ManagedEntity
  {
    /// <summary>
    /// Each cache field stays null until its property is first read; a null reply from the server
    /// leaves it null, so the next read asks again.
    /// </summary>
    protected DatastoreInfo _info;
    protected ManagedObjectReference[] _vm;
    protected DatastoreSummary _summary;
    protected ManagedObjectReference _browser;
    protected DatastoreHostMount[] _host;

    public Datastore(VimClient client, ManagedObjectReference mor) : base(client, mor)
    {
    }

    public DatastoreInfo Info
    {
      get
      {
        if(_info == null)
        {
          // Fetched values are never refreshed, so a new Datastore object is needed to see later
          // server changes.
          _info = (DatastoreInfo) Utils.GetMoProperty("info", _mor, _client);
        }

        return _info;
      }
    }

    public ManagedObjectReference[] Vm
    {
      get
      {
        if(_vm == null)
        {
          _vm = (ManagedObjectReference[]) Utils.GetMoProperty("vm", _mor, _client);
        }

        return _vm;
      }
    }

    public DatastoreSummary Summary
    {
      get
      {
        if(_summary == null)
        {
          _summary = (DatastoreSummary) Utils.GetMoProperty("summary", _mor, _client);
        }

        return _summary;
      }
    }

    public ManagedObjectReference Browser
    {
      get
      {
        if(_browser == null)
        {
          _browser = (ManagedObjectReference) Utils.GetMoProperty("browser", _mor, _client);
        }

        return _browser;
      }
    }
    
    public DatastoreHostMount[] Host
    {
      get
      {
        if(_host == null)
        {
          _host = (DatastoreHostMount[]) Utils.GetMoProperty("host", _mor, _client);
        }

        return _host;
      }
    }
  }
}
