/*
 * Wraps a raw ResourceConfigSpec. Plain values such as the change version and last-modified time
 * are read and written directly on the raw object. The CPU and memory allocations and the entity
 * reference go through Utils.EVLATROToVim on write and Utils.VimToEVLATRO on read.
 */
using System;

namespace EVLATRO.Vim
{
   public class ResourceConfigSpec : DynamicData
   {
      public ResourceConfigSpec()
      {
         vim = new VimApi25.ResourceConfigSpec();
      }
      public ResourceConfigSpec(VimApi25.ResourceConfigSpec input)
      { vim = input; }

      public string ChangeVersion 
      {
         set { ((VimApi25.ResourceConfigSpec)vim).changeVersion = value; }
         get { return ((VimApi25.ResourceConfigSpec)vim).changeVersion; }
      }

      /// <summary>
      /// cpuAllocation and CpuAllocation read and write the same raw field, so setting either one
      /// changes what both return.
      /// </summary>
      public ResourceAllocationInfo cpuAllocation 
      {
         set { ((VimApi25.ResourceConfigSpec)vim).cpuAllocation = (VimApi25.ResourceAllocationInfo)Utils.EVLATROToVim(value); }
         get { return (ResourceAllocationInfo)Utils.VimToEVLATRO(((VimApi25.ResourceConfigSpec)vim).cpuAllocation); }
      }

      public ManagedObjectReference Entity 
      {
         set { ((VimApi25.ResourceConfigSpec)vim).entity = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
         get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.ResourceConfigSpec)vim).entity); }
      }

      public DateTime LastModified 
      {
         set { ((VimApi25.ResourceConfigSpec)vim).lastModified = value; }
         get { return ((VimApi25.ResourceConfigSpec)vim).lastModified; }
      }

      public ResourceAllocationInfo MemoryAllocation 
      {
         set { ((VimApi25.ResourceConfigSpec)vim).memoryAllocation = (VimApi25.ResourceAllocationInfo)Utils.EVLATROToVim(value); }
         get { return (ResourceAllocationInfo)Utils.VimToEVLATRO(((VimApi25.ResourceConfigSpec)vim).memoryAllocation); }
      }

      public ResourceAllocationInfo CpuAllocation 
      {
         set { ((VimApi25.ResourceConfigSpec)vim).cpuAllocation = (VimApi25.ResourceAllocationInfo)Utils.EVLATROToVim(value); }
         get { return (ResourceAllocationInfo)Utils.VimToEVLATRO(((VimApi25.ResourceConfigSpec)vim).cpuAllocation); }
      }
   }
}
