/*
 * What ViSnapshot hands out and takes in. VolumeSpec: one discovered store, by the serial of the
 * cluster volume under it, the datastore's name and the host's LUN key, with the names of the
 * machines found on it. snapshotSpec: the caller's choice of one cluster volume (by name) and the
 * name and description of the cluster snapshot to take of it.
 */
using System.Collections.Generic;

namespace MelroRio
{
    public class VolumeSpec
    {
        public string serialNumber;
        public string datastore;
        public string lunKey;
        public List<string> vms = new List<string>();

        public VolumeSpec(string serialNumberIn, string datastoreIn, string lunKeyIn)
        {
            serialNumber = serialNumberIn;
            datastore = datastoreIn;
            lunKey = lunKeyIn;
        }
    }

    public class snapshotSpec
    {
        public string volume;
        public string snapshot;
        public string description;

        public snapshotSpec(string volumeIn, string snapshotIn, string descriptionIn)
        {
            volume = volumeIn;
            snapshot = snapshotIn;
            description = descriptionIn;
        }
    }
}
