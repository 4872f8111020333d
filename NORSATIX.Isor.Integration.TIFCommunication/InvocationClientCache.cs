using System.Collections.Generic;
using TIF.Connector.Net3;

namespace NORSATIX.Isor.Integration.TIFCommunication
{
    //caching only default TCFN connection
    //on default connection serves to all requests by all
    //specific TIC connections are cached separately
    internal class InvocationClientCache
    {
        //caching only default TCFN connection
        //on default connection serves to all requests by all
        //specific TIC connections are cached separately
        private Dictionary<string, InvocationClient> cache;

        private static volatile InvocationClientCache instance = null;
        private static object locker = new object();
        public static InvocationClientCache Instance
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once created, and
                // volatile keeps other threads from seeing a half-built instance.
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                            instance = new InvocationClientCache();
                    }
                }
                return instance;
            }
        }

        //caching only default TCFN connection
        //on default connection serves to all requests by all
        //specific TIC connections are cached separately
        private static object lockerCache = new object();

        private InvocationClientCache()
        {
            cache = new Dictionary<string, InvocationClient>();
        }

        /// <summary>
        /// One client per config file path is shared by all callers. forceCreate replaces the
        /// cached client even when one exists, so a broken connection can be rebuilt.
        /// </summary>
        public InvocationClient GetInvocationClient(string configFilePath, bool forceCreate)
        {
            InvocationClient client = null;
            //caching only default TCFN connection
            //on default connection serves to all requests by all
            //specific TIC connections are cached separately
            lock (lockerCache)
            {
                // Lookup and creation share one lock, so two threads never create separate clients
                // for the same path.
                if (cache.ContainsKey(configFilePath) && !forceCreate)
                {
                    client = cache[configFilePath];
                }
                else
                {
                    InvocationClientFactory factory = InvocationClientFactory.NewInstance();
                    client = factory.NewInvocationClient(configFilePath);
                    // The indexer overwrites any older entry instead of throwing on a duplicate
                    // key.
                    cache[configFilePath] = client;
                }
            }
            return client;
        }
    }
}
