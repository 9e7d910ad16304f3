/*
 * Adds no members; it only passes the client and reference to ViewBase.
 */
namespace EVLATRO.Vim
{
  public class ExtensibleManagedObject : ViewBase
  {
    public ExtensibleManagedObject(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }
  }
}
