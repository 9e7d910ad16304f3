/*
 * Base for the object wrappers: holds the client and the server-side object reference shared by
 * every subclass. WaitForTask polls a server task until it leaves the queued and running states
 * and throws if it ended in error, and the static helpers build a property filter that asks for
 * every property of one object.
 */
using System;
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class ViewBase
  {
    protected VimClient _client;
    protected VimApi25.ManagedObjectReference _mor;

    public ViewBase(VimClient client, ManagedObjectReference mor)
    {
      _client = client;
      // Only the inner VimApi25 reference is kept, so mor must not be null.
      _mor = mor.vim;
    }

    public ManagedObjectReference MoRef
    {
      set { _mor = value.vim; }
      get { return new ManagedObjectReference(_mor); }
    }

    // Busy lopp on the client to get the state of a task to be success/failure
    public Object WaitForTask(ManagedObjectReference mor)
    {
      if (mor == null)
      {
        return null;
      }
      Task task = (Task) _client.GetView(mor, null);
      while (task.Info.State == TaskInfoState.running || task.Info.State == TaskInfoState.queued)
      {
        task = (Task) _client.GetView(mor, null);
        System.Threading.Thread.Sleep(250);
      }
      // A task that ends in error throws with its message; there is no timeout.
      if (task.Info.State == TaskInfoState.error)
      {
        throw new VimException(task.Info.Error.LocalizedMessage);
      }
      return task.Info.Result;
    }

    public static PropertySpec[] GetPropertySpec(String typeName)
    {
      PropertySpec propSpec = new PropertySpec();
      propSpec.All = true;
      propSpec.PathSet = null;
      propSpec.Type = typeName;

      return new PropertySpec[] {propSpec};
    }

    public static PropertyFilterSpec GetPropertyFilterSpec(ManagedObjectReference moRef)
    {
      ObjectSpec oSpec = new ObjectSpec();
      oSpec.Obj = moRef;
      oSpec.Skip = false;

      PropertyFilterSpec pfSpec = new PropertyFilterSpec();
      pfSpec.PropSet = GetPropertySpec(moRef.Type);
      pfSpec.ObjectSet = new ObjectSpec[] {oSpec};

      return pfSpec;
    }
  }
}
