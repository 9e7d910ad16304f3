/*
 * Gives a compute resource's resource pool, hosts and environment browser as references. Each is
 * read from the server through Utils.GetMoProperty on first use and then kept in its field.
 */
namespace EVLATRO.Vim
{
   /// <summary>
   /// The ComputeResource wraps the VimApi25.ComputeResource managed object and 
   /// implements methods for getting its managed object properties.
   /// For more information on the VimApi25.ComputeResource, see 
   /// http://www.vmware.com/support/developer/vc-sdk/visdk25pubs/ReferenceGuide/vim.ComputeResource.html.
   /// </summary>
   public class ComputeResource : ManagedEntity
   {
      protected ManagedObjectReference _resourcePool;
      protected ManagedObjectReference[] _host;
      protected ManagedObjectReference _environmentBrowser;

      public ComputeResource(VimClient client, ManagedObjectReference mor)
         : base(client, mor)
      { }

      public ManagedObjectReference ResourcePool 
      {
         get
         {
            // A cached value is never refreshed, so later changes on the server are not seen. A
            // null reply leaves the field null, and the next read asks the server again.
            if (_resourcePool == null)
            { _resourcePool = (ManagedObjectReference)Utils.GetMoProperty("resourcePool", _mor, _client); }
            return _resourcePool;
         }
      }

      public ManagedObjectReference[] Host
      {
         get
         {
            // Every read returns the same cached array, so a change a caller makes to its elements
            // is seen by later readers.
            if (_host == null)
            { _host = (ManagedObjectReference[])Utils.GetMoProperty("host", _mor, _client); }
            return _host;
         }
      }

      public ManagedObjectReference EnvironmentBrowser
      {
         get
         {
            if (_environmentBrowser == null)
            { _environmentBrowser = (ManagedObjectReference)Utils.GetMoProperty("environmentBrowser", _mor, _client); }
            return _environmentBrowser;
         }
      }
   }
}
