/*
 * Wraps objects of the generated VimApi25 SOAP types in EVLATRO.Vim classes. Each class holds one
 * generated object in a vim member and exposes its fields as properties, converting nested values
 * on every get and set. Utils converts in both directions by type name. VimToEVLATRO swaps the
 * namespace and builds wrappers by reflection, falling back to the nearest wrapped base type;
 * EVLATROToVim unwraps by finding which of four root wrapper classes an object derives from.
 * MethodFault.GetFault rebuilds a generated fault from a SoapException detail and wraps it.
 * GetMoProperty reads one managed-object property through a VimClient and converts it the same
 * way.
 */
namespace EVLATRO.Vim {
  using System;
  using System.Web.Services;
  using System.Web.Services.Protocols;
  using System.Xml.Serialization;

  public class HostStorageDeviceInfo : DynamicData {
    /// <summary>
    /// Runs the base constructor first and then replaces vim with a fresh generated
    /// HostStorageDeviceInfo, so the casts in the properties below succeed on a new wrapper.
    /// </summary>
    public HostStorageDeviceInfo()
      : base() {
      this.vim = new VimApi25.HostStorageDeviceInfo();
    }

    /// <summary>
    /// Keeps the caller's object by reference, so setters write straight into input. A null input
    /// is stored as is, and every property then throws.
    /// </summary>
    public HostStorageDeviceInfo(VimApi25.HostStorageDeviceInfo input)
      : base() {
      this.vim = input;
    }

    /// <summary>
    /// Each get builds a new wrapper array over the generated elements, so replacing an entry in
    /// the returned array does not change vim. A null field gives null, and the setter stores the
    /// unwrapped generated objects.
    /// </summary>
    public HostHostBusAdapter[] HostBusAdapter { 
      get { return (HostHostBusAdapter[])Utils.VimToEVLATRO(((VimApi25.HostStorageDeviceInfo)this.vim).hostBusAdapter); }
      set { ((VimApi25.HostStorageDeviceInfo)this.vim).hostBusAdapter = (VimApi25.HostHostBusAdapter[])Utils.EVLATROToVim(value); }
    }

    public ScsiLun[] ScsiLun { 
      get { return (ScsiLun[])Utils.VimToEVLATRO(((VimApi25.HostStorageDeviceInfo)this.vim).scsiLun); }
      set { ((VimApi25.HostStorageDeviceInfo)this.vim).scsiLun = (VimApi25.ScsiLun[])Utils.EVLATROToVim(value); }
    }

    /// <summary>
    /// A single value is wrapped as the most derived EVLATRO.Vim class that exists for its runtime
    /// type, not necessarily as HostScsiTopology itself.
    /// </summary>
    public HostScsiTopology ScsiTopology { 
      get { return (HostScsiTopology)Utils.VimToEVLATRO(((VimApi25.HostStorageDeviceInfo)this.vim).scsiTopology); }
      set { ((VimApi25.HostStorageDeviceInfo)this.vim).scsiTopology = (VimApi25.HostScsiTopology)Utils.EVLATROToVim(value); }
    }
  }

  /// <summary>
  /// Root of the fault wrappers. It declares its own vim field, which subclasses overwrite in their
  /// constructors. EVLATROToVim returns this field for anything that derives from this class.
  /// </summary>
  public class MethodFault {
    internal VimApi25.MethodFault vim;
    
    public MethodFault() {
      this.vim = new VimApi25.MethodFault();
    }

    /// <summary>
    /// Keeps input by reference. A null input leaves vim null, and every property then throws.
    /// </summary>
    public MethodFault(VimApi25.MethodFault input) {
      this.vim = input;
    }

    public DynamicProperty[] DynamicProperty { 
      get { return (DynamicProperty[])Utils.VimToEVLATRO(this.vim.dynamicProperty); }
      set { this.vim.dynamicProperty = (VimApi25.DynamicProperty[])Utils.EVLATROToVim(value); }
    }

    /// <summary>
    /// Plain string passed straight through to the generated field, with no conversion.
    /// </summary>
    public string DynamicType { 
      get { return this.vim.dynamicType; }
      set { this.vim.dynamicType = value; }
    }

    /// <summary>
    /// The generated faultCause is rewrapped on every get, so two reads give two different wrapper
    /// objects.
    /// </summary>
    public LocalizedMethodFault FaultCause { 
      get { return (LocalizedMethodFault)Utils.VimToEVLATRO(this.vim.faultCause); }
      set { this.vim.faultCause = (VimApi25.LocalizedMethodFault)Utils.EVLATROToVim(value); }
    }

