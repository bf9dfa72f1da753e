// Stand-in for WMI's System.Management (Mono throws NotImplementedException there).
// Only Win32_Processor is known: one processor whose SystemName is this machine's host name and
// whose ProcessorId is a stable id read from this machine (/etc/machine-id). Dispose has no WMI handle to release.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> veriler = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);
        public PropertyData this[string name] => veriler[name];
        internal void Add(string name, object value) => veriler[name] = new PropertyData { Value = value };
    }

    public class ManagementObject : IDisposable
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        internal readonly List<ManagementObject> nesneler = new List<ManagementObject>();
        public int Count => nesneler.Count;
        public IEnumerator GetEnumerator() => nesneler.GetEnumerator();
        public void Dispose() => nesneler.Clear();
    }

    public class ManagementClass : IDisposable
    {
        readonly string sinif;
        public ManagementClass(string path) { sinif = path; }
        public void Dispose() { }

        public ManagementObjectCollection GetInstances()
        {
            var liste = new ManagementObjectCollection();
            // Any class name but Win32_Processor yields an empty collection here, where WMI
            // reports an unknown class as an error.
            if (string.Equals(sinif, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                var islemci = new ManagementObject();
                islemci.Properties.Add("SystemName", Environment.MachineName.ToUpperInvariant());
                islemci.Properties.Add("ProcessorId", MakineKimligi());
                liste.nesneler.Add(islemci);
            }
            return liste;
        }

        static string MakineKimligi()
        {
            foreach (var dosya in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                if (File.Exists(dosya))
                    return File.ReadAllText(dosya).Trim().Substring(0, 16).ToUpperInvariant();
            return Environment.MachineName.ToUpperInvariant();
        }
    }
}
