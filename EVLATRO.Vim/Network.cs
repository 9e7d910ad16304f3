/*
 * Wraps a server network: its host and virtual machine references and its summary are fetched once
 * through Utils.GetMoProperty and cached. NetworkSummary exposes the wrapped accessible flag.
 */
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class NetworkSummary : DynamicData 
  {
    public NetworkSummary() : base()
    {
      vim = new VimApi25.NetworkSummary();
    }

    public NetworkSummary(VimApi25.NetworkSummary input) : base(input)
    {
    }

    public bool Accessible
    {
      get { return ((VimApi25.NetworkSummary) vim).accessible; }
      set { ((VimApi25.NetworkSummary) vim).accessible = value; }
    }
  }

  public class Network : ManagedEntity
  {
    /// <summary>
    /// All three caches start null and fill on first read; a null reply keeps the field null, so
    /// that property is asked for again next time.
    /// </summary>
    protected ManagedObjectReference[] _host;
    protected NetworkSummary _summary;
    protected ManagedObjectReference[] _vm;

    public Network(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }

    public ManagedObjectReference[] Host
    {
      get
      {
        if (_host == null)
        {
          _host = (ManagedObjectReference[]) Utils.GetMoProperty("host", _mor, _client);
        }

        return _host;
      }
    }

    public NetworkSummary Summary
    {
      get
      {
        if(_summary == null)
        {
          // The cast needs GetMoProperty to hand back the wrapper type; anything else throws
          // InvalidCastException.
          _summary = (NetworkSummary) Utils.GetMoProperty("summary", _mor, _client);
        }

        return _summary;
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
  }
}