    /// <summary>
    /// Returns null when the exception has no detail, when the first detail element's name lacks
    /// the text Fault, or when no matching EVLATRO.Vim class exists. Only the first detail child is
    /// ever read.
    /// </summary>
    public static MethodFault GetFault(SoapException soapEx) {
      if (soapEx.Detail == null || !soapEx.Detail.HasChildNodes) { return null; } // Not a VIM fault
      if (!soapEx.Detail.FirstChild.Name.Contains("Fault")) { return null; } // Not a VIM fault

      // Example: a detail element named InvalidLoginFault gives VimApi25.InvalidLoginFault. The
      // lookup below ignores case and returns null instead of throwing when the name is unknown.
      string typeName = "VimApi25." + soapEx.Detail.FirstChild.Name;
      System.Reflection.Assembly vimAssembly = System.Reflection.Assembly.GetAssembly(typeof(VimApi25.VimService));
      Type type = vimAssembly.GetType(typeName, false, true);
      if (type == null) {
        // Only the trailing Fault is removed, so InvalidLoginFault becomes VimApi25.InvalidLogin
        // and RuntimeFaultFault VimApi25.RuntimeFault. This second lookup throws TypeLoadException
        // if the name is still unknown, rather than returning null.
        typeName = System.Text.RegularExpressions.Regex.Replace(typeName, "Fault$", "");
        type = vimAssembly.GetType(typeName, true, true);
      }

      // Type.GetType with a name that has no assembly part searches only the calling assembly and
      // mscorlib. A wrapper therefore counts as present only when it is compiled into this
      // assembly, and this result serves only as that check.
      Type evlatroType = Type.GetType(typeName.Replace("VimApi25", "EVLATRO.Vim"), false, true);
      if (evlatroType == null) { return null; }

      // Creates the fault by type name, through its parameterless constructor, from the assembly
      // named VimService25. That assembly has to be the one vimAssembly came from for the cast
      // below to hold. The cast also throws if the type does not derive from VimApi25.MethodFault.
      System.Runtime.Remoting.ObjectHandle objHandler = Activator.CreateInstance("VimService25", type.ToString());

      VimApi25.MethodFault vimObj = (VimApi25.MethodFault)objHandler.Unwrap();
      // Each child element name must match a public property of the generated type exactly in
      // case, and that property must accept a string. Nested markup is flattened to its InnerText.
      // A name with no property leaves prop null, and SetValue then throws.
      foreach (System.Xml.XmlNode node in soapEx.Detail.FirstChild.ChildNodes) {
        System.Reflection.PropertyInfo prop = (type.GetProperty(node.Name));
        prop.SetValue(vimObj, node.InnerText, null);
      }

      // Goes through the same reflective wrapping as other values, so a VimApi25.InvalidLogin
      // comes back as the InvalidLogin wrapper below.
      return (MethodFault)EVLATRO.Vim.Utils.VimToEVLATRO(vimObj);
    }
  }

  public class VimFault : MethodFault {
    /// <summary>
    /// MethodFault's constructor allocates a plain generated MethodFault first. This line discards
    /// it and stores the more specific generated type, and every fault wrapper below follows the
    /// same pattern.
    /// </summary>
    public VimFault() : base() {
      this.vim = new VimApi25.VimFault();
    }

    /// <summary>
    /// The object made by the base constructor is discarded, and the wrapper shares the caller's
    /// generated fault.
    /// </summary>
    public VimFault(VimApi25.VimFault input) : base() {
      this.vim = input;
    }
  }

  /// <summary>
  /// Exception that can carry a wrapped fault next to its message. The constructors without a fault
  /// argument leave MethodFault null, so callers must check it before use.
  /// </summary>
  public class VimException : System.Exception {
    private MethodFault methodFault;

    public VimException() : base() { this.methodFault = null; }
    public VimException(string message) : base(message) { this.methodFault = null; }
    public VimException(string message, MethodFault input) : base(message) { this.methodFault = input; }
    public VimException(string message, MethodFault input, Exception inner) : base(message, inner) { this.methodFault = input; }

    public MethodFault MethodFault {
      get { return methodFault; }
      set { this.methodFault = value; }
    }

  }

  /// <summary>
  /// Adds typed access to the generated fault's base64Token string. The casts in Base64Token rely
  /// on the constructors having stored a VimApi25.SSPIChallenge.
  /// </summary>
  public class SSPIChallenge : VimFault {
    public SSPIChallenge() : base() {
      this.vim = new VimApi25.SSPIChallenge();
    }

