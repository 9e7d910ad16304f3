/*
 * Holds one SOAP session with the management service and answers queries over it. A Connect
 * overload builds a fresh VimService with its own cookie store, fetches the service content and
 * caches the property collector, root folder and session manager. Login, Logout and every query
 * then use these, so Connect must come before all of them. Queries build property filter specs and
 * send them to RetrieveProperties. FindEntityViews walks each datacenter found under the root
 * folder, gathers matching objects, filters them by property value and creates a view object for
 * each one by type name. Logging goes to one static logger shared by all instances and is skipped
 * when none is set.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace EVLATRO.Vim
{
	public class VimClient
	{
		/// <summary>
		/// Raw service content from the last Connect, null until then; its sessionManager is what
		/// Login and Logout act on.
		/// </summary>
		private VimApi25.ServiceContent _serviceContent;
		/// <summary>
		/// Reference to the service's root object, built once in the constructor and reused by
		/// every Connect to ask for the service content.
		/// </summary>
		private VimApi25.ManagedObjectReference _svcRef;
		/// <summary>
		/// SOAP proxy for the current connection; replaced on each Connect and set to null by
		/// Disconnect, which is how Disconnect tells whether a connection is open.
		/// </summary>
		private VimApi25.VimService _service;
		/// <summary>
		/// Copied from the service content on Connect; the property collector receives every
		/// RetrieveProperties call, and the root folder is where the datacenter search starts.
		/// </summary>
		private VimApi25.ManagedObjectReference _propCol;
		private VimApi25.ManagedObjectReference _rootFolder;

		#region Logging

		/// <summary>
		/// Static, so one logger serves every VimClient: the last constructor given a logger sets
		/// it for all instances, and the plain constructor leaves it unchanged.
		/// </summary>
		static EVLATROTools.CSLogger dbgLogger;

		#endregion


      /// <summary>
      /// Certificate check for outgoing HTTPS calls: it accepts the server's certificate only when
      /// the framework reported no chain, name or availability error.
      /// </summary>
      private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate,
      X509Chain chain, SslPolicyErrors policyErrors)
      {
         return policyErrors == SslPolicyErrors.None;
      }

		private void CreateServiceRef(string svcRefVal)
		{
			// ServicePointManager is process-wide, so this check applies to every HTTPS request in
			// the application, not only this client's, and each new VimClient adds the handler
			// again.
			ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;

			//basic AccessType 
			_svcRef = new VimApi25.ManagedObjectReference();
			// RetrieveServiceContent is called on this reference, so its type must be the root
			// object type the service expects; the plain constructor also passes "ServiceInstance"
			// as the value.
			_svcRef.type = "ServiceInstance";
			_svcRef.Value = svcRefVal;
		}
      #region public

      #region constructors
      public VimClient()
		{
			CreateServiceRef("ServiceInstance"); 
		}

		/// <summary>
		/// Runs the plain constructor first, so the service reference and certificate check are in
		/// place before the logger is stored.
		/// </summary>
		public VimClient(EVLATROTools.CSLogger csLogger)
			: this()
		{
			dbgLogger = csLogger;
		}
      #endregion

          #region Logging
		/// <summary>
		/// All Log methods follow one pattern: with no logger they return at once, otherwise they
		/// forward the text with a fixed severity, so callers never need to check whether logging
		/// is on.
		/// </summary>
		public static void LogMessage(string msg)
		{
			if (dbgLogger == null)
			{
				return ;
			}
			else
			{
				dbgLogger.Log(msg, EVLATROTools.Severity.Information);
			}
		}

		public static void LogWarning(string msg)
		{
			if (dbgLogger == null)
			{
				return;
			}
			else
			{
				dbgLogger.Log(msg, EVLATROTools.Severity.Warning);
			}
		}

		public static void LogError(string msg)
		{
			if (dbgLogger == null)
			{
				return;
			}
			else
			{
				dbgLogger.Log(msg, EVLATROTools.Severity.Error);
			}
		}

		public static void LogException(Exception x)
		{
		    if (dbgLogger == null)
			{
				return;
			}
			else
			{
				// The message and stack trace are joined with no separator, so the trace starts
				// right after the message text.
				dbgLogger.Log(x.Message+x.StackTrace, EVLATROTools.Severity.Exception);
			}
		}

		public static void LogException(string msg, Exception x)
		{
			if (dbgLogger == null)
			{
				return;
			}
			else
			{
				// The caller's text, the exception message and the stack trace are joined in that
				// order with no separator.
				dbgLogger.Log(msg+x.Message+x.StackTrace, EVLATROTools.Severity.Exception);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Wraps the cached content in a new object on every read; before the first Connect the
		/// wrapped value is null.
		/// </summary>
		public ServiceContent ServiceContent
		{
			get
			{
				return new ServiceContent(this._serviceContent);
			}
		}
		#endregion
      #endregion

      #region internal
      internal VimApi25.VimService Service
		{
			get { return this._service; }
		}
      #endregion

      /// <summary>
      /// Exposes the current proxy's cookie store, which carries the login session; it needs a
      /// prior Connect, since Service is null until then.
      /// </summary>
      public CookieContainer CookieContainer
		{
			get { return this.Service.CookieContainer; }
		}

      #region public

      /// <summary>
      /// Disconnect runs first, so a repeated Connect logs the old session out before the proxy is
      /// replaced. The new CookieContainer keeps the session cookie from Login for all later calls
      /// on this proxy. This overload uses the proxy's default Url.
      /// </summary>
      public ServiceContent Connect()
		{
			this.Disconnect();

			this._service = new VimApi25.VimService();
			this.Service.CookieContainer = new CookieContainer();

			// The service content supplies the property collector, root folder and session manager
			// that every later call depends on.
			this._serviceContent = this.Service.RetrieveServiceContent(this._svcRef);
			this._propCol = this._serviceContent.propertyCollector;
			this._rootFolder = this._serviceContent.rootFolder;

			return new ServiceContent(this._serviceContent);
		}

		public ServiceContent Connect(string url)
		{
			this.Disconnect();

			this._service = new VimApi25.VimService();
			// Same steps as the plain Connect, except that the proxy is pointed at the given URL
			// before any request is sent.
			this._service.Url = url;
			this.Service.CookieContainer = new CookieContainer();

			this._serviceContent = this.Service.RetrieveServiceContent(this._svcRef);
			this._propCol = this._serviceContent.propertyCollector;
			this._rootFolder = this._serviceContent.rootFolder;

			return new ServiceContent(this._serviceContent);
		}

		public ServiceContent Connect(string server, CommunicationProtocol protocol, UInt16 port)
		{
			this.Disconnect();

			this._service = new VimApi25.VimService();

			string strProtocol = protocol == CommunicationProtocol.Https ? "https" : "http";
			this._service.Url = strProtocol + "://" + server + ":" + port.ToString() + "/sdk";
			this.Service.CookieContainer = new CookieContainer();

			this._serviceContent = this.Service.RetrieveServiceContent(this._svcRef);
			this._propCol = this._serviceContent.propertyCollector;
			this._rootFolder = this._serviceContent.rootFolder;

			return new ServiceContent(this._serviceContent);
		}

		public void Disconnect()
		{
			// Does nothing before the first Connect; otherwise Logout is sent on the old proxy
			// before that proxy is dropped.
			if (this._service != null)
			{
				this.Logout();
				this._service = null;
			}
		}

		public UserSession Login(string userName, string passWord)
		{
			// Needs a prior Connect for the proxy and session manager; the null argument leaves
			// the locale to the server, and the session cookie lands in the proxy's
			// CookieContainer for later calls.
			VimApi25.UserSession userSession = this._service.Login(this._serviceContent.sessionManager, userName, passWord, null);
			return new UserSession(userSession);
		}

		public void Logout()
		{
			this._service.Logout(this._serviceContent.sessionManager);
		}
      #endregion

		#region internal get Object
		/// <summary>
		/// Fetches the properties of one object and returns null for a null reference. A null or
		/// empty list asks for all properties. The object itself is not skipped, so its own
		/// properties are what come back.
		/// </summary>
		internal VimApi25.ObjectContent[] GetObjectProperties(VimApi25.ManagedObjectReference mobj, string[] properties)
		{
			if (mobj == null)
			{
				return null;
			}

			VimApi25.PropertyFilterSpec pSpec = new VimApi25.PropertyFilterSpec();
			pSpec.propSet = new VimApi25.PropertySpec[] { new VimApi25.PropertySpec() };
			pSpec.propSet[0].all = properties == null || properties.Length == 0;
			// allSpecified mirrors all, so the optional all flag is sent only when it is true.
			pSpec.propSet[0].allSpecified = pSpec.propSet[0].all;
			pSpec.propSet[0].type = mobj.type;
			pSpec.propSet[0].pathSet = properties;
         pSpec.objectSet = new VimApi25.ObjectSpec[] { new VimApi25.ObjectSpec() };
			pSpec.objectSet[0].obj = mobj;
			pSpec.objectSet[0].skip = false;
         
         return this._service.RetrieveProperties(this._propCol, new VimApi25.PropertyFilterSpec[] { pSpec });
		}
		#endregion

      #region public get View
      public ViewBase GetView(ManagedObjectReference moRef, string[] properties)
		{
			if (moRef == null)
			{
				throw new Exception(Messages.NullReference);
			}
			// Only the first result is used, and its obj becomes the reference held by the new
			// view.
			VimApi25.ObjectContent[] _objCont = this.GetObjectProperties(moRef.vim, properties);

			if (_objCont.Length > 0)
			{
				object[] param = { this, new ManagedObjectReference(_objCont[0].obj) };
				// The view class is found by name: "EVLATRO.Vim." plus the reference's Type, so
				// Type "ComputeResource" gives EVLATRO.Vim.ComputeResource, built through a
				// constructor taking (VimClient, ManagedObjectReference). A name with no such
				// class or constructor makes this throw.
				ObjectHandle handle = Activator.CreateInstance(null, "EVLATRO.Vim." + moRef.Type, false, BindingFlags.Default, null, param, null, null, null);
				return (ViewBase)handle.Unwrap();
			}
			else
			{
				return null;
			}
		}
      #endregion

		#region public GetEntityView

		/// <summary>
		/// Builds a view by name the same way as GetView, for FindEntityViews; morType must name a
		/// class in this namespace that derives from EntityViewBase, or the cast fails.
		/// </summary>
		private EntityViewBase createEntityViewBase(string morType, VimApi25.ManagedObjectReference obj)
		{
			object[] param = { this, new ManagedObjectReference(obj) };
			ObjectHandle handle = Activator.CreateInstance(null, "EVLATRO.Vim." + morType, false, BindingFlags.Default, null, param, null, null, null);
			return (EntityViewBase)handle.Unwrap();
		}
		#endregion

      #region public find

      /// <summary>
      /// Lists every datacenter reachable from the root folder. The traversal spec carries a name
      /// and selects itself by that name, so it recurses through nested folders. skip keeps the
      /// root folder itself out of the result, and only objects of type Datacenter return
      /// properties.
      /// </summary>
      private VimApi25.ObjectContent[] getDatacenters(string[] properties)
		{
			VimApi25.PropertySpec propertySpec = new VimApi25.PropertySpec();
			propertySpec.type = "Datacenter";
			propertySpec.pathSet = properties;
			propertySpec.all = properties == null || properties.Length == 0;
			propertySpec.allSpecified = propertySpec.all;

			//Now create Objects objectSpec
			//Start the traversal by using the root folder
			VimApi25.SelectionSpec sSpec = new VimApi25.SelectionSpec();
			sSpec.name = "folder2childEntity";

			VimApi25.TraversalSpec tSpec = new VimApi25.TraversalSpec();
			tSpec.type = "Folder";
			tSpec.path = "childEntity";
			tSpec.name = sSpec.name;
			tSpec.selectSet = new VimApi25.SelectionSpec[] { sSpec };

			VimApi25.ObjectSpec objectSpec = new VimApi25.ObjectSpec();
			objectSpec.obj = this._rootFolder;
			objectSpec.skip = true;
			objectSpec.selectSet = new VimApi25.SelectionSpec[] { tSpec };

			VimApi25.PropertyFilterSpec pfs = new VimApi25.PropertyFilterSpec();
			pfs.propSet = new VimApi25.PropertySpec[] { propertySpec };
			pfs.objectSet = new VimApi25.ObjectSpec[] { objectSpec };

         return this._service.RetrieveProperties(this._propCol, new VimApi25.PropertyFilterSpec[] { pfs });
		}

		/// <summary>
		/// Runs the same recursive folder walk, but starts at one datacenter and enters through its
		/// vmFolder, so only virtual machines in that datacenter's VM folder tree come back.
		/// </summary>
		private VimApi25.ObjectContent[] getVMs(VimApi25.ManagedObjectReference dcMoRef, string[] properties)
		{
			VimApi25.PropertySpec propertySpec = new VimApi25.PropertySpec();
			propertySpec.type = "VirtualMachine";
			propertySpec.pathSet = properties;
			propertySpec.all = properties == null || properties.Length == 0;
			propertySpec.allSpecified = propertySpec.all;

			// vmFolder selectionSpec
			VimApi25.SelectionSpec sSpec = new VimApi25.SelectionSpec();
			sSpec.name = "folder2childEntity";

			VimApi25.TraversalSpec folderTspec = new VimApi25.TraversalSpec();
			folderTspec.type = "Folder";
			folderTspec.path = "childEntity";
			folderTspec.name = sSpec.name;
			folderTspec.selectSet = new VimApi25.SelectionSpec[] { sSpec };

			// Datacenter selectionSpec
			VimApi25.TraversalSpec dcTSpec = new VimApi25.TraversalSpec();
			dcTSpec.type = "Datacenter";
			dcTSpec.path = "vmFolder";
			// This spec has no name because nothing refers back to it; only the folder spec
			// recurses.
			dcTSpec.selectSet = new VimApi25.SelectionSpec[] { folderTspec };

			// ObjectSpec
			VimApi25.ObjectSpec objSpec = new VimApi25.ObjectSpec();
			objSpec.obj = dcMoRef;
			objSpec.skip = true;
			objSpec.selectSet = new VimApi25.SelectionSpec[] { dcTSpec };

			//PropertyFilterSpec
			VimApi25.PropertyFilterSpec pfs = new VimApi25.PropertyFilterSpec();
			pfs.propSet = new VimApi25.PropertySpec[] { propertySpec };
			pfs.objectSet = new VimApi25.ObjectSpec[] { objSpec };

         return this._service.RetrieveProperties(this._propCol, new VimApi25.PropertyFilterSpec[] { pfs });
		}

		/// <summary>
		/// Mirrors getVMs but enters through datastoreFolder, so it returns each datacenter's
		/// datastores from its datastore folder tree.
		/// </summary>
		private VimApi25.ObjectContent[] getDatastores(VimApi25.ManagedObjectReference dcMoRef, string[] properties)
		{
			VimApi25.PropertySpec propertySpec = new VimApi25.PropertySpec();
			propertySpec.type = "Datastore";
			propertySpec.pathSet = properties;
			propertySpec.all = properties == null || properties.Length == 0;
			propertySpec.allSpecified = propertySpec.all;

			// datastoreFolder selectionSpec
			VimApi25.SelectionSpec sSpec = new VimApi25.SelectionSpec();
			sSpec.name = "folder2childEntity";

			VimApi25.TraversalSpec folderTspec = new VimApi25.TraversalSpec();
			folderTspec.type = "Folder";
			folderTspec.path = "childEntity";
			folderTspec.name = sSpec.name;
			folderTspec.selectSet = new VimApi25.SelectionSpec[] { sSpec };

			// Datacenter selectionSpec
			VimApi25.TraversalSpec dcTSpec = new VimApi25.TraversalSpec();
			dcTSpec.type = "Datacenter";
			dcTSpec.path = "datastoreFolder";
			dcTSpec.selectSet = new VimApi25.SelectionSpec[] { folderTspec };

			// ObjectSpec
			VimApi25.ObjectSpec objSpec = new VimApi25.ObjectSpec();
			objSpec.obj = dcMoRef;
			objSpec.skip = true;
			objSpec.selectSet = new VimApi25.SelectionSpec[] { dcTSpec };

			//PropertyFilterSpec
			VimApi25.PropertyFilterSpec pfs = new VimApi25.PropertyFilterSpec();
			pfs.propSet = new VimApi25.PropertySpec[] { propertySpec };
			pfs.objectSet = new VimApi25.ObjectSpec[] { objSpec };

         return this._service.RetrieveProperties(this._propCol, new VimApi25.PropertyFilterSpec[] { pfs });

		}

		/// <summary>
		/// Hosts sit below compute resources in the host folder, so besides the recursive folder
		/// walk the folder spec also steps from each compute resource into its host list; only
		/// HostSystem objects return properties.
		/// </summary>
		private VimApi25.ObjectContent[] getHosts(VimApi25.ManagedObjectReference dcMoRef, string[] properties)
		{
			VimApi25.PropertySpec propertySpec = new VimApi25.PropertySpec();
			propertySpec.type = "HostSystem";
			propertySpec.pathSet = properties;
			propertySpec.all = properties == null || properties.Length == 0;
			propertySpec.allSpecified = propertySpec.all;

			VimApi25.SelectionSpec sSpec = new VimApi25.SelectionSpec();
			sSpec.name = "folder2childEntity";

			VimApi25.TraversalSpec computeResourceTSpec = new VimApi25.TraversalSpec();
			computeResourceTSpec.type = "ComputeResource";
			// This spec has no name and no selectSet, so the walk stops at the hosts.
			computeResourceTSpec.path = "host";

			// hostFolder selection
			VimApi25.TraversalSpec folderTspec = new VimApi25.TraversalSpec();
			folderTspec.type = "Folder";
			folderTspec.path = "childEntity";
			folderTspec.name = sSpec.name;
			folderTspec.selectSet = new VimApi25.SelectionSpec[] { sSpec, computeResourceTSpec };

			// Datacenter selectionSpec
			VimApi25.TraversalSpec dcTSpec = new VimApi25.TraversalSpec();
			dcTSpec.type = "Datacenter";
			dcTSpec.path = "hostFolder";
			dcTSpec.selectSet = new VimApi25.SelectionSpec[] { folderTspec };

			// ObjectSpec
			VimApi25.ObjectSpec objSpec = new VimApi25.ObjectSpec();
			objSpec.obj = dcMoRef;
			objSpec.skip = true;
			objSpec.selectSet = new VimApi25.SelectionSpec[] { dcTSpec };

			//PropertyFilterSpec
			VimApi25.PropertyFilterSpec pfs = new VimApi25.PropertyFilterSpec();
			pfs.propSet = new VimApi25.PropertySpec[] { propertySpec };
			pfs.objectSet = new VimApi25.ObjectSpec[] { objSpec };

         return this._service.RetrieveProperties(this._propCol, new VimApi25.PropertyFilterSpec[] { pfs });
		}

		/// <summary>
		/// Runs the same walk as getHosts without the step into hosts, since the compute resources
		/// are themselves child entities of the host folder tree.
		/// </summary>
		private VimApi25.ObjectContent[] getComputeResources(VimApi25.ManagedObjectReference dcMoRef, string[] properties)
		{
			VimApi25.PropertySpec propertySpec = new VimApi25.PropertySpec();
			propertySpec.type = "ComputeResource";
			propertySpec.pathSet = properties;
			propertySpec.all = properties == null || properties.Length == 0;
			propertySpec.allSpecified = propertySpec.all;

			VimApi25.SelectionSpec sSpec = new VimApi25.SelectionSpec();
			sSpec.name = "folder2childEntity";

			// hostFolder selection
			VimApi25.TraversalSpec folderTspec = new VimApi25.TraversalSpec();
			folderTspec.type = "Folder";
			folderTspec.path = "childEntity";
			folderTspec.name = sSpec.name;
			folderTspec.selectSet = new VimApi25.SelectionSpec[] { sSpec };

			// Datacenter selectionSpec
			VimApi25.TraversalSpec dcTSpec = new VimApi25.TraversalSpec();
			dcTSpec.type = "Datacenter";
			dcTSpec.path = "hostFolder";
			dcTSpec.selectSet = new VimApi25.SelectionSpec[] { folderTspec };

			// ObjectSpec
			VimApi25.ObjectSpec objSpec = new VimApi25.ObjectSpec();
			objSpec.obj = dcMoRef;
			objSpec.skip = true;
			objSpec.selectSet = new VimApi25.SelectionSpec[] { dcTSpec };

			//PropertyFilterSpec
			VimApi25.PropertyFilterSpec pfs = new VimApi25.PropertyFilterSpec();
			pfs.propSet = new VimApi25.PropertySpec[] { propertySpec };
			pfs.objectSet = new VimApi25.ObjectSpec[] { objSpec };

         return this._service.RetrieveProperties(this._propCol, new VimApi25.PropertyFilterSpec[] { pfs });
		}

		/// <summary>
		/// Gathers raw objects for the requested view type and turns them into views. For every
		/// type but Datacenter it first lists the datacenters with only their name, then queries
		/// each one with the caller's properties. A type not handled here yields an empty list.
		/// </summary>
		public List<EntityViewBase> FindEntityViews(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties)
		{
			List<EntityViewBase> items = new List<EntityViewBase>();
			// Type.ToString gives the full name, so EVLATRO.Vim.HostSystem becomes HostSystem, the
			// name that createEntityViewBase turns back into a class.
			string morType = viewType.ToString().Replace("EVLATRO.Vim.", "");

			List<VimApi25.ObjectContent> _objCont = new List<VimApi25.ObjectContent>();

			if (viewType.Equals(typeof(EVLATRO.Vim.Datastore)))
			{
				VimApi25.ObjectContent[] _dcCont = getDatacenters(new string[] { "name" });
				for (int i = 0; (_dcCont != null && i < _dcCont.Length); i++)
				{
					VimApi25.ObjectContent[] _dsCont = getDatastores(_dcCont[i].obj, properties);
					for (int j = 0; (_dsCont != null && j < _dsCont.Length); j++)
					{
						_objCont.Add(_dsCont[j]);
					}
				}
			}
			else if (viewType.Equals(typeof(EVLATRO.Vim.Datacenter)))
			{
				VimApi25.ObjectContent[] _dcCont = getDatacenters(properties);
				for (int i = 0; (_dcCont != null && i < _dcCont.Length); i++)
				{
					_objCont.Add(_dcCont[i]);
				}
			}
			else if (viewType.Equals(typeof(EVLATRO.Vim.VirtualMachine)))
			{
				VimApi25.ObjectContent[] _dcCont = getDatacenters(new string[] { "name" });
				for (int i = 0; (_dcCont != null && i < _dcCont.Length); i++)
				{
					VimApi25.ObjectContent[] _vmCont = getVMs(_dcCont[i].obj, properties);
					for (int j = 0; (_vmCont != null && j < _vmCont.Length); j++)
					{
						_objCont.Add(_vmCont[j]);
					}
				}
			}
			else if (viewType.Equals(typeof(EVLATRO.Vim.HostSystem)))
			{
				VimApi25.ObjectContent[] _dcCont = getDatacenters(new string[] { "name" });
				for (int i = 0; (_dcCont != null && i < _dcCont.Length); i++)
				{
					VimApi25.ObjectContent[] _hosts = getHosts(_dcCont[i].obj, properties);
					for (int j = 0; (_hosts != null && j < _hosts.Length); j++)
					{
						_objCont.Add(_hosts[j]);
					}
				}
			}
			else if (viewType.Equals(typeof(EVLATRO.Vim.ComputeResource)))
			{
				VimApi25.ObjectContent[] _dcCont = getDatacenters(new string[] { "name" });
				for (int i = 0; (_dcCont != null && i < _dcCont.Length); i++)
				{
					VimApi25.ObjectContent[] _cr = getComputeResources(_dcCont[i].obj, properties);
					for (int j = 0; (_cr != null && j < _cr.Length); j++)
					{
						_objCont.Add(_cr[j]);
					}
				}
			}

			// With no filter, every object becomes a view. With a filter, an object is kept when
			// one of its returned properties is named by a filter key and its value's text equals
			// that key's value. Filter keys must therefore be among the fetched properties, or
			// properties must be empty. Example: filter name=vm1 with properties {"name"} keeps a
			// machine named vm1 and drops vm2.
			foreach (VimApi25.ObjectContent obj in _objCont)
			{
				if (filter != null)
				{
					// An object that came back without properties cannot match a filter and is
					// dropped.
					if (obj.propSet != null)
					{
						bool bAdded = false;
						for (int j = 0; !bAdded && j < filter.Count; j++)
						{
							foreach (VimApi25.DynamicProperty pSet in obj.propSet)
							{
								string wantedValue = filter.Get(pSet.name);
								// Get returns null for a name that is not a filter key, so
								// properties the filter does not mention are ignored.
								if (wantedValue != null && wantedValue == pSet.val.ToString())
								{
									EntityViewBase eView = createEntityViewBase(morType, obj.obj);
									items.Add(eView);
									bAdded = true;
									break;
								}
							}
						}
					}
				}
				else
				{
					EntityViewBase eView = createEntityViewBase(morType, obj.obj);
					items.Add(eView);
				}
			}
			return items;
		}
		#endregion
	}
}
