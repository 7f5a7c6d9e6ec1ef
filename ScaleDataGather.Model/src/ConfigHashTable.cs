/*
 * Process-wide store of configuration tables keyed by a GUID string, each value itself a
 * Hashtable. GetConfigHashTable lazily creates the single instance, and the other methods read,
 * merge, replace or remove entries in its shared table.
 */
using System.Collections.Generic;
using System.Collections;

namespace ScaleDataGather.Model
{
    public sealed class ConfigHashTable
    {
        private ConfigHashTable()
        {
        }

        private Hashtable ht;

        private static volatile ConfigHashTable configHashTable = null;

        private static object syncLock = new object();

        public static ConfigHashTable GetConfigHashTable()
        {
            if (configHashTable == null)
            {
                lock (syncLock)
                {
                    if (configHashTable == null)
                    {
                        // The table is attached before the instance is published to the volatile
                        // field, so no thread can see an instance whose table is still null.
                        ConfigHashTable instance = new ConfigHashTable();
                        instance.ht = new Hashtable();
                        configHashTable = instance;
                    }
                }
            }
            return configHashTable;
        }

        public void SetAllConfigHashTable(Hashtable h)
        {
            // This merges rather than replaces: keys in h overwrite matching entries, and all
            // other entries stay.
            foreach (object key in h.Keys)
            {
                ht[key] = h[key];
            }
        }

        public void SetConfig(string guid, Hashtable h)
        {
            ht[guid] = h;
        }

        public void RemoveConfigByGuid(string guid)
        {
            ht.Remove(guid);
        }

        public Hashtable GetConfigByGuid(string guid)
        {
            // An unknown GUID gives null, while a stored value that is not a Hashtable makes the
            // cast throw.
            return (Hashtable)ht[guid];
        }
    }
}