    public SSPIChallenge(VimApi25.SSPIChallenge input) : base() {
      this.vim = input;
    }

    public string Base64Token { 
      get { return ((VimApi25.SSPIChallenge)this.vim).base64Token; }
      set { ((VimApi25.SSPIChallenge)this.vim).base64Token = value; }
    }
  }

  /// <summary>
  /// RuntimeFault and the classes after it add no members. They give the name-based lookups in
  /// GetFault and VimToEVLATRO a class with the matching name, so those faults are wrapped as
  /// themselves rather than as VimFault.
  /// </summary>
  public class RuntimeFault : VimFault {
    public RuntimeFault() : base() {
      this.vim = new VimApi25.RuntimeFault();
    }

    public RuntimeFault(VimApi25.RuntimeFault input) : base() {
      this.vim = input;
    }
  }

  public class InvalidLocale : VimFault {
    public InvalidLocale() : base() {
      this.vim = new VimApi25.InvalidLocale();
    }

    public InvalidLocale(VimApi25.InvalidLocale input) : base() {
      this.vim = input;
    }
  }

  public class InvalidLogin : VimFault {
    public InvalidLogin() : base() {
      this.vim = new VimApi25.InvalidLogin();
    }

    public InvalidLogin(VimApi25.InvalidLogin input) : base() {
      this.vim = input;
    }
  }

  public class NoPermission : VimFault {
    public NoPermission() : base() {
      this.vim = new VimApi25.NoPermission();
    }

    public NoPermission(VimApi25.NoPermission input) : base() {
      this.vim = input;
    }
  }

  public class NotSupported : VimFault {
    public NotSupported() : base() {
      this.vim = new VimApi25.NotSupported();
    }

    public NotSupported(VimApi25.NotSupported input) : base() {
      this.vim = input;
    }
  }

  public static class Utils {
    /// <summary>
    /// Asks the client for one property path of one managed object. Only the first property of the
    /// first returned object is converted. Any empty level or a null value gives null rather than
    /// an exception. Strings and numbers come back unchanged.
    /// </summary>
    public static object GetMoProperty(string property, VimApi25.ManagedObjectReference mor, VimClient client) {
      VimApi25.ObjectContent[] objContent = client.GetObjectProperties(mor, new string[] { property });
      if (objContent == null || objContent.Length < 1 || objContent[0].propSet == null || objContent[0].propSet.Length < 1 || objContent[0].propSet[0].val == null) { return null; }
      else { return VimToEVLATRO(objContent[0].propSet[0].val); }
    }

    /// <summary>
    /// Decides by the runtime type's full name. Anything whose name lacks VimApi25 is returned as
    /// is, including strings, numbers and arrays of them such as System.String[].
    /// </summary>
    public static object VimToEVLATRO(object source) {
      if (source == null) { return null; }
      if (!(source.GetType().ToString()).Contains("VimApi25")) { return source; }

      if (source.GetType().IsArray) {
        // The cast to object[] works for any array of a reference type through array covariance.
        object[] tmpArray = (object[])source;

        // The array type name VimApi25.OvfFileItem[] becomes EVLATRO.Vim.OvfFileItem[], and the
        // length is passed as the single constructor argument that array types accept.
        System.Runtime.Remoting.ObjectHandle objHandler = CreateEVLATROObject(tmpArray, new object[] { tmpArray.Length });
        object[] retArray = (object[])objHandler.Unwrap();

        for (int x = 0; x < tmpArray.Length; x++) {
          // Each element is wrapped by its own runtime type, so a derived generated element gets
          // the derived wrapper. Null entries stay null. Example: a length-3 array with a null in
          // the middle gives a length-3 wrapper array with the same null. Nested members are
          // converted later by each wrapper's own getters.
          if (tmpArray[x] != null) { retArray[x] = CreateEVLATROObject(tmpArray[x], new object[] { tmpArray[x] }).Unwrap(); }
        }

        return retArray;
      }

      return CreateEVLATROObject(source, new object[] { source }).Unwrap();
    }

