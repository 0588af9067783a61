// Stand-in for WMI (System.Management), which Mono does not implement. Queries of the form
// "SELECT a, b FROM Class" and "SELECT * FROM Class" are evaluated against a repository file named
// by the environment variable GMANAGER_WMI. Each object in that file starts with a line
// "[namespace Class]" (e.g. "[root\CIMV2 Win32_Processor]"), followed by "Property = value" lines.
// The file is read again on every query, so a run can change it while the program runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementPath
    {
        public string Path { get; set; }
    }

    public class ManagementScope
    {
        public ManagementPath Path { get; set; }

        /// <summary>
        /// The default constructor leaves Path.Path null, so Connect and Get fail on it, unlike
        /// System.Management, whose default scope is \\.\root\cimv2.
        /// </summary>
        public ManagementScope() { Path = new ManagementPath(); }

        public ManagementScope(string path) { Path = new ManagementPath { Path = path }; }

        /// <summary>Fails as WMI does when the repository or the namespace is not there.</summary>
        public void Connect()
        {
            string file = Environment.GetEnvironmentVariable("GMANAGER_WMI");
            if (file == null || !File.Exists(file))
                throw new IOException("WMI repository not found: set GMANAGER_WMI");
            string ns = Namespace(Path.Path);
            foreach (string line in File.ReadAllLines(file))
                if (line.StartsWith("[") && Namespace(line.Trim('[', ']').Split(' ')[0]) == ns)
                    return;
            // Both failures of Connect raise IOException here, where System.Management raises
            // ManagementException.
            throw new IOException("Invalid namespace " + Path.Path);
        }

        /// <summary>"\\.\root\cimv2", "\root\CIMV2" and "root\CIMV2" all name one namespace.</summary>
        internal static string Namespace(string path)
        {
            string p = path.TrimStart('\\');
            if (p.StartsWith(".\\")) p = p.Substring(2);
            return p.ToLowerInvariant();
        }
    }

    public class ObjectQuery
    {
        public string QueryString { get; set; }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string query) { QueryString = query; }
    }

    public class PropertyData
    {
        public string Name { get; internal set; }
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection : IEnumerable
    {
        internal readonly List<PropertyData> list = new List<PropertyData>();

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ManagementBaseObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string propertyName]
        {
            get
            {
                foreach (PropertyData p in Properties.list)
                    if (string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase))
                        return p.Value;
                // A missing property raises KeyNotFoundException here, where System.Management
                // raises ManagementException.
                throw new KeyNotFoundException("Not found: " + propertyName);
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }

        public ManagementObjectEnumerator GetEnumerator() { return new ManagementObjectEnumerator(objects); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void Dispose() { }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            readonly List<ManagementObject> objects;
            int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects) { this.objects = objects; }

            public ManagementBaseObject Current { get { return objects[index]; } }

            object IEnumerator.Current { get { return Current; } }

            public bool MoveNext() { return ++index < objects.Count; }

            public void Reset() { index = -1; }

            public void Dispose() { }
        }
    }

    public class ManagementObjectSearcher
    {
        static readonly Regex Select = new Regex(@"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);

        public ManagementScope Scope { get; set; }
        public ObjectQuery Query { get; set; }

        public ManagementObjectSearcher() { }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            Scope = scope;
            Query = query;
        }

        /// <summary>
        /// Every object of the class in the scope's namespace, with the selected properties in the
        /// query's order (all of the object's properties for *); a selected property the object
        /// lacks is there with a null value.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match m = Select.Match(Query.QueryString);
            // A query that does not match raises ArgumentException here, where System.Management
            // raises ManagementException.
            if (!m.Success)
                throw new ArgumentException("Invalid query " + Query.QueryString);
            string ns = ManagementScope.Namespace(Scope.Path.Path);
            string[] fields = m.Groups[1].Value.Split(',');
            List<ManagementObject> result = new List<ManagementObject>();
            ManagementObject current = null;
            Dictionary<string, string> values = null;
            foreach (string raw in File.ReadAllLines(Environment.GetEnvironmentVariable("GMANAGER_WMI")))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    AddObject(current, values, fields);
                    string[] head = line.Trim('[', ']').Split(' ');
                    bool match = ManagementScope.Namespace(head[0]) == ns
                        && string.Equals(head[1], m.Groups[2].Value, StringComparison.OrdinalIgnoreCase);
                    current = match ? new ManagementObject() : null;
                    values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    if (match) result.Add(current);
                }
                else if (current != null && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    // Every value is kept as the text after "=", where WMI gives typed values such
                    // as UInt32 or Boolean.
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    if (fields[0].Trim() == "*")
                        current.Properties.list.Add(new PropertyData { Name = line.Substring(0, eq).Trim(), Value = line.Substring(eq + 1).Trim() });
                }
            }
            AddObject(current, values, fields);
            return new ManagementObjectCollection(result);
        }

        static void AddObject(ManagementObject obj, Dictionary<string, string> values, string[] fields)
        {
            if (obj == null || fields[0].Trim() == "*") return;
            foreach (string field in fields)
            {
                string value;
                values.TryGetValue(field.Trim(), out value);
                obj.Properties.list.Add(new PropertyData { Name = field.Trim(), Value = value });
            }
        }
    }
}
