/*
 * Adds no members; a folder uses only ManagedEntity's name, status and parent.
 */
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
	public class Folder : ManagedEntity
	{
		public Folder(VimClient client, ManagedObjectReference moRef) : base(client, moRef)
		{
		}
	}
}
