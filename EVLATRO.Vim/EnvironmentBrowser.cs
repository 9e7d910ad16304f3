/*
 * Wraps an environment browser for one client. The datastore browser reference is fetched from the
 * server on its first read and then kept.
 */
namespace EVLATRO.Vim
{
   public class EnvironmentBrowser : ManagedEntity
   {
      protected ManagedObjectReference _datastoreBrowser;

      public EnvironmentBrowser(VimClient client, ManagedObjectReference mor)
         : base(client, mor)
      { }

      public ManagedObjectReference DatastoreBrowser
      {
         get
         {
            if (_datastoreBrowser == null)
            { _datastoreBrowser = (ManagedObjectReference)Utils.GetMoProperty("datastoreBrowser", _mor, _client); }

            return this._datastoreBrowser;
         }
      }

      public ConfigTarget QueryConfigTarget(ManagedObjectReference host)
      {
         // Asks the server again on every call; the host reference goes through Utils.EVLATROToVim
         // first, and a null reply returns null instead of an empty wrapper.
         VimApi25.ConfigTarget ct = _client.Service.QueryConfigTarget(_mor, (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(host));
         if (ct == null)
         { return null; }

         return new ConfigTarget(ct);
      }
   }
}
