/*
 * Typed wrappers over VimApi25 data objects: each holds one VimApi25 instance in the shared vim
 * field, and its properties read and write that instance's fields directly. Nested wrapper types
 * are converted to and from VimApi25 form through Utils, while strings and numbers pass through
 * unchanged. A parameterless constructor first creates a plain VimApi25.DynamicData in the base
 * class and then replaces it with the matching subtype, which the property casts rely on.
 */
using System;
using VimApi25;

namespace EVLATRO.Vim
{
  public class DynamicData
  {
    /// <summary>
    /// Every subclass property casts this to its own VimApi25 type, so it must hold that type or an
    /// InvalidCastException is thrown.
    /// </summary>
    internal VimApi25.DynamicData vim;

    public DynamicData()
    {
      vim = new VimApi25.DynamicData();
    }

    public DynamicData(VimApi25.DynamicData input)
    {
      // Stores the given reference rather than a copy, so setters change the caller's object too.
      vim = input;
    }

    public DynamicProperty[] DynamicProperty
    {
      get { return (DynamicProperty[]) Utils.VimToEVLATRO(vim.dynamicProperty); }
      set { vim.dynamicProperty = (VimApi25.DynamicProperty[]) Utils.EVLATROToVim(value); }
    }

    public String DynamicType {
      get { return vim.dynamicType; }
      set { vim.dynamicType = value; }
    }
  }

  public class DatastoreSummary : DynamicData
  {
    public DatastoreSummary() : base()
    {
      vim = new VimApi25.DatastoreSummary();
    }

    /// <summary>
    /// Accepts a DatastoreSummary only, which keeps the casts in Accessible and Capacity valid.
    /// </summary>
    public DatastoreSummary(VimApi25.DatastoreSummary input) : base(input)
    {
    }

    public Boolean Accessible
    {
      get { return ((VimApi25.DatastoreSummary) vim).accessible; }
      set { ((VimApi25.DatastoreSummary) vim).accessible = value; }
    }

    public Int64 Capacity
    {
      get { return ((VimApi25.DatastoreSummary) vim).capacity; }
      set { ((VimApi25.DatastoreSummary) vim).capacity = value; }
    }
  }

  public class HostDatastoreBrowserSearchSpec : DynamicData
  {
    public HostDatastoreBrowserSearchSpec()
      : base()
    {
      vim = new VimApi25.HostDatastoreBrowserSearchSpec();
    }

    public HostDatastoreBrowserSearchSpec(VimApi25.HostDatastoreBrowserSearchSpec input)
      : base(input)
    {
    }
  }

  public class FileInfo : DynamicData
  {
    public FileInfo()
    {
      vim = new VimApi25.FileInfo();
    }

    public FileInfo(VimApi25.FileInfo input) : base(input)
    {

    }

    public String Path
    {
      get { return ((VimApi25.FileInfo)vim).path; }
      set { ((VimApi25.FileInfo)vim).path = value; }
    }
  }

  public class HostDatastoreBrowserSearchResults : DynamicData
  {
    public HostDatastoreBrowserSearchResults()
      : base()
    {
      vim = new VimApi25.HostDatastoreBrowserSearchResults();
    }

    public HostDatastoreBrowserSearchResults(VimApi25.HostDatastoreBrowserSearchResults input)
      : base(input)
    {
    }

    public ManagedObjectReference Datastore
    {
      get { return (ManagedObjectReference) Utils.VimToEVLATRO(((VimApi25.HostDatastoreBrowserSearchResults)vim).datastore); }
      set { ((VimApi25.HostDatastoreBrowserSearchResults)vim).datastore = (VimApi25.ManagedObjectReference) Utils.EVLATROToVim(value); }
    }

    public FileInfo[] File
    {
      get { return (FileInfo[]) Utils.VimToEVLATRO(((VimApi25.HostDatastoreBrowserSearchResults)vim).file); }
      set { ((VimApi25.HostDatastoreBrowserSearchResults)vim).file = (VimApi25.FileInfo[]) Utils.EVLATROToVim(value); }
    }

    public String FolderPath
    {
      get { return ((VimApi25.HostDatastoreBrowserSearchResults)vim).folderPath; }
      set { ((VimApi25.HostDatastoreBrowserSearchResults)vim).folderPath = value; }
    }
  }
}
