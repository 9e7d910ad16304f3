/*
 * Wraps a raw ResourcePoolResourceUsage and exposes its six usage and reservation figures as long
 * values. Every property reads and writes the raw object's field directly, with no conversion. The
 * input constructor keeps the given object instead of copying it, so setting a property changes
 * that object for everyone holding it.
 */
namespace EVLATRO.Vim
{
   public class ResourcePoolResourceUsage : DynamicData
   {
      public ResourcePoolResourceUsage()
      {
         vim = new VimApi25.ResourcePoolResourceUsage();
      }
      public ResourcePoolResourceUsage(VimApi25.ResourcePoolResourceUsage input)
      { vim = input; }

      /// <summary>
      /// Values pass through unchanged, with no range check in either direction.
      /// </summary>
      public long MaxUsage
      {
         set { ((VimApi25.ResourcePoolResourceUsage)vim).maxUsage = value; }
         get { return ((VimApi25.ResourcePoolResourceUsage)vim).maxUsage; }
      }

      public long OverallUsage
      {
         set { ((VimApi25.ResourcePoolResourceUsage)vim).overallUsage = value; }
         get { return ((VimApi25.ResourcePoolResourceUsage)vim).overallUsage; }
      }

	   public long ReservationUsed
      {
         set { ((VimApi25.ResourcePoolResourceUsage)vim).reservationUsed = value; }
         get { return ((VimApi25.ResourcePoolResourceUsage)vim).reservationUsed; }
      }

	   public long ReservationUsedForVm
      {
         set { ((VimApi25.ResourcePoolResourceUsage)vim).reservationUsedForVm = value; }
         get { return ((VimApi25.ResourcePoolResourceUsage)vim).reservationUsedForVm; }
      }

	   public long UnreservedForPool
      {
         set { ((VimApi25.ResourcePoolResourceUsage)vim).unreservedForPool = value; }
         get { return ((VimApi25.ResourcePoolResourceUsage)vim).unreservedForPool; }
      }

	   public long UnreservedForVm
      {
         set { ((VimApi25.ResourcePoolResourceUsage)vim).unreservedForVm = value; }
         get { return ((VimApi25.ResourcePoolResourceUsage)vim).unreservedForVm; }
      }
   }
}
