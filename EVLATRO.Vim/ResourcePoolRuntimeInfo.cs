/*
 * Wraps a raw ResourcePoolRuntimeInfo. Cpu and Memory wrap and unwrap the two usage sub-objects
 * through Utils on every access, so each read returns a ResourcePoolResourceUsage built from the
 * current raw value.
 */
using System;

namespace EVLATRO.Vim
{
   public class ResourcePoolRuntimeInfo : DynamicData
   {
      public ResourcePoolRuntimeInfo()
      {
         vim = new VimApi25.ResourcePoolRuntimeInfo();
      }
      public ResourcePoolRuntimeInfo(VimApi25.ResourcePoolRuntimeInfo input)
      { vim = input; }

      public ResourcePoolResourceUsage Cpu
      {
         set { ((VimApi25.ResourcePoolRuntimeInfo)vim).cpu = (VimApi25.ResourcePoolResourceUsage)Utils.EVLATROToVim(value); }
         get { return (ResourcePoolResourceUsage)Utils.VimToEVLATRO(((VimApi25.ResourcePoolRuntimeInfo)vim).cpu); }
      }

      public ResourcePoolResourceUsage Memory
      {
         set { ((VimApi25.ResourcePoolRuntimeInfo)vim).memory = (VimApi25.ResourcePoolResourceUsage)Utils.EVLATROToVim(value); }
         get { return (ResourcePoolResourceUsage)Utils.VimToEVLATRO(((VimApi25.ResourcePoolRuntimeInfo)vim).memory); }
      }

      /// <summary>
      /// Unlike Cpu and Memory, the status is stored and returned without any Utils conversion.
      /// </summary>
      public ManagedEntityStatus overallStatus
      {
         set { ((VimApi25.ResourcePoolRuntimeInfo)vim).overallStatus = (VimApi25.ManagedEntityStatus)value; }
         get { return (ManagedEntityStatus)((VimApi25.ResourcePoolRuntimeInfo)vim).overallStatus; }
      }
   }
}