    /// <summary>
    /// Tries to construct the EVLATRO.Vim counterpart of source's type from the executing assembly,
    /// since the assembly name is null. On failure it logs and retries with the base type's name,
    /// always passing the same args.
    /// </summary>
    private static System.Runtime.Remoting.ObjectHandle CreateEVLATROObject(object source, object[] args) {
      Type type = source.GetType();

      Exception firstEx = null;
      System.Runtime.Remoting.ObjectHandle objHandler = null;
      do {
        try {
          objHandler = System.Activator.CreateInstance(null, type.ToString().Replace("VimApi25", "EVLATRO.Vim"), false, System.Reflection.BindingFlags.Default, null, args, null, null, null);
        }
        catch (Exception createEx) {
          // Keeps the error from the most specific type. That error is rethrown when the walk runs
          // past System.Object.
          if (firstEx == null) { firstEx = createEx; }
          VimClient.LogError("Unknown entity " + type.ToString());
          VimClient.LogError(createEx.ToString());
          if (type.BaseType == null) {
            VimClient.LogError("Unable to allocate" + type.ToString());
            throw firstEx;
          } else {
            // Example: for a generated subtype with no wrapper, the next pass tries the wrapper of
            // its generated base, which accepts the derived object, so the caller gets the nearest
            // wrapped ancestor holding the full object. For an array the chain is System.Array and
            // then System.Object, and it ends in the rethrow.
            type = type.BaseType;
            VimClient.LogError("Attempting to allocate base class " + type.ToString());
          }
        }
      } while (objHandler == null);

      return objHandler;
    }

    /// <summary>
    /// The four wrapper roots EVLATROToVim knows how to unwrap. unknown marks anything outside
    /// them.
    /// </summary>
    private enum BaseTypes { dynamicData, dynamicProperty, managedObjectReference, methodFault, unknown = -1 };

    /// <summary>
    /// Mirror of VimToEVLATRO. Values whose type name lacks EVLATRO.Vim pass through, and wrappers
    /// are unwrapped to their vim member instead of being rebuilt.
    /// </summary>
    public static object EVLATROToVim(object source) {
      if (source == null) { return null; }
      if (!(source.GetType().ToString()).Contains("EVLATRO.Vim")) { return source; }

      if (source.GetType().IsArray) {
        object[] tmpArray = (object[])source;
        Type tmpType = tmpArray.GetType();

        // The generated array is created by name in the assembly named VimService25, with the same
        // length. For example, an OvfFileItem[] of length 2 becomes a VimApi25.OvfFileItem[] of
        // length 2, with nulls kept.
        System.Runtime.Remoting.ObjectHandle objHandler = Activator.CreateInstance("VimService25", tmpType.ToString().Replace("EVLATRO.Vim", "VimApi25"), false, System.Reflection.BindingFlags.Default, null, new object[] { tmpArray.Length }, null, null, null);
        object[] retArray = (object[])objHandler.Unwrap();

        for (int x = 0; x < tmpArray.Length; x++) {
          if (tmpArray[x] != null) {
            // Each element is unwrapped according to its root class. An element outside the four
            // roots throws InvalidCastException and aborts the whole conversion.
            EVLATRO.Vim.Utils.BaseTypes baseType = GetVeryBaseClass(tmpArray[x]);
            switch (baseType) {
              case EVLATRO.Vim.Utils.BaseTypes.dynamicData:
                retArray[x] = ((DynamicData)tmpArray[x]).vim;
                break;
              case EVLATRO.Vim.Utils.BaseTypes.dynamicProperty:
                retArray[x] = ((DynamicProperty)tmpArray[x]).vim;
                break;
              case EVLATRO.Vim.Utils.BaseTypes.methodFault:
                retArray[x] = ((MethodFault)tmpArray[x]).vim;
                break;
              case EVLATRO.Vim.Utils.BaseTypes.managedObjectReference:
                retArray[x] = ((ManagedObjectReference)tmpArray[x]).vim;
                break;
              default:
                throw new InvalidCastException();
            }
          }
        }

        return retArray;
      }

      // Same unwrapping for a single object. Any EVLATRO.Vim object that derives from none of the
      // roots throws InvalidCastException.
      switch (GetVeryBaseClass(source)) {
        case EVLATRO.Vim.Utils.BaseTypes.dynamicData:
          return ((DynamicData)source).vim;
        case EVLATRO.Vim.Utils.BaseTypes.dynamicProperty:
          return ((DynamicProperty)source).vim;
        case EVLATRO.Vim.Utils.BaseTypes.managedObjectReference:
          return ((ManagedObjectReference)source).vim;
        case EVLATRO.Vim.Utils.BaseTypes.methodFault:
          return ((MethodFault)source).vim;
        default:
          throw new InvalidCastException();
      }
    }

