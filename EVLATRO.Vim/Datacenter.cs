/*
 * Wraps a server datacenter whose datastore list and virtual machine folder reference are read
 * once through Utils.GetMoProperty and then cached; a null reply is asked for again on the next
 * read.
 */
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
	public class Datacenter : ManagedEntity
	{
		protected ManagedObjectReference[] _datastore;
		protected ManagedObjectReference _vmFolder;

		public Datacenter(VimClient client, ManagedObjectReference moRef) : 
			base(client, moRef)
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

		public ManagedObjectReference VmFolder
		{
			get
			{
				if(_vmFolder == null)
				{
					_vmFolder = (ManagedObjectReference) Utils.GetMoProperty("vmFolder", _mor, _client);
				}

				return _vmFolder;
			}
		}
	}
}
