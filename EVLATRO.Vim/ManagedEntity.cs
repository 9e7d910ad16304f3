/*
 * Adds the name, overall status and parent reference common to server entities, reading each from
 * the server through the client.
 */
using System;
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class ManagedEntity : EntityViewBase
  {
    protected ManagedObjectReference _parent;

    public ManagedEntity(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }

    public String Name
    {
      get
      {
        // Fetched on every read with no caching, so each call is a server round trip.
        VimApi25.ObjectContent[] ocs = _client.GetObjectProperties(_mor, new String[] {"name"});   

        if(ocs != null && ocs.Length >= 1 && ocs[0].propSet != null && ocs[0].propSet.Length >= 1 && ocs[0].propSet[0].val != null)
        {
          return (String)ocs[0].propSet[0].val;
        }

        return "";
      }
    }


		public ManagedEntityStatus OverallStatus
		{
			get
			{
				VimApi25.ObjectContent[] ocs = _client.GetObjectProperties(_mor, new String[] {"overallStatus"});   

				if(ocs != null && ocs.Length >= 1 && ocs[0].propSet != null && ocs[0].propSet.Length >= 1 && ocs[0].propSet[0].val != null)
				{
					return (ManagedEntityStatus) ocs[0].propSet[0].val;
				}

				// A reply that lacks the property yields gray, the unknown status.
				return ManagedEntityStatus.gray;
			}
		}

    public ManagedObjectReference Parent
    {
      get
      {
        // Cached after the first non-null fetch; a null reply leaves the field null, so the next
        // read asks the server again.
        if(_parent == null)
        {
          _parent = (ManagedObjectReference) Utils.GetMoProperty("parent", _mor, _client);
        }

        return _parent;
      }
    }
  }
}