    /// <summary>
    /// Walks from the runtime type up through BaseType and returns the first root it meets.
    /// Example: SSPIChallenge goes to VimFault, then to MethodFault, giving methodFault. Stepping
    /// past System.Object yields null and so unknown.
    /// </summary>
    private static EVLATRO.Vim.Utils.BaseTypes GetVeryBaseClass(object obj) {
      Type type = obj.GetType();
      do {
        if (type == null) { return EVLATRO.Vim.Utils.BaseTypes.unknown; }
        if (type.Equals(typeof(DynamicProperty))) { return EVLATRO.Vim.Utils.BaseTypes.dynamicProperty; }
        if (type.Equals(typeof(DynamicData))) { return EVLATRO.Vim.Utils.BaseTypes.dynamicData; }
        if (type.Equals(typeof(ManagedObjectReference))) { return EVLATRO.Vim.Utils.BaseTypes.managedObjectReference; }
        if (type.Equals(typeof(MethodFault))) { return EVLATRO.Vim.Utils.BaseTypes.methodFault; }
        type = type.BaseType;
      } while (true);
    }
  }

  public class OvfValidateHostResult : DynamicData {
    public OvfValidateHostResult() : base() {
      this.vim = new VimApi25.OvfValidateHostResult();
    }

    public OvfValidateHostResult(VimApi25.OvfValidateHostResult input) : base() {
      this.vim = input;
    }

