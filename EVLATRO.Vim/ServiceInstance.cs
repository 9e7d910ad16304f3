/*
 * Exposes the client's ServiceContent through a service-instance wrapper; the method simply
 * returns that client property.
 */
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class ServiceInstance : ViewBase
  {
    public ServiceInstance(VimClient client, ManagedObjectReference mor)
      : base(client, mor)
    {
    }

    public ServiceContent RetrieveServiceContent()
    {
      return _client.ServiceContent;
    }
  }
}
