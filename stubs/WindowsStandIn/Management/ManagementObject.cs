// Stand-in for System.Management.ManagementObject, ManagementObjectCollection and
// ManagementException (WMI), which Mono does not implement: the results of ManagementObjectSearcher.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, string> properties;

        internal ManagementObject(Dictionary<string, string> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// A property that the query selected; any other gives "Not found", as in WMI.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                string value;
                if (!properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementException : SystemException
    {
        internal ManagementException(string message) : base(message)
        {
        }
    }
}
