/*
 * Typed view over a VimApi25.HttpNfcLeaseInfo held in the inherited vim field, where each property
 * reads or writes one field of it. Object fields pass through Utils.VimToEVLATRO on read and
 * Utils.EVLATROToVim on write, while the int and long fields are handed over unchanged.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class HttpNfcLeaseInfo: DynamicData {

    public HttpNfcLeaseInfo(){
        vim = new VimApi25.HttpNfcLeaseInfo();
    }

    public HttpNfcLeaseInfo(VimApi25.HttpNfcLeaseInfo input)
    {
          // Keeps the given SDK object itself, so edits made through this wrapper show up in
          // input, and edits to input show up here.
          vim = input;
    }

    public HttpNfcLeaseDeviceUrl[] DeviceUrl {
       // The array cast succeeds only if Utils.VimToEVLATRO returns an HttpNfcLeaseDeviceUrl array
       // for this input.
       get { return (HttpNfcLeaseDeviceUrl[])Utils.VimToEVLATRO(((VimApi25.HttpNfcLeaseInfo)this.vim).deviceUrl); }
       set { ((VimApi25.HttpNfcLeaseInfo)this.vim).deviceUrl = (VimApi25.HttpNfcLeaseDeviceUrl[])Utils.EVLATROToVim(value); }
    }

    public ManagedObjectReference Entity {
       get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.HttpNfcLeaseInfo)this.vim).entity); }
       set { ((VimApi25.HttpNfcLeaseInfo)this.vim).entity = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
    }

    public HttpNfcLeaseDatastoreLeaseInfo[] HostMap {
       get { return (HttpNfcLeaseDatastoreLeaseInfo[])Utils.VimToEVLATRO(((VimApi25.HttpNfcLeaseInfo)this.vim).hostMap); }
       set { ((VimApi25.HttpNfcLeaseInfo)this.vim).hostMap = (VimApi25.HttpNfcLeaseDatastoreLeaseInfo[])Utils.EVLATROToVim(value); }
    }

    public ManagedObjectReference Lease {
       get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.HttpNfcLeaseInfo)this.vim).lease); }
       set { ((VimApi25.HttpNfcLeaseInfo)this.vim).lease = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
    }

    public int LeaseTimeout {
       // This is a plain int with no Specified flag, so it cannot be marked as unset.
       get { return ((VimApi25.HttpNfcLeaseInfo)this.vim).leaseTimeout; }
       set { ((VimApi25.HttpNfcLeaseInfo)this.vim).leaseTimeout = value; }
    }

    public long TotalDiskCapacityInKB {
       get { return ((VimApi25.HttpNfcLeaseInfo)this.vim).totalDiskCapacityInKB; }
       set { ((VimApi25.HttpNfcLeaseInfo)this.vim).totalDiskCapacityInKB = value; }
    }

}

}
