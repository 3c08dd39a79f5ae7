// Stand-in for Windows' WMI (System.Management) where it does not exist: it answers the one query
// MainForm makes, Win32_PerfRawData_Tcpip_NetworkInterface, from Linux's /proc/net/dev, with one
// object per network interface other than loopback, in that file's order. BytesReceivedPersec and
// BytesSentPersec are the interface's cumulative byte counters, as WMI's raw performance data are.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class SelectQuery
    {
        public SelectQuery(string className)
        {
            ClassName = className;
        }

        internal string ClassName { get; private set; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly SelectQuery query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            // Any other class gives an empty collection here, while WMI throws ManagementException
            // once the results of an unknown class are read.
            if (query.ClassName == "Win32_PerfRawData_Tcpip_NetworkInterface")
            {
                // /proc/net/dev: two header lines, then "name: rx_bytes rx_packets ... (8 fields) tx_bytes ...".
                string[] lines = File.ReadAllLines("/proc/net/dev");
                for (int i = 2; i < lines.Length; i++)
                {
                    int colon = lines[i].IndexOf(':');
                    string name = lines[i].Substring(0, colon).Trim();
                    string[] fields = lines[i].Substring(colon + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (name == "lo")
                        continue;
                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    properties["BytesReceivedPersec"] = ulong.Parse(fields[0]);
                    properties["BytesSentPersec"] = ulong.Parse(fields[8]);
                    objects.Add(new ManagementObject(properties));
                }
            }
            return new ManagementObjectCollection(objects);
        }

        /// <summary>
        /// Does nothing here; the real searcher releases its WMI resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects);
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator
        {
            private readonly List<ManagementObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                this.objects = objects;
            }

            public bool MoveNext()
            {
                return ++index < objects.Count;
            }

            public ManagementObject Current
            {
                get { return objects[index]; }
            }
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, unlike WMI, which throws
            // ManagementException.
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
