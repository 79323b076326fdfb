// 替身 (stand-in): System.Management (WMI)，只在非 Windows 构建时编入。
// Mono 的 System.Management 在 GetInstances()/Get() 抛 NotImplementedException；
// 这里只有 Form1 调用的成员，Win32_BIOS 和 Win32_Processor 的 Name 取自本机:
// /sys/class/dmi/id/bios_version 与 /proc/cpuinfo 的 model name；本机不提供时没有实例。
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string className;

        /// <summary>
        /// The whole path is used as the class name here. A namespaced path such as one with a
        /// "root\cimv2:" prefix therefore gives no instances, unlike WMI, which resolves it.
        /// </summary>
        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return ManagementObjectCollection.Of(className);
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string className;

        // 只认 "SELECT * FROM 类名"
        public ManagementObjectSearcher(string queryString)
        {
            className = queryString.Split(' ').Last();
        }

        public ManagementObjectCollection Get()
        {
            return ManagementObjectCollection.Of(className);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects = new List<ManagementObject>();

        internal static ManagementObjectCollection Of(string className)
        {
            ManagementObjectCollection collection = new ManagementObjectCollection();
            IEnumerable<string> names = Enumerable.Empty<string>();
            if (className == "Win32_BIOS" && File.Exists("/sys/class/dmi/id/bios_version"))
                names = new[] { File.ReadAllText("/sys/class/dmi/id/bios_version").Trim() };
            else if (className == "Win32_Processor" && File.Exists("/proc/cpuinfo"))
                names = File.ReadAllLines("/proc/cpuinfo").Where(l => l.StartsWith("model name"))
                    .Select(l => l.Substring(l.IndexOf(':') + 1).Trim());
            foreach (string name in names.Where(n => n.Length > 0))
                collection.objects.Add(new ManagementObject(name));
            return collection;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        internal ManagementObject(string name)
        {
            Properties.Add(new PropertyData("Name", name));
        }

        /// <summary>
        /// Any property other than Name throws KeyNotFoundException in this stub, unlike WMI, which
        /// throws ManagementException.
        /// </summary>
        public object this[string propertyName] => Properties[propertyName].Value;
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>();

        internal void Add(PropertyData property)
        {
            properties[property.Name] = property;
        }

        public PropertyData this[string propertyName] => properties[propertyName];
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }
}
