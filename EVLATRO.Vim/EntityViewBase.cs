/*
 * Adds nothing of its own; it only forwards construction to ExtensibleManagedObject.
 */
namespace EVLATRO.Vim
{
  public class EntityViewBase : ExtensibleManagedObject
  {
    public EntityViewBase(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }
  }
}