    /// <summary>
    /// Each nullable member maps onto a generated value plus its Specified flag, which
    /// XmlSerializer uses to decide whether to emit the element. Setting 5 stores 5 and sets the
    /// flag. Setting null only clears the flag: the old number stays in the field, but the getter
    /// returns null and the value is not serialized.
    /// </summary>
    public long? DownloadSize { 
      get { if (((VimApi25.OvfValidateHostResult)this.vim).downloadSizeSpecified) { return ((VimApi25.OvfValidateHostResult)this.vim).downloadSize; } else { return null; } }
      set { ((VimApi25.OvfValidateHostResult)this.vim).downloadSizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfValidateHostResult)this.vim).downloadSize = (long)value; } }
    }

    public long? FlatDeploymentSize { 
      get { if (((VimApi25.OvfValidateHostResult)this.vim).flatDeploymentSizeSpecified) { return ((VimApi25.OvfValidateHostResult)this.vim).flatDeploymentSize; } else { return null; } }
      set { ((VimApi25.OvfValidateHostResult)this.vim).flatDeploymentSizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfValidateHostResult)this.vim).flatDeploymentSize = (long)value; } }
    }

    public long? SparseDeploymentSize { 
      get { if (((VimApi25.OvfValidateHostResult)this.vim).sparseDeploymentSizeSpecified) { return ((VimApi25.OvfValidateHostResult)this.vim).sparseDeploymentSize; } else { return null; } }
      set { ((VimApi25.OvfValidateHostResult)this.vim).sparseDeploymentSizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfValidateHostResult)this.vim).sparseDeploymentSize = (long)value; } }
    }

    /// <summary>
    /// Returns and stores the very same string array, so editing its entries changes vim directly.
    /// </summary>
    public string[] SupportedDiskProvisioning { 
      get { return ((VimApi25.OvfValidateHostResult)this.vim).supportedDiskProvisioning; }
      set { ((VimApi25.OvfValidateHostResult)this.vim).supportedDiskProvisioning = value; }
    }

    /// <summary>
    /// Error and Warning are rewrapped on every get, so compare their contents rather than their
    /// references.
    /// </summary>
    public LocalizedMethodFault[] Error {
      get { return (LocalizedMethodFault[])Utils.VimToEVLATRO(((VimApi25.OvfValidateHostResult)this.vim).error); }
      set { ((VimApi25.OvfValidateHostResult)this.vim).error = (VimApi25.LocalizedMethodFault[])Utils.EVLATROToVim(value); }
    }

    public LocalizedMethodFault[] Warning {
      get { return (LocalizedMethodFault[])Utils.VimToEVLATRO(((VimApi25.OvfValidateHostResult)this.vim).warning); }
      set { ((VimApi25.OvfValidateHostResult)this.vim).warning = (VimApi25.LocalizedMethodFault[])Utils.EVLATROToVim(value); }
    }
  }

  public class OvfManagerCommonParams : DynamicData {
    public OvfManagerCommonParams() : base() {
      this.vim = new VimApi25.OvfManagerCommonParams();
    }

    public OvfManagerCommonParams(VimApi25.OvfManagerCommonParams input) : base() {
      this.vim = input;
    }

    public string DeploymentOption { 
      get { return ((VimApi25.OvfManagerCommonParams)this.vim).deploymentOption; }
      set { ((VimApi25.OvfManagerCommonParams)this.vim).deploymentOption = value; }
    }

    public string Locale { 
      get { return ((VimApi25.OvfManagerCommonParams)this.vim).locale; }
      set { ((VimApi25.OvfManagerCommonParams)this.vim).locale = value; }
    }

    /// <summary>
    /// A null bundle stays null both ways. Entries are wrapped as EVLATRO.Vim.KeyValue or its
    /// nearest wrapped base.
    /// </summary>
    public EVLATRO.Vim.KeyValue[] MsgBundle {
      get { return (EVLATRO.Vim.KeyValue[])Utils.VimToEVLATRO(((VimApi25.OvfManagerCommonParams)this.vim).msgBundle); }
      set { ((VimApi25.OvfManagerCommonParams)this.vim).msgBundle = (VimApi25.KeyValue[])Utils.EVLATROToVim(value); }
    }
  }

  /// <summary>
  /// Adds no members. Its constructors replace the object allocated by OvfManagerCommonParams with
  /// a generated OvfValidateHostParams, which the inherited properties read by casting to
  /// VimApi25.OvfManagerCommonParams.
  /// </summary>
  public class OvfValidateHostParams : OvfManagerCommonParams {
    public OvfValidateHostParams() : base() {
      this.vim = new VimApi25.OvfValidateHostParams();
    }

    public OvfValidateHostParams(VimApi25.OvfValidateHostParams input) : base() {
      this.vim = input;
    }
  }

  public class OvfDeploymentOption : DynamicData {
    public OvfDeploymentOption() : base() {
      this.vim = new VimApi25.OvfDeploymentOption();
    }

    public OvfDeploymentOption(VimApi25.OvfDeploymentOption input) : base() {
      this.vim = input;
    }

    public string Description { 
      get { return ((VimApi25.OvfDeploymentOption)this.vim).description; }
      set { ((VimApi25.OvfDeploymentOption)this.vim).description = value; }
    }
    public string Key { 
      get { return ((VimApi25.OvfDeploymentOption)this.vim).key; }
      set { ((VimApi25.OvfDeploymentOption)this.vim).key = value; }
    }
    public string Label { 
      get { return ((VimApi25.OvfDeploymentOption)this.vim).label; }
      set { ((VimApi25.OvfDeploymentOption)this.vim).label = value; }
    }
  }

  public class OvfConsumerOvfSection : DynamicData {
    public OvfConsumerOvfSection() : base() {
      this.vim = new VimApi25.OvfConsumerOvfSection();
    }

    public OvfConsumerOvfSection(VimApi25.OvfConsumerOvfSection input) : base() {
      this.vim = input;
    }

    /// <summary>
    /// Has no Specified flag here, so the int is read and written directly, and a freshly
    /// constructed wrapper reports 0.
    /// </summary>
    public int LineNumber { 
      get { return ((VimApi25.OvfConsumerOvfSection)this.vim).lineNumber; }
      set { ((VimApi25.OvfConsumerOvfSection)this.vim).lineNumber = value; }
    }

    public string Xml { 
      get { return ((VimApi25.OvfConsumerOvfSection)this.vim).xml; }
      set { ((VimApi25.OvfConsumerOvfSection)this.vim).xml = value; }
    }
  }
  
  public class OvfConsumerOstNode : DynamicData {
    public OvfConsumerOstNode() : base() {
      this.vim = new VimApi25.OvfConsumerOstNode();
    }

    public OvfConsumerOstNode(VimApi25.OvfConsumerOstNode input) : base() {
      this.vim = input;
    }

    public string Type { 
      get { return ((VimApi25.OvfConsumerOstNode)this.vim).type; }
      set { ((VimApi25.OvfConsumerOstNode)this.vim).type = value; }
    }
    public string Id { 
      get { return ((VimApi25.OvfConsumerOstNode)this.vim).id; }
      set { ((VimApi25.OvfConsumerOstNode)this.vim).id = value; }
    }

    /// <summary>
    /// Converts only one level of the tree per get. The returned children wrap the generated child
    /// nodes, and their own Child getters convert the next level when read.
    /// </summary>
    public OvfConsumerOstNode[] Child { 
      get { return (OvfConsumerOstNode[])Utils.VimToEVLATRO(((VimApi25.OvfConsumerOstNode)this.vim).child); }
      set { ((VimApi25.OvfConsumerOstNode)this.vim).child = (VimApi25.OvfConsumerOstNode[])Utils.EVLATROToVim(value); }
    }

    /// <summary>
    /// A null entity stays null. Otherwise the getter returns a new wrapper over the same generated
    /// reference each time.
    /// </summary>
    public EVLATRO.Vim.ManagedObjectReference Entity { 
      get { return (EVLATRO.Vim.ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.OvfConsumerOstNode)this.vim).entity); }
      set { ((VimApi25.OvfConsumerOstNode)this.vim).entity = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
    }

    public OvfConsumerOvfSection[] Section {
      get { return (OvfConsumerOvfSection[])Utils.VimToEVLATRO(((VimApi25.OvfConsumerOstNode)this.vim).section); }
      set { ((VimApi25.OvfConsumerOstNode)this.vim).section = (VimApi25.OvfConsumerOvfSection[])Utils.EVLATROToVim(value); }
    }
  }
  
  public class OvfFileItem : DynamicData {
    public OvfFileItem() : base() {
      this.vim = new VimApi25.OvfFileItem();
    }

    public OvfFileItem(VimApi25.OvfFileItem input) : base() {
      this.vim = input;
    }

    public long? ChunkSize { 
      get { if (((VimApi25.OvfFileItem)this.vim).chunkSizeSpecified) { return ((VimApi25.OvfFileItem)this.vim).chunkSize; } else { return null; } }
      set { ((VimApi25.OvfFileItem)this.vim).chunkSizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfFileItem)this.vim).chunkSize = (long)value; } }
    }

    public string CompressionMethod { 
      get { return ((VimApi25.OvfFileItem)this.vim).compressionMethod; }
      set { ((VimApi25.OvfFileItem)this.vim).compressionMethod = value; }
    }

    public string DeviceId { 
      get { return ((VimApi25.OvfFileItem)this.vim).deviceId; }
      set { ((VimApi25.OvfFileItem)this.vim).deviceId = value; }
    }

    public string Path { 
      get { return ((VimApi25.OvfFileItem)this.vim).path; }
      set { ((VimApi25.OvfFileItem)this.vim).path = value; }
    }

    public long? Size { 
      get { if (((VimApi25.OvfFileItem)this.vim).sizeSpecified) { return ((VimApi25.OvfFileItem)this.vim).size; } else { return null; } }
      set { ((VimApi25.OvfFileItem)this.vim).sizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfFileItem)this.vim).size = (long)value; } }
    }

    /// <summary>
    /// CimType and Create have no Specified flag, so their defaults of 0 and false are
    /// indistinguishable from values set explicitly.
    /// </summary>
    public int CimType { 
      get { return ((VimApi25.OvfFileItem)this.vim).cimType; }
      set { ((VimApi25.OvfFileItem)this.vim).cimType = value; }
    }

    public bool Create { 
      get { return ((VimApi25.OvfFileItem)this.vim).create; }
      set { ((VimApi25.OvfFileItem)this.vim).create = value; }
    }
  }

  public class OvfFile : DynamicData {
    public OvfFile() : base() {
      this.vim = new VimApi25.OvfFile();
    }

    public OvfFile(VimApi25.OvfFile input) : base() {
      this.vim = input;

    }

    public long? Capacity { 
      get { if (((VimApi25.OvfFile)this.vim).capacitySpecified) { return ((VimApi25.OvfFile)this.vim).capacity; } else { return null;} }
      set { ((VimApi25.OvfFile)this.vim).capacitySpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfFile)this.vim).capacity = (long)value; } }
    }

    public long? ChunkSize { 
      get { if (((VimApi25.OvfFile)this.vim).chunkSizeSpecified) { return ((VimApi25.OvfFile)this.vim).chunkSize; } else { return null; } }
      set { ((VimApi25.OvfFile)this.vim).chunkSizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfFile)this.vim).chunkSize = (long)value; } }
    }

    public string CompressionMethod { 
      get { return ((VimApi25.OvfFile)this.vim).compressionMethod; }
      set { ((VimApi25.OvfFile)this.vim).compressionMethod = value; }
    }
    public string DeviceId { 
      get { return ((VimApi25.OvfFile)this.vim).deviceId; }
      set { ((VimApi25.OvfFile)this.vim).deviceId = value; }
    }

    public string Path { 
      get { return ((VimApi25.OvfFile)this.vim).path; }
      set { ((VimApi25.OvfFile)this.vim).path = value; }
    }

    public long? PopulatedSize { 
      get { if (((VimApi25.OvfFile)this.vim).populatedSizeSpecified) { return ((VimApi25.OvfFile)this.vim).populatedSize; } else { return null; } }
      set { ((VimApi25.OvfFile)this.vim).populatedSizeSpecified = value.HasValue; if (value.HasValue) { ((VimApi25.OvfFile)this.vim).populatedSize = (long)value; } }
    }

    /// <summary>
    /// Unlike Capacity, ChunkSize and PopulatedSize, Size is a plain long without a Specified flag,
    /// read and written directly.
    /// </summary>
    public long Size { 
      get { return ((VimApi25.OvfFile)this.vim).size; }
      set { ((VimApi25.OvfFile)this.vim).size = value; }
    }
  }

  public class OvfNetworkInfo : DynamicData {
    public OvfNetworkInfo() : base() {
      this.vim = new VimApi25.OvfNetworkInfo();
    }

    public OvfNetworkInfo(VimApi25.OvfNetworkInfo input) : base() {
      this.vim = input;
    }

    public string Description { 
      get { return ((VimApi25.OvfNetworkInfo)this.vim).description; }
      set { ((VimApi25.OvfNetworkInfo)this.vim).description = value; }
    }
    public string Name { 
      get { return ((VimApi25.OvfNetworkInfo)this.vim).name; }
      set { ((VimApi25.OvfNetworkInfo)this.vim).name = value; }
    }
  }

  public class ImportSpec : DynamicData {
    public ImportSpec() : base() {
      this.vim = new VimApi25.ImportSpec();
    }

    public ImportSpec(VimApi25.ImportSpec input) : base() {
      this.vim = input;
    }

    /// <summary>
    /// The node tree is converted lazily: only the root wrapper is built here.
    /// </summary>
    public OvfConsumerOstNode InstantiationOst { 
      get { return (OvfConsumerOstNode)Utils.VimToEVLATRO(((VimApi25.ImportSpec)this.vim).instantiationOst); }
      set { ((VimApi25.ImportSpec)this.vim).instantiationOst = (VimApi25.OvfConsumerOstNode)Utils.EVLATROToVim(value); }
    }
  }

  public class VirtualMachineImportSpec : ImportSpec {
    public VirtualMachineImportSpec() : base() {
      this.vim = new VimApi25.VirtualMachineImportSpec();
    }

    public VirtualMachineImportSpec(VimApi25.VirtualMachineImportSpec input) : base() {
      this.vim = input;
    }

    /// <summary>
    /// ConfigSpec and ResPoolEntity cast vim to VimApi25.VirtualMachineImportSpec, which is the
    /// type both constructors store.
    /// </summary>
    public VirtualMachineConfigSpec ConfigSpec { 
      get { return (VirtualMachineConfigSpec)Utils.VimToEVLATRO(((VimApi25.VirtualMachineImportSpec)this.vim).configSpec); }
      set { ((VimApi25.VirtualMachineImportSpec)this.vim).configSpec = (VimApi25.VirtualMachineConfigSpec)Utils.EVLATROToVim(value); }
    }
    public ManagedObjectReference ResPoolEntity { 
      get { return (EVLATRO.Vim.ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.VirtualMachineImportSpec)this.vim).resPoolEntity); }
      set { ((VimApi25.VirtualMachineImportSpec)this.vim).resPoolEntity = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
    }
  }

  public class OvfCreateImportSpecResult : DynamicData {
    public OvfCreateImportSpecResult() : base () {
      this.vim = new VimApi25.OvfCreateImportSpecResult();
    }

    public OvfCreateImportSpecResult(VimApi25.OvfCreateImportSpecResult input) : base () {
      this.vim = input;
    }

    public LocalizedMethodFault[] Error {
      get { return (LocalizedMethodFault[])Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecResult)this.vim).error); }
      set { ((VimApi25.OvfCreateImportSpecResult)this.vim).error = (VimApi25.LocalizedMethodFault[])Utils.EVLATROToVim(value); }
    }

    public LocalizedMethodFault[] Warning {
      get { return (LocalizedMethodFault[])Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecResult)this.vim).warning); }
      set { ((VimApi25.OvfCreateImportSpecResult)this.vim).warning = (VimApi25.LocalizedMethodFault[])Utils.EVLATROToVim(value); }
    }

    public OvfFileItem[] FileItem {
      get { return (OvfFileItem[])Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecResult)this.vim).fileItem); }
      set { ((VimApi25.OvfCreateImportSpecResult)this.vim).fileItem = (VimApi25.OvfFileItem[])Utils.EVLATROToVim(value); }
    }

    /// <summary>
    /// Wrapping follows the runtime type, so a generated VirtualMachineImportSpec comes back as the
    /// VirtualMachineImportSpec wrapper above and can be downcast to reach ConfigSpec.
    /// </summary>
    public ImportSpec ImportSpec {
      get { return (ImportSpec)Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecResult)this.vim).importSpec); }
      set { ((VimApi25.OvfCreateImportSpecResult)this.vim).importSpec = (VimApi25.ImportSpec)Utils.EVLATROToVim(value); }
    }
  }
}
