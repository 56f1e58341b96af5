// Stand-in for System.Management.ManagementObjectSearcher (WMI), which Mono does not implement.
// It answers WQL queries "SELECT <properties|*> FROM <class> [WHERE <property> = <value> [AND ...]]"
// from a data file that describes the simulated tablet: TabletWMI.ini beside this assembly, or the
// file named by the environment variable WMI_DATA_FILE (no file: no WMI, every class unknown).
// Each [<class>] section of the file is one instance of that class, its lines <property>=<value>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private static readonly Regex Wql = new Regex(
            @"^\s*SELECT\s+(?<props>\*|\w+(\s*,\s*\w+)*)\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<where>.+?))?\s*$",
            RegexOptions.IgnoreCase);
        private static readonly Regex Condition = new Regex(
            @"^\s*(?<prop>\w+)\s*=\s*('(?<value>[^']*)'|""(?<value>[^""]*)""|(?<value>[^\s'""]+))\s*$");

        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// The instances that match the query. Like WMI, an unknown class or an unknown property in
        /// the query gives a ManagementException.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match m = Wql.Match(query);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            List<Dictionary<string, string>> instances = ReadInstances(m.Groups["class"].Value);
            if (instances.Count == 0)
                throw new ManagementException("Invalid class");

            string[] props = null;
            if (m.Groups["props"].Value != "*")
                props = Regex.Split(m.Groups["props"].Value.Trim(), @"\s*,\s*");
            List<KeyValuePair<string, string>> conditions = new List<KeyValuePair<string, string>>();
            if (m.Groups["where"].Success)
            {
                foreach (string part in Regex.Split(m.Groups["where"].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
                {
                    Match c = Condition.Match(part);
                    if (!c.Success)
                        throw new ManagementException("Invalid query");
                    conditions.Add(new KeyValuePair<string, string>(c.Groups["prop"].Value, c.Groups["value"].Value));
                }
            }
            foreach (string name in props ?? new string[0])
                CheckProperty(instances, name);
            foreach (KeyValuePair<string, string> c in conditions)
                CheckProperty(instances, c.Key);

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (Dictionary<string, string> instance in instances)
            {
                bool match = true;
                foreach (KeyValuePair<string, string> c in conditions)
                {
                    string value;
                    if (!instance.TryGetValue(c.Key, out value) || !string.Equals(value, c.Value, StringComparison.OrdinalIgnoreCase))
                        match = false;
                }
                if (!match)
                    continue;
                Dictionary<string, string> selected = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, string> p in instance)
                {
                    if (props == null || Array.FindIndex(props, n => string.Equals(n, p.Key, StringComparison.OrdinalIgnoreCase)) >= 0)
                        selected[p.Key] = p.Value;
                }
                result.Add(new ManagementObject(selected));
            }
            return new ManagementObjectCollection(result);
        }

        private static void CheckProperty(List<Dictionary<string, string>> instances, string name)
        {
            if (!instances.Exists(i => i.ContainsKey(name)))
                throw new ManagementException("Invalid query");
        }

        /// <summary>
        /// The instances of the class in the data file, each a property table.
        /// </summary>
        private static List<Dictionary<string, string>> ReadInstances(string className)
        {
            string path = Environment.GetEnvironmentVariable("WMI_DATA_FILE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(ManagementObjectSearcher).Assembly.Location), "TabletWMI.ini");

            List<Dictionary<string, string>> instances = new List<Dictionary<string, string>>();
            Dictionary<string, string> current = null;
            // No data file: the tablet has no WMI, so every class is unknown.
            if (!File.Exists(path))
                return instances;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = null;
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), className, StringComparison.OrdinalIgnoreCase))
                    {
                        current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        instances.Add(current);
                    }
                }
                else if (current != null && line.IndexOf('=') > 0)
                {
                    int eq = line.IndexOf('=');
                    current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return instances;
        }
    }
}
